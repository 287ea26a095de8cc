/*
 * A list of options to pick one from (a province, a municipality, a certificate type...), shown as
 * a dialog; a tap on an option raises Continue with it.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Droid.UI.Controls
{
    /// <summary>
    /// Options come in through the constructor, and the picked one goes out through Continue.
    /// Nothing here dismisses the dialog after a pick; only the close button calls Dismiss.
    /// </summary>
    public class EditDataOptionsDialog : DialogFragment
    {
        /// <summary>
        /// Names the title's localization key: an option type X gives "EditDataOptions.X.Title".
        /// </summary>
        private readonly EditDataSpinnerOptions optionType;
        private readonly List<Pair> options;

        public event EventHandler<Pair> Continue;

        public EditDataOptionsDialog(EditDataSpinnerOptions optionType, List<Pair> options)
        {
            this.optionType = optionType;
            // A null list becomes an empty one, so the adapter's ItemCount reads 0 instead of
            // failing.
            this.options = options ?? new List<Pair>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.dialog_edit_data_options, container, false);

            var title = view.FindViewById<TextView>(Resource.Id.options_title);
            var closeButton = view.FindViewById<ImageButton>(Resource.Id.options_close);
            var list = view.FindViewById<RecyclerView>(Resource.Id.options_list);

            title.Text = $"EditDataOptions.{optionType}.Title".GetLocalizedString();
            closeButton.ContentDescription = "Dialog.Close.AccessibilityText".GetLocalizedString();
            closeButton.Click += (o, e) => Dismiss();

            var adapter = new OptionsAdapter(options);
            // Re-raises the adapter's pick with this dialog as the sender, so callers subscribe
            // only to Continue and never see the adapter.
            adapter.OptionClicked += (o, option) => Continue?.Invoke(this, option);
            // A vertical list; the RecyclerView lays out no rows until it has a layout manager.
            list.SetLayoutManager(new LinearLayoutManager(Context));
            list.SetAdapter(adapter);

            return view;
        }

        /// <summary>
        /// Keeps the dialog's own list rather than a copy, so the count and the bound rows follow
        /// that list.
        /// </summary>
        private class OptionsAdapter : RecyclerView.Adapter
        {
            private readonly List<Pair> options;

            public event EventHandler<Pair> OptionClicked;

            public OptionsAdapter(List<Pair> options)
            {
                this.options = options;
            }

            public override int ItemCount => options.Count;

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_list_picker_value, parent, false);
                return new OptionViewHolder(view);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // Rows map one to one to list positions, so position n shows options[n].
                var option = options[position];
                ((OptionViewHolder)holder).value.Text = option.Value;
                // The lambda captures this position's option, so a tap reports the option that was
                // bound to the row.
                holder.ItemView.Click += (o, e) => OptionClicked?.Invoke(this, option);
            }

            private class OptionViewHolder : RecyclerView.ViewHolder
            {
                public TextView value;

                public OptionViewHolder(View itemView) : base(itemView)
                {
                    value = itemView.FindViewById<TextView>(Resource.Id.tv_list_item_value);
                }
            }
        }
    }
}
