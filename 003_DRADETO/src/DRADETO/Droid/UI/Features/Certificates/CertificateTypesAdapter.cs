/*
 * Binds a list of certificate types to a spinner-style widget. The closed view and every drop-down
 * row show the type's Label, and drop-down rows add a localized accessibility description.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Certificates;

namespace DRADETO.Droid.UI.Features.Certificates
{
    public class CertificateTypesAdapter : ArrayAdapter<CertificateType>
    {
        Context context;
        List<CertificateType> certificateTypesList;

        public override int Count => certificateTypesList.Count;

        /// <summary>
        /// Keeps the same list instance the caller passes and gives it to the base adapter too;
        /// Count reads from that list directly.
        /// </summary>
        public CertificateTypesAdapter(Context context, List<CertificateType> certificateTypesList) : base(context, 0, certificateTypesList)
        {
            this.context = context;
            this.certificateTypesList = certificateTypesList;
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // A new view is inflated on each call instead of reusing convertView.
            var inflater = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.menu_edit_data_options_view, parent, false);

            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).Text = certificateTypesList[position].Label;

            return inflater;
        }

        public override Android.Views.View GetDropDownView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var inflater = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.menu_dropdown_options_view, parent, false);

            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).Text = certificateTypesList[position].Label;
            // The position is shifted to 1-based for the spoken text, so position 2 in a list of 5
            // is announced with 3 and 5 after the label.
            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("Certificates.Dropdown.AccessibilityText"), certificateTypesList[position].Label, position + 1, certificateTypesList.Count);

            return inflater;
        }
    }
}
