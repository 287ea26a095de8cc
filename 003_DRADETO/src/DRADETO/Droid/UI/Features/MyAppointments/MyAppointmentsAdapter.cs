/*
 * Binds a list of AppointmentInfo to a RecyclerView. OnCreateViewHolder inflates item_appointment
 * and wraps it in a DateViewHolder that reports clicks by layout position to NewActionClick, which
 * raises AppointmentClicked with the appointment at that position. OnBindViewHolder fills each
 * row's four text views and then builds one accessibility description from those same views, so
 * the texts must be set before the description is composed. The list given to the constructor is
 * kept by reference and indexed directly by position, and ItemCount reads its count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using AndroidX.RecyclerView.Widget;

namespace DRADETO.Droid.UI.Features.MyAppointments;

public class MyAppointmentsAdapter : RecyclerView.Adapter
{
    // Declarations
    Context context;
    /// <summary>
    /// The reference passed in is stored as is; binding, clicks and ItemCount all index this same
    /// list by RecyclerView position.
    /// </summary>
    List<AppointmentInfo> appointments;
    // Event handler for item clicks:
    public event EventHandler<AppointmentInfo> AppointmentClicked;

    // Load the adapter with the appointments at construction time:
    public MyAppointmentsAdapter(Context context, List<AppointmentInfo> appointments)
    {
        this.context = context;
        this.appointments = appointments;
    }

    // Create a new appointment item view (invoked by the layout manager):
    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        View itemView = LayoutInflater.From(parent.Context).
                    Inflate(Resource.Layout.item_appointment, parent, false);

        // NewActionClick is handed to the holder as its listener, so a tap on any row ends in
        // AppointmentClicked for that row's position.
        DateViewHolder vh = new DateViewHolder(itemView, NewActionClick);
        return vh;
    }

    // Fill in the contents of the appointment item (invoked by the layout manager):
    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var vh = holder as DateViewHolder;
        // Only the first row (position 0) shows the next-appointment label. Later rows hide it and
        // clear its text, which resets recycled holders and keeps that text out of the description
        // built below.
        if (position > 0)
        {
            vh.nextDateLabel.Visibility = ViewStates.Gone;
            vh.nextDateLabel.Text = string.Empty;

        }
        else
        {
            vh.nextDateLabel.Visibility = ViewStates.Visible;
            vh.nextDateLabel.Text = "MyAppointments.NextDateLabel".GetLocalizedString();

        }

        vh.nextDateTime.Text = appointments[position].Date.ToString();
        vh.nextDateInfo.Text = appointments[position].Info.ToString();

        // Channel "V" and "T" show a localized video or phone label instead of an address; any
        // other value, including null, falls to the default branch and builds a postal address.
        switch (appointments[position].Channel)
        {
            case "V":
                vh.nextDateAddress.Text = "MakeAppointment.StepTwoVideoButton.Text".GetLocalizedString();
                break;
            case "T":
                vh.nextDateAddress.Text = "MakeAppointment.StepTwoPhoneButton.Text".GetLocalizedString();
                break;
            default:
                // For example, Office "A", OfficeAddress "B", CodPostal "1" and City "C" give "A
                // B, 1 C"; with a null CodPostal the result is "A B C".
                string address = appointments[position].Office + " " + appointments[position].OfficeAddress;
                if (appointments[position].CodPostal != null)
                {
                    address = address + ", " + appointments[position].CodPostal;
                }
                address = address + " " + appointments[position].City;
                vh.nextDateAddress.Text = address;
                break;
        }

        // Built from the text views just assigned, so it must run after them; the first format
        // argument is the 1-based row number.
        string date = string.Format("MyAppointments.DatesItem".GetLocalizedString(), (position + 1).ToString()) +
            vh.nextDateLabel.Text + ". " +
            vh.nextDateTime.Text + ". " +
            vh.nextDateAddress.Text + ". " +
            vh.nextDateInfo.Text;

        // The list description receives the row description, the 1-based position and the total
        // count, e.g. index 2 in a list of 5 passes "3" and "5".
        holder.ItemView.ContentDescription = string.Format("MyAppointments.DatesList".GetLocalizedString(), date, (position + 1).ToString(), appointments.Count().ToString());
    }

    void NewActionClick(int position)
    {
        // position comes from the clicked holder's LayoutPosition and is used directly as an index
        // into appointments.
        AppointmentClicked?.Invoke(this, appointments[position]);
    }

    // Return the number of appointments available:
    public override int ItemCount
    {
        get
        {
            return appointments.Count();
        }
    }
}

public class DateViewHolder : RecyclerView.ViewHolder
{
    public TextView nextDateLabel { get; set; }
    public TextView nextDateTime { get; set; }
    public TextView nextDateAddress { get; set; }
    public TextView nextDateInfo { get; set; }

    public DateViewHolder(View itemView, Action<int> listener) : base(itemView)
    {
        // Locate and cache view references:
        nextDateLabel = itemView.FindViewById<TextView>(Resource.Id.nextDate_label);
        nextDateTime = itemView.FindViewById<TextView>(Resource.Id.nextDate_dateTime);
        nextDateAddress = itemView.FindViewById<TextView>(Resource.Id.nextDate_address);
        nextDateInfo = itemView.FindViewById<TextView>(Resource.Id.nextDate_info);

        // Detect user clicks on the item view and report which item
        // was clicked (by position) to the listener:
        itemView.Click -= (o, e) => { listener(LayoutPosition); };
        // LayoutPosition is read when the click happens, not when the holder is built, so the
        // reported position stays current after rows are rebound or moved.
        itemView.Click += (o, e) => { listener(LayoutPosition); };
    }
}
