/*
 * Shows a list of offices in a RecyclerView. Each row shows the office name, a formatted address,
 * an accessibility description with its position, and an image picked by office type. A tap on a
 * row goes from the view holder's click handler through OfficeClick to the OptionClicked event,
 * which passes the row's layout position.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Maps;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DRADETO.Droid.UI.Features.OfficeFinder
{
    public class OfficeFinderAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> OptionClicked;
        List<OfficeData> data;
        /// <summary>
        /// Reassigned on every bind, so it only refers to the most recently bound holder.
        /// </summary>
        OfficeFinderViewHolder viewHolder;

        public OfficeFinderAdapter(List<OfficeData> data)
        {
            this.data = data;
        }
        public override int ItemCount => data.Count();
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            viewHolder = holder as OfficeFinderViewHolder;
            viewHolder.officeTitle.Text = data[position].Name;
            // For example, Address "Main St 1", PostalCode "28001" and City "Madrid" become "Main
            // St 1 (28001 Madrid).".
            viewHolder.officeAddress.Text = $"{data[position].Address} ({data[position].PostalCode} {data[position].City}).";
            // Position is zero-based, so the third of five rows ends in "3 de 5".
            viewHolder.ItemView.ContentDescription = $"{data[position].Name} {LocalizationExtension.GetLocalizedString("SearchOffice.Btn.AccesibilityText").ToLower()} {position + 1} de {data.Count}";

            // Any other type restores the saved default image, because a recycled holder may still
            // show the image set for type "R".
            if (data[position].OfficeType == "R")
            {
                viewHolder.officeImage.SetImageResource(Resource.Drawable.sucursal_base);
            }
            else
            {
                viewHolder.officeImage.SetImageDrawable(viewHolder.defaultImage);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new OfficeFinderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.office_item, parent, false), OfficeClick);
        }

        void OfficeClick(int position) => OptionClicked?.Invoke(this, position);

        private class OfficeFinderViewHolder : RecyclerView.ViewHolder
        {
            public TextView officeTitle;
            public TextView officeAddress;
            public ImageView officeImage;
            public Drawable defaultImage;

            public OfficeFinderViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                officeImage = itemView.FindViewById<ImageView>(Resource.Id.newOfficeFinderImageView);
                // Saves the layout's starting drawable before any bind changes it, so later binds
                // can restore it.
                defaultImage = officeImage.Drawable;
                officeTitle = itemView.FindViewById<TextView>(Resource.Id.newOfficeFinderLabel);
                officeAddress = itemView.FindViewById<TextView>(Resource.Id.newOfficeFinderAddress);
                // LayoutPosition is read when the click happens, so a recycled holder reports the
                // row it currently shows.
                itemView.Click += (o, e) => listener(base.LayoutPosition);
            }
        }
    }
}
