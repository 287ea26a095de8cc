/*
 * The appointment procedures to choose from, one row each with its description in the selected
 * language; a tap raises Click with the procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;

namespace DRADETO.Droid.UI.Features.Home
{
    /// <summary>
    /// Lists the procedures from a copy made at construction; a tap hands the chosen procedure
    /// object to Click listeners.
    /// </summary>
    public class AppointmentTypeAdapter : RecyclerView.Adapter
    {
        private readonly Context context;
        private readonly List<AppointmentProcedure> list;

        public event EventHandler<AppointmentProcedure> Click;

        public AppointmentTypeAdapter(Context context, IEnumerable<AppointmentProcedure> list)
        {
            this.context = context;
            // ToList copies the sequence once, so later changes to the source don't show, and null
            // gives an empty list.
            this.list = list?.ToList() ?? new List<AppointmentProcedure>();
        }

        public override int ItemCount => list.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflates with the context given at construction rather than with the parent's
            // context.
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.item_appointment_type, parent, false);
            return new AppointmentTypeViewHolder(view);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = (AppointmentTypeViewHolder)holder;
            var procedure = list[position];

            // When Spanish is selected, the row shows ESDescription; any other language shows
            // Description. The language is read at bind time, so rows bound after a change use the
            // new one.
            typeHolder.description.Text = LocalizationExtension.GetSelectedLang() == Language.LanguageES ? procedure.ESDescription : procedure.Description;
            // Captures this row's procedure, so the event carries the procedure itself.
            typeHolder.ItemView.Click += (o, e) => Click?.Invoke(this, procedure);
        }

        private class AppointmentTypeViewHolder : RecyclerView.ViewHolder
        {
            public TextView description;

            public AppointmentTypeViewHolder(View itemView) : base(itemView)
            {
                description = itemView.FindViewById<TextView>(Resource.Id.appointment_type_description);
            }
        }
    }
}
