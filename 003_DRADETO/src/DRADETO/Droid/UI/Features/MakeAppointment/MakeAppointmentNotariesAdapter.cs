/*
 * Binds a list of Notary items to a spinner, writing each item's Label into the office dropdown
 * layouts: a plain row for the closed spinner and a custom row for the open list.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    public class MakeAppointmentNotariesAdapter : ArrayAdapter<Notary>
    {
        private readonly Context context;
        private readonly List<Notary> notaryList;

        /// <summary>
        /// The count comes from the stored list, the same instance passed to the base adapter.
        /// </summary>
        public override int Count => notaryList.Count;

        public MakeAppointmentNotariesAdapter(Context context, List<Notary> notaryList)
            : base(context, 0, notaryList)
        {
            this.context = context;
            this.notaryList = notaryList;
        }

        /// <summary>
        /// Inflates a fresh row on each call without using convertView. position must index into
        /// the list.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = notaryList[position].Label;

            return view;
        }

        /// <summary>
        /// Builds each row of the open dropdown with the custom office layout and shows the Label.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.Office_Custom_Dropdown_Item, parent, false);

            var optionTextView = view.FindViewById<TextView>(Resource.Id.officeTextView);

            optionTextView.Text = notaryList[position].Label;

            return view;
        }
    }
}
