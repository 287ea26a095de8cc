/*
 * Supplies road type strings to a selector, inflating one row layout for the closed entry and
 * another for each open list row, and filling the view with id textView in both from the list that
 * Count reads.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    public class EditDataAdapter : ArrayAdapter<string>
    {
      
        Context context;
        List<string> roadTypeList;
        public event EventHandler LanguageChanged;
        public override int Count
        {
            get { return roadTypeList.Count; }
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
        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // A fresh view is inflated on every call, with convertView left unused.
            View view = LayoutInflater.From(this.context).Inflate(Resource.Layout.layout_spinner_row_new, parent, false);
            TextView roadTypeTextView = view.FindViewById<TextView>(Resource.Id.textView);
            roadTypeTextView.Text = roadTypeList[position];


            return view;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {

            View view = LayoutInflater.From(this.context).Inflate(Resource.Layout.layout_spinner_item_new, parent, false);
            TextView roadTypeTextView = view.FindViewById<TextView>(Resource.Id.textView);
            // The position indexes the list directly, so it must lie between zero and Count minus
            // one.
            roadTypeTextView.Text = roadTypeList[position];

            return view;
        }


    }
}
