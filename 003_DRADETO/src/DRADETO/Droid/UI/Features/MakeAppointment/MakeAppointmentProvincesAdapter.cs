/*
 * Binds a list of Province items to a spinner. Each item's Label is shown in the office dropdown
 * layouts, with a plain row for the closed spinner and a custom row for the open list.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    public class MakeAppointmentProvincesAdapter : ArrayAdapter<Province>
    {
        private readonly Context context;
        private readonly List<Province> provinceList;

        /// <summary>
        /// The count comes from the stored list, which is also the list the base adapter was built
        /// with.
        /// </summary>
        public override int Count => provinceList.Count;

        public MakeAppointmentProvincesAdapter(Context context, List<Province> provinceList)
            : base(context, 0, provinceList)
        {
            this.context = context;
            this.provinceList = provinceList;
        }

        /// <summary>
        /// Inflates a new row on every call without using convertView and fills officeTextView with
        /// the Label at position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = provinceList[position].Label;

            return view;
        }

        /// <summary>
        /// Builds each row of the open dropdown from the custom office layout with the same Label
        /// text.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Custom_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = provinceList[position].Label;

            return view;
        }
    }
}
