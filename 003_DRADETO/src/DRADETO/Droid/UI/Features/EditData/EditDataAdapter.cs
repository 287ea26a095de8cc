/*
 * Spinner adapter over a list of Pair items that shows each item's Value text. The collapsed view
 * uses either an enabled or a disabled picker layout, chosen by the editable flag fixed at
 * construction, while the dropdown always uses its own layout. With firstDisable set, item 0 acts
 * as a placeholder: it is drawn gray in the dropdown and reported as not enabled.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Base;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Features.EditData
{
    public class EditDataAdapter : ArrayAdapter<Pair>
    {
        private Context context;
        /// <summary>
        /// Held by reference, and both Count and every row read from it, so it must not be null.
        /// </summary>
        private List<Pair> list;
        private bool editable;
        private bool firstDisable;

        public EditDataAdapter(Context context, List<Pair> list, bool editable, bool firstDisable = false) : base(context, 0, list)
        {
            this.context = context;
            this.list = list;
            this.editable = editable;
            this.firstDisable = firstDisable;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Only the layout differs between the two branches; both bind list[position].Value to
            // the same text view id.
            if (editable)
            {
                var layout = LayoutInflater.From(this.context).Inflate(Resource.Layout.item_list_picker_value, parent, false);
                var descriptionText = layout.FindViewById<TextView>(Resource.Id.tv_list_item_value);
                descriptionText.Text = this.list[position].Value;
                return layout;
            } 
            else
            {
                var layout = LayoutInflater.From(this.context).Inflate(Resource.Layout.item_list_disabled_picker_value, parent, false);
                var descriptionText = layout.FindViewById<TextView>(Resource.Id.tv_list_item_value);
                descriptionText.Text = this.list[position].Value;
                return layout;
            }
        }

        public override Android.Views.View GetDropDownView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var layout = LayoutInflater.From(this.context).Inflate(Resource.Layout.item_list_dropdown_picker_value, parent, false);
            var descriptionText = layout.FindViewById<TextView>(Resource.Id.tv_list_item_value);
            descriptionText.Text = list[position].Value;

            // Gray marks position 0 as the placeholder; other rows keep the color set by the
            // dropdown layout.
            if (firstDisable)
                if (position == 0)
                    descriptionText.SetTextColor(Color.Gray);

            return layout;
        }

        public override int Count => this.list.Count;

        /// <summary>
        /// Returns false only for position 0 when firstDisable is true, so that item cannot be
        /// picked; with firstDisable false every position is enabled.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            return !(position == 0 && firstDisable);
        }

    }
}
