/*
 * Feeds a RecyclerView with a fixed header row followed by one row per news item, and reports taps
 * on item rows through NewClicked. Position 0 is always the header, so item rows map to
 * data[position - 1] both when binding and when a click is translated back to an item. Each data
 * row shows the title, a formatted date, an optional remote image and an external-link marker, and
 * builds a spoken description for accessibility.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Controls;

namespace DRADETO.Droid.UI.Features.NewsList
{
    public class NewsAdapter : RecyclerView.Adapter
    {
        private List<NewInfo> data;

        public event EventHandler<NewInfo> NewClicked;

        public NewsAdapter(List<NewInfo> data)
        {
            this.data = data;
        }

        /// <summary>
        /// The extra row is the header. For example, 3 items give 4 rows, and positions 1 to 3 map
        /// to data[0] through data[2].
        /// </summary>
        public override int ItemCount => data.Count + 1;
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (position == 0)
            {
                var newHolder = holder as HeaderViewHolder;
                newHolder.imageLogo.SetImageResource(Resource.Drawable.debts_title_banner);
            }
            else
            {
                var newHolder = holder as DataViewHolder;

                // NoHideDescendants excludes the row view and all of its children from
                // accessibility services.
                newHolder.ItemView.ImportantForAccessibility = ImportantForAccessibility.NoHideDescendants;

                var item = data[position - 1];

                newHolder.textTitle.Text = item.Title;
                // A null PubDate leaves the date text null. The date pattern comes from a
                // localization key.
                newHolder.textDate.Text = item.PubDate?.ToString("General.Date.Format".GetLocalizedString());

                // Clears the image first, so a recycled holder never shows the previous row's
                // picture before the new URL loads or the view is hidden.
                newHolder.imageView.SetImageResource(Android.Resource.Color.Transparent);
                if (item.ImageLink != null)
                {
                    newHolder.imageView.Visibility = ViewStates.Visible;
                    newHolder.imageView.SetUrl(item.ImageLink);
                }
                else
                {
                    newHolder.imageView.Visibility = ViewStates.Gone;
                }

                if (item.External)
                {
                    newHolder.imageExternal.Visibility = ViewStates.Visible;
                }
                else
                {
                    newHolder.imageExternal.Visibility = ViewStates.Gone;
                }

                newHolder.textDate.ContentDescription = newHolder.textDate.Text;
                var externalText = item.External ? "News.CellLink.AccesibilityHint".GetLocalizedString() : "";
                // With 3 items at position 2, the format receives the title, 2 and 3, because the
                // header offset makes position act as a 1-based index. A comma and the external
                // hint, or an empty string, follow.
                newHolder.textTitle.ContentDescription = string.Format("News.Cell.AccesibilityText".GetLocalizedString(), newHolder.textTitle.Text, position, data.Count) + "," + externalText;
            }
        }

        /// <summary>
        /// Type 0 marks the header and type 1 a data row. OnCreateViewHolder relies on these same
        /// two values.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
                return 0;
            return 1;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == 0)
            {
                return new HeaderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.new_header_list_cell_view, parent, false));
            }
            else
            {
                return new DataViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.common_generic_component_banner_view, parent, false), NewActionClick);
            }
        }

        /// <summary>
        /// LayoutPosition counts the header, hence the subtraction. Only data holders register this
        /// listener, so position 0 never reaches it.
        /// </summary>
        private void NewActionClick(int position)
        {
            NewClicked?.Invoke(this, data[position - 1]);
        }

        class HeaderViewHolder : RecyclerView.ViewHolder
        {
            public readonly ImageView imageLogo;

            public HeaderViewHolder(View itemView) : base(itemView)
            {
                imageLogo = itemView.FindViewById<ImageView>(Resource.Id.icon_image);
            }
        }

        class DataViewHolder : RecyclerView.ViewHolder
        {
            public readonly Button textTitle;
            public readonly TextView textDate;
            public readonly UriImageView imageView;
            public readonly ImageView imageExternal;

            public DataViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                textTitle = itemView.FindViewById<Button>(Resource.Id.title_label);
                textDate = itemView.FindViewById<TextView>(Resource.Id.date_label);
                imageView = itemView.FindViewById<UriImageView>(Resource.Id.icon_image);
                imageExternal = itemView.FindViewById<ImageView>(Resource.Id.imageExternal);

                // The title is a Button, which handles its own clicks, so it needs its own
                // listener for taps on it to report the item too.
                itemView.Click += (o, e) => listener(base.LayoutPosition);

                textTitle.Click += (o, e) => listener(base.LayoutPosition);
            }
        }
    }
}
