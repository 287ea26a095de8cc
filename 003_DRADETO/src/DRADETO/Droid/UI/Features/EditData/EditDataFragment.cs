/*
 * Changes the taxpayer's postal address: the country, province, municipality, zip code, road and
 * numbering types come from drop-downs the presenter fills (a province choice loads its
 * municipalities, a municipality its zip codes); the rest is typed. The action button validates
 * the address; CheckAddress shows the normalised address back in the form, and the button then saves it.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.EditData;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Droid.UI.Features.EditData
{
    /// <summary>
    /// The presenter fills the six drop-downs through the Set methods, reads the form with
    /// GetAddress and reports a validated address with CheckAddress. Each Set method keeps its list
    /// in a field, because spinner positions are mapped back to entries by index.
    /// </summary>
    public class EditDataFragment : DRADETOBaseFragment<EditDataPresenter>, EditDataUI
    {
        /// <summary>
        /// Set only by NewInstance; the presenter reads it back through GetNotificationAddressId.
        /// </summary>
        private string notificationAddressId;

        private ImageButton buttonBack;
        private TextView title;
        private TextView infoTitle;
        private Spinner countrySpinner;
        private Spinner provinceSpinner;
        private Spinner municipalitySpinner;
        private Spinner zipCodeSpinner;
        private Spinner roadTypeSpinner;
        private Spinner numTypeSpinner;
        private EditText streetNameText;
        private EditText numberText;
        private EditText letterText;
        private EditText stairText;
        private EditText floorText;
        private EditText doorText;
        private Button actionButton;

        /// <summary>
        /// Each list matches its spinner's adapter entry for entry, so a spinner position indexes
        /// straight into it. They start empty, so a lookup never meets null before the presenter
        /// fills them.
        /// </summary>
        private List<Pair> countries = new List<Pair>();
        private List<Pair> provinces = new List<Pair>();
        private List<Pair> municipalities = new List<Pair>();
        private List<Pair> zipCodes = new List<Pair>();
        private List<Pair> roadTypes = new List<Pair>();
        private List<Pair> numTypes = new List<Pair>();
        /// <summary>
        /// Becomes true when CheckAddress shows a normalised address, which switches the action
        /// button from validating to saving. UpdateViewInfo sets it back to false.
        /// </summary>
        private bool validated;

        internal static EditDataFragment NewInstance(string notificationAddressId)
        {
            return new EditDataFragment { notificationAddressId = notificationAddressId };
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_edit_data;
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            title = view.FindViewById<TextView>(Resource.Id.textHeader);
            infoTitle = view.FindViewById<TextView>(Resource.Id.edit_data_info_title);
            countrySpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_country);
            provinceSpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_province);
            municipalitySpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_municipality);
            zipCodeSpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_zip_code);
            roadTypeSpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_road_type);
            numTypeSpinner = view.FindViewById<Spinner>(Resource.Id.edit_data_num_type);
            streetNameText = view.FindViewById<EditText>(Resource.Id.edit_data_street_name);
            numberText = view.FindViewById<EditText>(Resource.Id.edit_data_number);
            letterText = view.FindViewById<EditText>(Resource.Id.edit_data_letter);
            stairText = view.FindViewById<EditText>(Resource.Id.edit_data_stair);
            floorText = view.FindViewById<EditText>(Resource.Id.edit_data_floor);
            doorText = view.FindViewById<EditText>(Resource.Id.edit_data_door);
            actionButton = view.FindViewById<Button>(Resource.Id.edit_data_action_button);

            buttonBack.Click += (o, e) => presenter.GoBack();
            // One button serves two steps: before validation it asks the presenter to validate,
            // and after validation it saves.
            actionButton.Click += async (o, e) => { if (validated) await presenter.SaveAddress(true); else await presenter.ValidateData(); };
            // Each country choice asks the presenter for that country's provinces; the key, not
            // the name, is sent.
            countrySpinner.ItemSelected += async (o, e) => await presenter.GetProvinces(countries[e.Position].Key);
            // An entry keyed "-1" loads nothing, so the municipality list stays as it was. Any
            // other province asks for its municipalities, which arrive through SetMunicipalities.
            provinceSpinner.ItemSelected += async (o, e) => { if (provinces[e.Position].Key != "-1") await presenter.GetMunicipalities(provinces[e.Position].Key); };
            // The same pattern one level down: a real municipality loads its zip codes, and the
            // "-1" entry loads nothing.
            municipalitySpinner.ItemSelected += async (o, e) => { if (municipalities[e.Position].Key != "-1") await presenter.GetZipCodes(municipalities[e.Position].Key); };
            // Every edit sends the whole floor text to the presenter to be checked.
            floorText.AfterTextChanged += (o, e) => presenter.CheckIfFloorIsValid(floorText.Text);

            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "EditData.Title".GetLocalizedString();
            streetNameText.Hint = "EditData.StreetName.Text".GetLocalizedString();
            numberText.Hint = "EditData.Number.Text".GetLocalizedString();
            letterText.Hint = "EditData.Letter.Text".GetLocalizedString();
            stairText.Hint = "EditData.Stair.Text".GetLocalizedString();
            floorText.Hint = "EditData.Floor.Text".GetLocalizedString();
            doorText.Hint = "EditData.Door.Text".GetLocalizedString();
            // The label follows the validated flag, so reapplying translations keeps the label of
            // the current step.
            actionButton.Text = (validated ? "EditData.SaveData.Text" : "EditData.ValidateButton.Text").GetLocalizedString();
            buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }

        /// <summary>
        /// Returns null when nothing is selected (position -1), the position lies past the end of
        /// the list, or the entry is keyed "-1". For example, position 2 in a five-entry list with
        /// key "08" returns that entry, and position 0 keyed "-1" returns null.
        /// </summary>
        private static Pair Selected(Spinner spinner, List<Pair> list)
        {
            var position = spinner.SelectedItemPosition;
            return position >= 0 && position < list.Count && list[position].Key != "-1" ? list[position] : null;
        }

        private void SetOptions(Spinner spinner, List<Pair> list)
        {
            // Each call gives the spinner a new adapter, matching the list the caller has just
            // stored.
            spinner.Adapter = new EditDataAdapter(Context, list, true);
        }

        /// <summary>
        /// Picks the first entry whose key or value equals the text, so either a code or a name
        /// finds it; with no match, the current selection stays. For example, "08" selects an entry
        /// keyed "08" even when its value is a name.
        /// </summary>
        private static void Select(Spinner spinner, List<Pair> list, string key)
        {
            var position = list.FindIndex(p => p.Key == key || p.Value == key);
            if (position >= 0)
                spinner.SetSelection(position);
        }

        /// <summary>
        /// The form maps to the address in three ways. Country, province, municipality, road type
        /// and numbering type give their names (Value), and the four cod…Homoge fields give the
        /// matching codes (Key). The zip code gives its key only. An unselected drop-down gives
        /// null, and the text fields go in as typed.
        /// </summary>
        public Address GetAddress()
        {
            return new Address
            {
                Country = Selected(countrySpinner, countries)?.Value,
                Province = Selected(provinceSpinner, provinces)?.Value,
                Municipality = Selected(municipalitySpinner, municipalities)?.Value,
                ZipCode = Selected(zipCodeSpinner, zipCodes)?.Key,
                StreetType = Selected(roadTypeSpinner, roadTypes)?.Value,
                NumerationType = Selected(numTypeSpinner, numTypes)?.Value,
                codProvinciaHomoge = Selected(provinceSpinner, provinces)?.Key,
                codMunicipiHomoge = Selected(municipalitySpinner, municipalities)?.Key,
                codTviaHomoge = Selected(roadTypeSpinner, roadTypes)?.Key,
                codTnumHomoge = Selected(numTypeSpinner, numTypes)?.Key,
                StreetName = streetNameText.Text,
                Number = numberText.Text,
                Letter = letterText.Text,
                Stair = stairText.Text,
                Floor = floorText.Text,
                Door = doorText.Text,
            };
        }

        public void SetProvinces(List<Pair> provinces)
        {
            this.provinces = provinces;
            SetOptions(provinceSpinner, provinces);
        }

        public void SetCountries(List<Pair> countries)
        {
            this.countries = countries;
            SetOptions(countrySpinner, countries);
        }

        /// <summary>
        /// The parameter named id holds the municipality list.
        /// </summary>
        public void SetMunicipalities(List<Pair> id)
        {
            municipalities = id;
            SetOptions(municipalitySpinner, id);
        }

        public void SetZipCodes(List<Pair> zipCodes)
        {
            this.zipCodes = zipCodes;
            SetOptions(zipCodeSpinner, zipCodes);
        }

        public void SetNumTypes(List<Pair> numTypes)
        {
            this.numTypes = numTypes;
            SetOptions(numTypeSpinner, numTypes);
        }

        public void SetRoadTypes(List<Pair> roadTypes)
        {
            this.roadTypes = roadTypes;
            SetOptions(roadTypeSpinner, roadTypes);
        }

        /// <summary>
        /// Shows the address the presenter got back. Each drop-down is found by its code when one
        /// is given, else by its name. Street name and number are overwritten, while letter, stair,
        /// floor and door keep what was typed. The form then counts as validated.
        /// </summary>
        public void CheckAddress(AddressReceived address)
        {
            Select(provinceSpinner, provinces, address.CodProvinciaHomoge ?? address.Provincia);
            Select(municipalitySpinner, municipalities, address.CodMunicipiHomoge ?? address.Municipi);
            // The zip code has no separate code, so the received value is matched against both key
            // and value.
            Select(zipCodeSpinner, zipCodes, address.Cp);
            Select(roadTypeSpinner, roadTypes, address.CodTviaHomoge ?? address.Tvia);
            Select(numTypeSpinner, numTypes, address.CodTnumHomoge ?? address.Tnum);
            streetNameText.Text = address.Via;
            numberText.Text = address.Num;
            validated = true;
            actionButton.Text = "EditData.SaveData.Text".GetLocalizedString();
        }

        /// <summary>
        /// Returns the form to the validation step and sets the button and info texts from the
        /// given localization keys.
        /// </summary>
        public void UpdateViewInfo(string actionBtnTitle, string infoTitle)
        {
            validated = false;
            actionButton.Text = actionBtnTitle.GetLocalizedString();
            this.infoTitle.Text = infoTitle.GetLocalizedString();
        }

        public string GetNotificationAddressId()
        {
            return notificationAddressId;
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type, bool openLinkOnWebview = false)
        {
            // Forwards to the shared simple dialog with null for the argument after the type; the
            // flag opens links in a webview when true.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, null, openLinkOnWebview);
        }
    }
}
