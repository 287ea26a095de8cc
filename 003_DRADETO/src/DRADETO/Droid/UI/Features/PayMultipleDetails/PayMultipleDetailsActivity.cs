/*
 * Opens the grouped-payment detail screen from a JSON list of debts passed in the launching
 * intent. Each debt is shown as one row through PayMultipleDetailsAdapter.
 */
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Services;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Home;
using DRADETO.Presentation.UI.Features.PayMultipleDetails;
using Presentation.UI.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.PayMultipleDetails
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class PayMultipleDetailsActivity :DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            // The intent must carry a "debtsList" extra holding a JSON array of DebtInfo objects.
            // It is deserialized here and handed to the fragment.
            var fragment = PayMultipleDetailsFragment.NewInstance(
                JsonConvert.DeserializeObject<List<DebtInfo>>(this.Intent.GetStringExtra("debtsList")));
            fragment.SetPreviousViewKey(this.Intent);
            return fragment;
        }
    }

    /// <summary>
    /// Each row shows a debt's tax concept, a localized pending-total label, and its pending amount
    /// formatted as currency.
    /// </summary>
    public class PayMultipleDetailsAdapter : RecyclerView.Adapter
    {
        private List<DebtInfo> data;

        public PayMultipleDetailsAdapter(List<DebtInfo> data)
        {
            this.data = data;
        }

        public override int ItemCount => data.Count();

        /// <summary>
        /// Holds only the most recently bound holder. It is overwritten on every bind.
        /// </summary>
        private PayMultipleDetailsViewHolder viewHolder;

        /// <summary>
        /// Position indexes straight into data, so the list must not change while the adapter is
        /// attached.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            viewHolder = holder as PayMultipleDetailsViewHolder;

            viewHolder.taxNameText.Text = data.ElementAt(position).ConcepteTributari;
            viewHolder.totalAmountText.Text = LocalizationExtension.GetLocalizedString("DebtItem.PendingTotalAmount.Text");
            viewHolder.amountNumberText.Text = DRADETO.Domain.Utils.Utils.ToCurrencyString(data.ElementAt(position).ImportPendent);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new PayMultipleDetailsViewHolder(LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.layout_paymultiple_details_datalist, parent, false));
        }

        class PayMultipleDetailsViewHolder : RecyclerView.ViewHolder
        {
            public TextView taxNameText;
            public TextView totalAmountText;
            public TextView amountNumberText;

            public PayMultipleDetailsViewHolder(View itemView) :
                base(itemView)
            {
                taxNameText = itemView.FindViewById<TextView>(Resource.Id.taxNameText);
                totalAmountText = itemView.FindViewById<TextView>(Resource.Id.totalAmountText);
                amountNumberText = itemView.FindViewById<TextView>(Resource.Id.amountNumberText);
            }
        }
    }
}
