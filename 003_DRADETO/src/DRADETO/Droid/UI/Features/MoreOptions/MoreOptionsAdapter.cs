/*
 * Fills a RecyclerView with a menu of header cells and option cells. GetItemViewType maps each
 * cell's CellType to a header or row layout, and OnCreateViewHolder inflates the matching holder.
 * OnBindViewHolder derives every text, accessibility label and icon from the cell's CellName, so
 * localization keys and drawable names must follow that pattern. Only option rows get a click
 * listener, which passes the adapter position out through OptionClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MoreOptions;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Droid.Utils;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using Java.Lang;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Text;

namespace DRADETO.Droid.UI.Features.MoreOptions
{
    public class MoreOptionsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View type numbers returned by GetItemViewType and checked in OnCreateViewHolder: 0 for a
        /// header, 1 for any other cell.
        /// </summary>
        private readonly int VIEW_TYPE_MAIN_ROW = 1;
        private readonly int VIEW_TYPE_HEADER = 0;

        private MoreOptionsViewHolder viewHolder;
        private MainActivity activity;

        private List<BaseCell> data;
        private Drawable drawableArrow;
        private string version;

        public event EventHandler<int> OptionClicked;

        /// <summary>
        /// The activity must be a MainActivity or the cast throws. The arrow drawable is loaded
        /// once and shared by all rows.
        /// </summary>
        public MoreOptionsAdapter(List<BaseCell> data, Activity activity, string version)
        {
            this.data = data;
            this.activity = (MainActivity)activity;
            this.version = version;
            drawableArrow = activity.GetDrawable(Resource.Drawable.moreoptions_icon_arrow);
        }

        public override int ItemCount => data.Count();

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // CellName drives every key. A row named "X" uses "MoreOptions.X.Text",
            // "MoreOptions.X.AccesibilityText" and the drawable "x_icon". A header named "X" uses
            // "MoreOptions.XHeader.Text" and "MoreOptions.XHeader.AccesibilityText".
            var name = data[position].CellName;
            if (holder is MoreOptionsViewHolder viewHolder)
            {
                viewHolder.moreOptionsItemButton.TextFormatted =
                HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString($"MoreOptions.{name}.Text"), HtmlCompat.FromHtmlModeCompact);

                // The icon is looked up by name at runtime, so each option needs a drawable named
                // after its lowercased CellName plus "_icon".
                var resourceId = activity.Resources.GetIdentifier($"{name.ToLower()}_icon", "drawable", activity.PackageName);
                var drawable = activity.GetDrawable(resourceId);

                // The option icon goes on the left and the shared arrow on the right; top and
                // bottom stay empty.
                viewHolder.moreOptionsItemButton.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, drawableArrow, null);
                viewHolder.moreOptionsItemButton.ContentDescription = LocalizationExtension.GetLocalizedString($"MoreOptions.{name}.AccesibilityText");
            }
            else if (holder is MoreOptionsHeaderViewHolder headerHolder)
            {
                // Only the "App" header's strings take a format argument, which receives the
                // version passed to the constructor.
                if (name == "App")
                {
                    // Headers are marked as accessibility headings, so screen readers treat them
                    // as section titles.
                    headerHolder.optionHeaderTitle.SetAccessibilityHeadingApi(true);
                    headerHolder.optionHeaderTitle.TextFormatted = HtmlCompat.FromHtml(string.Format(LocalizationExtension.GetLocalizedString($"MoreOptions.{name}Header.Text"), version), HtmlCompat.FromHtmlModeCompact);
                    headerHolder.optionHeaderTitle.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString($"MoreOptions.{name}Header.AccesibilityText"), version);
                }
                else
                {
                    headerHolder.optionHeaderTitle.SetAccessibilityHeadingApi(true);
                    headerHolder.optionHeaderTitle.TextFormatted = HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString($"MoreOptions.{name}Header.Text"), HtmlCompat.FromHtmlModeCompact);
                    headerHolder.optionHeaderTitle.ContentDescription = LocalizationExtension.GetLocalizedString($"MoreOptions.{name}Header.AccesibilityText");
                }
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_TYPE_HEADER)
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.moreoptions_item_header, parent, false);
                return new MoreOptionsHeaderViewHolder(itemView);
            }
            else
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.moreoptions_item, parent, false);
                return new MoreOptionsViewHolder(itemView, OptionClick);
            }
        }

        public override int GetItemViewType(int position)
        {
            // Any cell not tagged Header is drawn as an option row.
            if (data[position].CellType == BaseCellType.Header)
            {
                return VIEW_TYPE_HEADER;
            }
            else
            {
                return VIEW_TYPE_MAIN_ROW;
            }
        }

        private void OptionClick(int position)
        {
            OptionClicked?.Invoke(this, position);
        }

        private class MoreOptionsViewHolder : RecyclerView.ViewHolder
        {
            public Button moreOptionsItemButton;

            public MoreOptionsViewHolder(View itemView, Action<int> listener) : base(itemView)
            {
                moreOptionsItemButton = itemView.FindViewById<Button>(Resource.Id.MORE_OPTIONS_ITEM_BUTTON_CONTENT_ROW);
                // The position is read when clicked, so it matches the current adapter position of
                // a recycled holder.
                moreOptionsItemButton.Click += (o, e) => listener(LayoutPosition);
            }
        }

        private class MoreOptionsHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView optionHeaderTitle;

            /// <summary>
            /// No click listener is attached, so headers never raise OptionClicked.
            /// </summary>
            public MoreOptionsHeaderViewHolder(View itemView) : base(itemView)
            {
                optionHeaderTitle = itemView.FindViewById<TextView>(Resource.Id.MORE_OPTIONS_ITEM_BUTTON_HEADER);
            }
        }
    }
}
