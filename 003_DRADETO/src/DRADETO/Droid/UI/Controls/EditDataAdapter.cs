/*
 * Supplies the entries of a selector. Built over strings (road types and the other address
 * spinners), it inflates one row layout for the closed entry and another for each open list row,
 * filling the view with id textView in both. Built over key/value pairs, it shows each pair's
 * value in the picker layouts (editable or disabled), greying out and disabling the first entry
 * when firstDisable is set. Both keep the caller's list itself, so Count and the views follow
 * later changes to it.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Model.EditData;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    public class EditDataAdapter : ArrayAdapter
    {
      
        Context context;
        List<string> roadTypeList;
        private List<Pair> list;
        private bool editable;
        private bool firstDisable;
        public event EventHandler LanguageChanged;
        public override int Count
        {
            get { return roadTypeList?.Count ?? list.Count; }
        }

        /// <summary>
        /// The base gets layout id 0 because both view methods inflate their own layouts; the field
        /// keeps the caller's list itself, so Count and both views follow later changes to it.
        /// </summary>
        public EditDataAdapter(Context context, List<string> roadTypeList) : base(context, 0, roadTypeList)
        {
            this.context = context;
            this.roadTypeList = roadTypeList;
        }

        public EditDataAdapter(Context context, List<Pair> list, bool editable, bool firstDisable = false) : base(context, 0, list)
        {
            this.context = context;
            this.list = list;
            this.editable = editable;
            this.firstDisable = firstDisable;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (roadTypeList == null)
            {
                var layout = LayoutInflater.From(this.context).Inflate(editable ? Resource.Layout.item_list_picker_value : Resource.Layout.item_list_disabled_picker_value, parent, false);
                var descriptionText = layout.FindViewById<TextView>(Resource.Id.tv_list_item_value);
                descriptionText.Text = this.list[position].Value;
                return layout;
            }

            // A fresh view is inflated on every call, with convertView left unused.
            View view = LayoutInflater.From(this.context).Inflate(Resource.Layout.layout_spinner_row_new, parent, false);
            TextView roadTypeTextView = view.FindViewById<TextView>(Resource.Id.textView);
            roadTypeTextView.Text = roadTypeList[position];


            return view;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            if (roadTypeList == null)
            {
                var layout = LayoutInflater.From(this.context).Inflate(Resource.Layout.item_list_dropdown_picker_value, parent, false);
                var descriptionText = layout.FindViewById<TextView>(Resource.Id.tv_list_item_value);
                descriptionText.Text = list[position].Value;

                if (firstDisable)
                    if (position == 0)
                        descriptionText.SetTextColor(Color.Gray);

                return layout;
            }

            View view = LayoutInflater.From(this.context).Inflate(Resource.Layout.layout_spinner_item_new, parent, false);
            TextView roadTypeTextView = view.FindViewById<TextView>(Resource.Id.textView);
            // The position indexes the list directly, so it must lie between zero and Count minus
            // one.
            roadTypeTextView.Text = roadTypeList[position];

            return view;
        }

        public override bool IsEnabled(int position)
        {
            return !(position == 0 && firstDisable);
        }
    }
}
