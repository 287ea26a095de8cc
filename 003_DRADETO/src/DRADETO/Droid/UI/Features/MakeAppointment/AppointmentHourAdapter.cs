/*
 * Shows a list of appointment hours as buttons and tracks one selected hour. A view holder's
 * button click reports its layout position to OnItemClick. OnItemClick raises ItemClick, moves
 * selectedPos and asks the RecyclerView to rebind. OnBindViewHolder then marks the chosen cell as
 * selected and gives it a different spoken description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    public class AppointmentHourAdapter : RecyclerView.Adapter
    {

        Context context;
        public event EventHandler<int> ItemClick;
        /// <summary>
        /// -1 means no hour is selected yet; any other value is the adapter position of the
        /// selected cell.
        /// </summary>
        private int selectedPos = -1;
        IEnumerable<AppointmentHour> list;

        public AppointmentHourAdapter(Context context, IEnumerable<AppointmentHour> list)
        {
            this.context = context;
            this.list = list;
        }

        public override int ItemCount => list.Count();

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.make_appointment_hour_cell, parent, false);
            return new AppointmentHourViewHolder(itemView, OnItemClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var h = holder as AppointmentHourViewHolder;
            // Selection comes from selectedPos, not from the recycled view, so a reused holder
            // does not carry over another row's selected state.
            h.ItemView.Selected = (selectedPos == position);
            h.appointmentHour.Text = list.ElementAt(position).Hour.ToString();

            if (h.ItemView.Selected)
            {
                // The format gets the hour, a 1-based position and the total. For the third of
                // eight hours, "3" and "8" follow the hour.
                h.ItemView.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepDate.HourButton.AccesibilityText"), list.ElementAt(position).Hour.ToString(), (position + 1).ToString(), list.Count().ToString());
            }
            else
            {
                h.ItemView.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepDate.HourButtonNotSelected.AccesibilityText"), list.ElementAt(position).Hour.ToString(), (position + 1).ToString(), list.Count().ToString());
            }

        }

        private void OnItemClick(int position)
        {
            // Listeners get the position before the selection moves. The old cell and the new one
            // are then rebound, followed by a full rebind.
            ItemClick?.Invoke(this, position);
            NotifyItemChanged(selectedPos);
            selectedPos = position;
            NotifyItemChanged(position);
            NotifyDataSetChanged();
        }
    }

    public class AppointmentHourViewHolder : RecyclerView.ViewHolder
    {
        public Button appointmentHour { get; set; }

        public AppointmentHourViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            appointmentHour = itemView.FindViewById<Button>(Resource.Id.MAKE_APPOINTMENT_STEP_DATE_BUTTON_HOUR);
            // LayoutPosition is read at click time, so the reported position follows the holder
            // when it is recycled.
            appointmentHour.Click += (o, e) => listener(LayoutPosition);
        }
    }
}
