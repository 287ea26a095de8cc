/*
 * Binds a list of certificate languages to a spinner-style widget. Each item's Label appears in
 * the closed view and in the drop-down rows, and drop-down rows also get a localized spoken
 * description.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Certificates;

namespace DRADETO.Droid.UI.Features.Certificates
{
    public class CertificateLanguagesAdapter : ArrayAdapter<CertificateLanguage>
    {
        Context context;
        List<CertificateLanguage> certificateLanguagesList;

        public override int Count => certificateLanguagesList.Count;

        /// <summary>
        /// The list is kept by reference and is also handed to the base ArrayAdapter, so Count
        /// follows any later changes the caller makes to it.
        /// </summary>
        public CertificateLanguagesAdapter(Context context, List<CertificateLanguage> certificateLanguagesList) : base(context, 0, certificateLanguagesList)
        {
            this.context = context;
            this.certificateLanguagesList = certificateLanguagesList;
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // convertView is ignored, so every call inflates a fresh row view.
            var inflater = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.menu_edit_data_options_view, parent, false);

            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).Text = certificateLanguagesList[position].Label;

            return inflater;
        }

        public override Android.Views.View GetDropDownView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var inflater = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.menu_dropdown_options_view, parent, false);

            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).Text = certificateLanguagesList[position].Label;
            // The accessibility format receives the label, the 1-based position and the total; for
            // the first of three items the arguments are the label, 1 and 3.
            inflater.FindViewById<TextView>(Resource.Id.iva_data_item).ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("Certificates.Dropdown.AccessibilityText"), certificateLanguagesList[position].Label, position + 1, certificateLanguagesList.Count);

            return inflater;
        }
    }
}
