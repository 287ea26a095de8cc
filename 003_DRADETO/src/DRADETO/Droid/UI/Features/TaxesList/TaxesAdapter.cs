/*
 * Feeds a RecyclerView with a list of tax entries preceded by a single header row that shows a
 * logo. Position 0 is always the header, so ItemCount is the list size plus one and every data
 * position is shifted down by one when the list is indexed. Data rows resolve drawable names from
 * each TaxInfo at bind time, localise their texts, and show or hide a chatbot section per item. A
 * button tap in a row goes from the view holder's lambda, which passes the row's layout position,
 * to a private handler that maps the position back to a TaxInfo and raises one of the three public
 * events.
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Text;
using Android.Text;
using Android.Text.Method;
using System;
using System.Collections.Generic;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using static Android.App.AlertDialog;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Localization;
using DRADETO.Droid.Utils;

namespace DRADETO.Droid.UI.Features.TaxesList
{
    public class TaxesAdapter : Adapter
    {
        /// <summary>
        /// The values double as the integers returned by GetItemViewType and compared in
        /// OnCreateViewHolder; by declaration order Header is 0 and Data is 1.
        /// </summary>
        private enum ItemViewType
        {
            Header,
            Data
        }

        /// <summary>
        /// Holds the logo view of the header row, looked up once when the holder is created.
        /// </summary>
        private class HeaderViewHolder : RecyclerView.ViewHolder
        {
            public readonly ImageView imageLogo;

            public HeaderViewHolder(View itemView) : base(itemView)
            {
                imageLogo = itemView.FindViewById<ImageView>(Resource.Id.image_logo);
            }
        }

        private class DataViewHolder : RecyclerView.ViewHolder
        {
            public readonly ImageView taxImageView;
            public readonly ImageView iconImageView;
            public readonly TextView textTitle;
            public readonly Button buttonInfo;
            public readonly Button buttonPay;
            public readonly LinearLayout xatbotLinear;
            public readonly TextView xatbotTextView;
            public readonly Button xatbotButton;

            /// <summary>
            /// Looks up every row view once and wires the three buttons at creation. Because
            /// holders are recycled, each handler reads LayoutPosition at click time instead of
            /// capturing a position, so a reused holder reports the row it currently shows.
            /// </summary>
            public DataViewHolder(View itemView, Action<int> listener, Action<int> listenerInfo, Action<int> listenerXatbot) : base(itemView)
            {
                taxImageView = itemView.FindViewById<ImageView>(Resource.Id.image_view);
                iconImageView = itemView.FindViewById<ImageView>(Resource.Id.icon_image_view);

                textTitle = itemView.FindViewById<TextView>(Resource.Id.title_textview);

                buttonInfo = itemView.FindViewById<Button>(Resource.Id.infoButton);
                buttonPay = itemView.FindViewById<Button>(Resource.Id.payButton);

                buttonInfo.Click += (o, e) =>
                {
                    listenerInfo(LayoutPosition);
                };

                buttonPay.Click += (o, e) =>
                {
                    listener(LayoutPosition);
                };

                // The chatbot section is only found here; its visibility and texts are set per
                // item in OnBindViewHolder.
                xatbotLinear = itemView.FindViewById<LinearLayout>(Resource.Id.xatBotLinear);
				xatbotTextView = itemView.FindViewById<TextView>(Resource.Id.xatBotTextView);
                xatbotButton = itemView.FindViewById<Button>(Resource.Id.xatBotBT);

                xatbotButton.Click += (o, e) =>
                {
                    listenerXatbot(LayoutPosition);
                };
            }
        }

        /// <summary>
        /// Held by reference as passed in; positions 1 to Count map to indexes 0 to Count-1.
        /// </summary>
        private List<TaxInfo> data;
        /// <summary>
        /// Each event carries the tapped row's TaxInfo: TaxClicked for the pay button,
        /// TaxInfoClicked for the info button, TaxInfoChatbotClicked for the chatbot button.
        /// </summary>
        public event EventHandler<TaxInfo> TaxClicked;
        public event EventHandler<TaxInfo> TaxInfoClicked;
        public event EventHandler<TaxInfo> TaxInfoChatbotClicked;

        public TaxesAdapter(List<TaxInfo> data)
        {
            this.data = data;
        }

        /// <summary>
        /// The extra slot is the header, so an empty list still gives 1 and shows only the header.
        /// </summary>
        public override int ItemCount { get { return data.Count + 1; } }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            // Position 0 needs no item data; the cast relies on GetItemViewType having made a
            // HeaderViewHolder for it.
            if (position == 0)
            {
                (holder as HeaderViewHolder).imageLogo.SetImageResource(Resource.Drawable.logo_ipc_small);
            }
            else
            {
                var h = holder as DataViewHolder;
                // Undo the header offset, e.g. position 3 binds data[2].
                var item = data[position - 1];

                // GetIdentifier turns the drawable name in item.Icon into a resource id and
                // returns 0 when no such drawable exists, in which case this image view is not
                // changed.
                int resourceId = holder.ItemView.Context.Resources.GetIdentifier(item.Icon, "drawable", holder.ItemView.Context.PackageName);
                if (resourceId > 0)
                {
                    h.taxImageView.SetImageResource(resourceId);
                }

                resourceId = holder.ItemView.Context.Resources.GetIdentifier(item.TaxIcon, "drawable", holder.ItemView.Context.PackageName);
                if (resourceId > 0)
                {
                    h.iconImageView.SetImageResource(resourceId);
                }
                // Description is a localisation key whose text may contain HTML markup, rendered
                // in legacy mode.
                h.textTitle.TextFormatted = HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString(item.Description), HtmlCompat.FromHtmlModeLegacy);

                h.buttonInfo.Text = LocalizationExtension.GetLocalizedString("TAX.MoreInfo.Text");
                h.buttonPay.Text = LocalizationExtension.GetLocalizedString(item.ButtonText);

                // The title key is built from the enum name, e.g. type CO2 gives TAX.CO2.Title; it
                // fills the first placeholder of the accessibility format, the button label fills
                // the second, and the hint is appended after a comma.
                string titleTax = LocalizationExtension.GetLocalizedString($"TAX.{item.Type.ToString()}.Title");
                h.buttonInfo.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("TAX.MoreInfo.AccesibilityText"), titleTax, LocalizationExtension.GetLocalizedString("TAX.MoreInfo.Text")) + "," +
                    LocalizationExtension.GetLocalizedString("TAX.MoreInfo.AccesibilityHint.Text");

                // CO2 items get their own spoken label for the pay button; every other type shares
                // the 620 label.
                if (item.Type == TaxType.CO2)
                {
                    h.buttonPay.ContentDescription = LocalizationExtension.GetLocalizedString("TAX.ButtonCO2.AccesibilityText");
                }
                else
                {
                    h.buttonPay.ContentDescription = LocalizationExtension.GetLocalizedString("TAX.Button620.AccesibilityText");
                }

                // Both branches set the visibility so a recycled holder does not keep the chatbot
                // state of the row it showed before.
                if (item.XatBotAvailable)
                {
                    h.xatbotLinear.Visibility = ViewStates.Visible;
					h.xatbotTextView.Text = LocalizationExtension.GetLocalizedString(item.XatbotTitle);
					h.xatbotButton.Text = LocalizationExtension.GetLocalizedString(item.XatbotButton);

                } else
                {
					h.xatbotLinear.Visibility = ViewStates.Gone;
				}
			}
        }

        /// <summary>
        /// Only the first position is a header; every other position is data.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
            {
                return (int)ItemViewType.Header;
            }
            else
            {
                return (int)ItemViewType.Data;
            }
        }

        /// <summary>
        /// Inflates with attachToRoot false because the RecyclerView adds the view itself; data
        /// holders receive the three private handlers as their click callbacks.
        /// </summary>
        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == (int)ItemViewType.Header)
            {
                return new HeaderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.finger_header, parent, false));
            }
            else
            {
                return new DataViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_tax, parent, false), TaxActionClick, TaxInfoActionClick, TaxInfoXatbotClick);
            }
        }

        /// <summary>
        /// Removes the header offset again, so LayoutPosition 1 maps to data[0]; the
        /// null-conditional call skips the raise when nothing is subscribed.
        /// </summary>
        private void TaxActionClick(int position)
        {
            TaxClicked?.Invoke(this, data[position - 1]);
        }

        private void TaxInfoActionClick(int position)
        {
            // Same position mapping as TaxActionClick, for the info button.
            TaxInfoClicked?.Invoke(this, data[position - 1]);
        }

        private void TaxInfoXatbotClick(int position)
        {
            // Same position mapping, for the chatbot button.
            TaxInfoChatbotClicked?.Invoke(this, data[position - 1]);
        }
    }
}
