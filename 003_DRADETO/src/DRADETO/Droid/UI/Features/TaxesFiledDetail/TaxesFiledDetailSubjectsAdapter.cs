/*
 * Fills the multiple-subjects list with FilerPerson rows, each showing a name and NIF under
 * localized titles. The holder class is public because the detail fragment creates and binds
 * holders itself to measure the list's total height.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Features.TaxesFiledDetail
{
    public class TaxesFiledDetailSubjectsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Holds the caller's list by reference. ItemCount reads its current Count.
        /// </summary>
        List<FilerPerson> data;

        public TaxesFiledDetailSubjectsAdapter(List<FilerPerson> data)
        {
            this.data = data;
        }

        public override int ItemCount { get { return this.data.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var baseHolder = holder as TaxesFiledSubjectsViewHolder;
            var item = data[position];

            // The name and NIF are shown as they are, with no "no information" fallback for empty
            // values, unlike the fragment's single-subject rows.
            baseHolder.nameText.Text = item.Name;
            baseHolder.nifText.Text = item.NIF;

            baseHolder.nameTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.MultipleSubjects.Name.Text");
            baseHolder.nifTitle.Text = LocalizationExtension.GetLocalizedString("TaxesFiledDetail.MultipleSubjects.Nif.Text");
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflates with attachToRoot false. The fragment's height calculation also calls this
            // through CreateViewHolder, passing the list as the parent.
            return new TaxesFiledSubjectsViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_tax_filed_subject, parent, false));
        }

        /// <summary>
        /// Caches the four text views when the holder is created. This lets OnBindViewHolder, and
        /// the fragment's measuring loop, set text without further lookups.
        /// </summary>
        public class TaxesFiledSubjectsViewHolder : RecyclerView.ViewHolder
        {
            public readonly TextView nifTitle;
            public readonly TextView nifText;
            public readonly TextView nameTitle;
            public readonly TextView nameText;

            public TaxesFiledSubjectsViewHolder(View itemView) : base(itemView)
            {
                nifTitle = itemView.FindViewById<TextView>(Resource.Id.nifTitle);
                nifText = itemView.FindViewById<TextView>(Resource.Id.nifText);

                nameTitle = itemView.FindViewById<TextView>(Resource.Id.nameTitle);
                nameText = itemView.FindViewById<TextView>(Resource.Id.nameText);
            }
        }
    }
}
