/*
 * Adapts a list of offices for a spinner. Each office's name is shown both in the collapsed field
 * and in the open drop-down, each with its own row layout.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Model.Maps;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    public class OfficeListAdapter : ArrayAdapter<OfficeData>
    {
        private Context context;
        private List<OfficeData> list;

        /// <summary>
        /// The count comes from the stored list, so every position passed to the views indexes into
        /// it.
        /// </summary>
        public override int Count => list.Count;

        public OfficeListAdapter(Context context, List<OfficeData> list) : base(context, 0, list)
        {
            this.context = context;
            this.list = list;
        }

        /// <summary>
        /// Inflates a fresh row on every call instead of reusing convertView, and fills it with the
        /// office name at that position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.OfficeListRowAdapter, parent, false);
            var branchName = view.FindViewById<TextView>(Resource.Id.opciones);
            branchName.Text = list[position].Name;

            return view;
        }

        /// <summary>
        /// Same as GetView but with the drop-down row layout.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.OfficeListRowAdapterView, parent,false);
            var branchName = view.FindViewById<TextView>(Resource.Id.opciones);
            branchName.Text = list[position].Name;
            return view;
        }
    }
}
