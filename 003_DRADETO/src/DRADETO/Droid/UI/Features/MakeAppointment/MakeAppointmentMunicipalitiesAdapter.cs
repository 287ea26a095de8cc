/*
 * Binds a list of Municipality items to a spinner, showing each item's Label with the office
 * dropdown layouts: one layout for the closed spinner and a custom one for the open list.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    public class MakeAppointmentMunicipalitiesAdapter : ArrayAdapter<Municipality>
    {
        private readonly Context context;
        private readonly List<Municipality> municipalitiesList;

        /// <summary>
        /// The count comes from the list stored here, which is the same list handed to the base
        /// adapter.
        /// </summary>
        public override int Count => municipalitiesList.Count;

        public MakeAppointmentMunicipalitiesAdapter(Context context, List<Municipality> municipalitiesList)
            : base(context, 0, municipalitiesList)
        {
            this.context = context;
            this.municipalitiesList = municipalitiesList;
        }

        /// <summary>
        /// Inflates a new row on every call without using convertView, then writes the item's Label
        /// into officeTextView. position must be inside the list.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = municipalitiesList[position].Label;

            return view;
        }

        /// <summary>
        /// Used for the open dropdown, with the custom office row layout and the same Label text.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Custom_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = municipalitiesList[position].Label;

            return view;
        }
    }
}
