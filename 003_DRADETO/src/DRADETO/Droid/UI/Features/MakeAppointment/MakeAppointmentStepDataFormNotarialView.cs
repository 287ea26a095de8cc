/*
 * Runs the notarial-document part of an appointment form: a protocol number, a document date, a
 * province → municipality → notary dropdown chain, and a checkbox that switches off the location
 * fields. The parent fragment shows the option dialogs and loads the notary list, and this view's
 * public setters take the chosen items or loaded lists. Choosing a province, municipality or date
 * clears the choices below it in the chain. The notary field is enabled, and its list requested,
 * only once both a municipality and a date are set. Most state changes raise FieldChanged so the
 * owner can call CheckNotarialViewFields, and CompletePersonalData copies the final state out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Appointment;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    /// <summary>
    /// Implements the date-set listener so that it can pass itself to the DatePickerDialog it opens
    /// and receive the picked date in OnDateSet.
    /// </summary>
    public class MakeAppointmentStepDataFormNotarialView : LinearLayout, DatePickerDialog.IOnDateSetListener
    {
        // UI Components 
        private bool isCheckboxChecked = false;
        /// <summary>
        /// An image button acting as a checkbox: its checked state lives in isCheckboxChecked, and
        /// only its background drawable shows that state.
        /// </summary>
        private ImageButton notFoundCheckbox;
        private TextView descriptionLabel, protocolNumber, documentData, notarialData, notaryLabel;
        private TextView provinceLabel, municipalityLabel, locationNotFoundLabel, checkBoxLabel, notaryTextField, municipalityTextField, provinceTextField;
        private Button documentDateTextfield;
        private EditText protocolNumberTextfield;
        private LinearLayout protocolError;
        private TextView protocolErrorText;

        // Variables
        private readonly Context context;
        /// <summary>
        /// Null until a date is picked. Together with selectedMunicipality it decides whether the
        /// notary field is enabled and whether notaries are requested.
        /// </summary>
        private DateTime? selectedDate;
        /// <summary>
        /// Null whenever the placeholder item (Key "-1") is chosen. A change to a different
        /// province clears the municipality and notary.
        /// </summary>
        private Pair selectedProvince;
        private Pair selectedMunicipality;
        private Pair selectedNotary;
        /// <summary>
        /// Mirrors the protocol text field. A lone "-" is stored as null, so it counts as empty in
        /// validation.
        /// </summary>
        private string selectedProtocolNumber;

        // Listas dropdown (contenido dinámico por campo)
        private List<Pair> provincesList;
        /// <summary>
        /// Each list gets its placeholder with Key "-1" at index 0 from the Reset methods. The
        /// public setters append real items after it, so index 0 is read whenever a field is reset
        /// to its prompt.
        /// </summary>
        private List<Pair> municipalitiesList;
        private List<Pair> notariesList;

        // Fragment
        private readonly MakeAppointmentFragment parentFragment;

        // Handlers
        private EventHandler<AdapterView.ItemSelectedEventArgs> municipalitySelectedHandler;
        private EventHandler<AdapterView.ItemSelectedEventArgs> notarySelectedHandler;

        /// <summary>
        /// Raised after selection, date, checkbox and protocol-text changes so the owner can re-run
        /// CheckNotarialViewFields.
        /// </summary>
        public event EventHandler FieldChanged;

        /// <summary>
        /// Both fields are stored before Init runs. The click handlers wired there use
        /// parentFragment, and the date picker uses context.
        /// </summary>
        public MakeAppointmentStepDataFormNotarialView(Context context, MakeAppointmentFragment parentFragment) : base(context)
        {
            this.parentFragment = parentFragment;
            this.context = context;
            Init();
        }

        /// <summary>
        /// Inflates the layout into this view, then looks up the views. The Reset calls must come
        /// after the lookups because they write into the text fields. ApplyTranslates runs last and
        /// sets the three dropdown texts to their placeholder strings again.
        /// </summary>
        private void Init()
        {
            var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.view_make_appointment_step_data_form_notarial, this, true);
         
            // UI Components
            documentDateTextfield = FindViewById<Button>(Resource.Id.makeAppointmentStepDataFormNotarialDocumentDateTextfield);
            municipalityTextField = FindViewById<TextView>(Resource.Id.municipalityTextField);
            provinceTextField = FindViewById<TextView>(Resource.Id.provinceTextField);
            protocolNumberTextfield = FindViewById<EditText>(Resource.Id.makeAppointmentStepDataFormNotarialNotaryProtocolNumberTextfield);
            notaryTextField = FindViewById<TextView>(Resource.Id.notaryTextField);
            descriptionLabel = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialLabel1);
            protocolNumber = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialProtocolNumber);
            documentData = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialDocumentData);
            notarialData = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialNotarialData);
            provinceLabel = FindViewById<TextView>(Resource.Id.provinceLabel);
            municipalityLabel = FindViewById<TextView>(Resource.Id.municipalityLabel);
            notaryLabel = FindViewById<TextView>(Resource.Id.notaryLabel);
            locationNotFoundLabel = FindViewById<TextView>(Resource.Id.locationNotFoundLabel);
            checkBoxLabel = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialCheckBoxLabel);
            notFoundCheckbox = FindViewById<ImageButton>(Resource.Id.makeAppointmentStepDataFormNotarialNotFoundCheckbox);
            protocolError = FindViewById<LinearLayout>(Resource.Id.makeAppointmentStepDataFormNotarialProtocolError);
            protocolErrorText = FindViewById<TextView>(Resource.Id.makeAppointmentStepDataFormNotarialProtocolErrorText);

            // Assignar valors inicials a les llistes (fi contingut dels dropdowns)
            ResetProvincesList();
            ResetMunicipalitiesList();
            ResetNotaryList();
            // With no municipality or date selected yet, this disables the notary field and shows
            // its placeholder.
            EnableNotaryTextfield();

            // Settings
            documentDateTextfield.Hint = "dd/mm/aaaa";
            // These hints show the expected formats while the fields are empty.
            protocolNumberTextfield.Hint = "12345678";

            // ==================
            // Events
            // ==================
            notFoundCheckbox.Click += (sender, e) =>
            {
                ToggleCheckBox();
            };
            documentDateTextfield.Click += (o, e) =>
            {
                ShowDatePicker();
            };
            // Limits the keyboard to digits for the protocol number.
            protocolNumberTextfield.InputType = InputTypes.ClassNumber;
            protocolNumberTextfield.TextChanged += (o, e) =>
            {
                // Any text other than a lone "-" is kept as it is, so an empty string also fails
                // the required check below.
                selectedProtocolNumber = protocolNumberTextfield.Text == "-" ? null : protocolNumberTextfield.Text;

                // An empty value shows the inline required error and the error background, and a
                // non-empty value hides them. FieldChanged is raised either way.
                if (string.IsNullOrEmpty(selectedProtocolNumber))
                {
                    this.protocolError.Visibility = ViewStates.Visible;
                    this.protocolNumberTextfield.SetBackgroundResource(Resource.Drawable.misc_edit_text_error_background);
                    this.protocolErrorText.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepDataForm.RequiredError.Text");
                }
                else
                {
                    this.protocolError.Visibility = ViewStates.Gone;
                    this.protocolNumberTextfield.SetBackgroundResource(Resource.Drawable.misc_edit_text_normal_background);
                }
                FieldChanged.Invoke(this, EventArgs.Empty);
            };
            provinceTextField.Click += (o, e) =>
            {
                // Passes the whole current list, placeholder at index 0 included, so the dialog
                // can offer going back to the prompt.
                this.parentFragment.ShowOptionDialog(EditDataSpinnerOptions.NotarialProvince, provincesList);
            };
            municipalityTextField.Click += (o, e) =>
            {
                this.parentFragment.ShowOptionDialog(EditDataSpinnerOptions.NotarialMunicipality, municipalitiesList);
            };
            notaryTextField.Click += (o, e) =>
            {
                this.parentFragment.ShowOptionDialog(EditDataSpinnerOptions.Notary, notariesList);
            };

            // Establir valors per defecte de UI
            municipalityTextField.Enabled = selectedProvince != null;
            // At construction no province is selected, so the municipality field starts disabled,
            // with the grey background and arrow.
            SetFieldColors(municipalityTextField);

            ApplyTranslates();
        }

        /// <summary>
        /// Opens the picker on today's date. Android months are 0-based, so today.Month - 1 is
        /// passed: for March, Month is 3 and the picker gets 2.
        /// </summary>
        private void ShowDatePicker()
        {
            DateTime today = DateTime.Now;
            DatePickerDialog datePickerDialog = new DatePickerDialog(context, this, today.Year, today.Month - 1, today.Day);
            // The maximum date is the current instant in Unix milliseconds, so days after today
            // can't be chosen.
            long maxDateInMilliseconds = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            // Work with the date picker in milliseconds since it returns in UTC.
            datePickerDialog.DatePicker.MaxDate = maxDateInMilliseconds;
            datePickerDialog.Show();
        }

        /// <summary>
        /// Builds a new list holding only the placeholder item and puts its text in the field. Any
        /// items added earlier are dropped.
        /// </summary>
        private void ResetProvincesList()
        {
            provincesList = new List<Pair> { new Pair() { Key = "-1", Value = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProvinceTextFieldPlaceholder.Text") } };
            provinceTextField.Text = provincesList[0].Value;
        }

        private void ResetMunicipalitiesList()
        {
            municipalitiesList = new List<Pair> { new Pair() { Key = "-1", Value = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.MunicipalityTextFieldPlaceholder.Text") } };
            municipalityTextField.Text = municipalitiesList[0].Value;
        }

        private void ResetNotaryList()
        {
            notariesList = new List<Pair> { new Pair() { Key = "-1", Value = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryTextFieldPlaceholder.Text") } };
            notaryTextField.Text = notariesList[0].Value;
        }

        #region queries setters

        /// <summary>
        /// Resets first, so repeated calls don't add up: two calls with 4 provinces each leave 5
        /// entries, the placeholder plus 4.
        /// </summary>
        public void SetProvinces(List<Pair> data)
        {
            ResetProvincesList();
            provincesList.AddRange(data);//Afegeix elements a la llista sense reemplaçar-los
        }

        public void SetMunicipalities(List<Pair> data)
        {
            ResetMunicipalitiesList();
            municipalitiesList.AddRange(data);
        }

        public void SetAppointmentNotaryList(List<Pair> data)
        {
            ResetNotaryList();
            notariesList.AddRange(data);
        }

        /// <summary>
        /// Forwards to the parent fragment. It is called only from SetMunicipality and OnDateSet,
        /// once a municipality and a date are both set.
        /// </summary>
        private void GetAppointmentNotaryList(string provinceID, string municipalityID, DateTime date)
        {
            parentFragment.GetAppointmentNotaryList(provinceID, municipalityID, date);
        }

        #endregion

        /// <summary>
        /// Key "-1" means the placeholder was chosen, and it clears province, municipality and
        /// notary. A different real province clears the municipality and notary, but picking the
        /// same province again keeps them.
        /// </summary>
        public void SetProvince(Pair province)
        {
            // Quan es fa la selecció d’un element l’element es guarda en una variable.Quan la variable existeix, el municipi i el notari s’habiliten.
            // La variable es manté fins que la província torna a ser null
            if (province.Key == "-1")
            {
                selectedProvince = null;
                selectedMunicipality = null;
                ResetMunicipalitiesList();
                selectedNotary = null;
                ResetNotaryList();
            }
            else
            {
                // Example: province A is set, then A again. The keys match, so the municipality
                // and notary survive. Switching to B clears both.
                if (selectedProvince == null || selectedProvince.Key != province.Key)
                {
                    selectedMunicipality = null;
                    // Only the shown text goes back to the prompt here. The municipality list
                    // itself stays until SetMunicipalities replaces it.
                    municipalityTextField.Text = municipalitiesList[0].Value;
                    selectedNotary = null;
                    ResetNotaryList();
                }
                selectedProvince = province;
            }

            // Municipality is selectable only while a province is set. SetFieldColors reads
            // Enabled, so it must follow this assignment.
            municipalityTextField.Enabled = selectedProvince != null;
            SetFieldColors(municipalityTextField);
            EnableNotaryTextfield();
            // Shows the chosen item's text, which is the prompt itself when the placeholder was
            // chosen.
            provinceTextField.Text = province.Value;

            FieldChanged.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// The placeholder key clears the municipality and notary. A real municipality replaces the
        /// selection and asks for notaries if a date is already set.
        /// </summary>
        public void SetMunicipality(Pair municipality)
        {
            // Quan es fa la selecció d’un element l’element es guarda en una variable. Quan la variable existeix el notari s’habilita.  
            // La variable es manté fins que el municipi torna a ser null
            if (municipality.Key == "-1")
            {
                selectedMunicipality = null;
                selectedNotary = null;
                ResetNotaryList();
            }
            else
            {
                selectedMunicipality = municipality;
                // The notary is cleared even when the same municipality is chosen again, because
                // the notary list may be reloaded.
                selectedNotary = null;

                // Si ja hi havia una data seleccionada, es fa la crida per obtenir els notaris.
                if (selectedDate != null)
                {
                    // Sends the selected province key, municipality key and date to the fragment.
                    GetAppointmentNotaryList(selectedProvince.Key, selectedMunicipality.Key, (DateTime)selectedDate);
                }
            }

            // Called after the selection changes so the notary field is enabled only when both
            // municipality and date are now set.
            EnableNotaryTextfield();
            municipalityTextField.Text = municipality.Value;

            FieldChanged.Invoke(this, EventArgs.Empty);
        }
        public void SetNotary(Pair notary)
        {
            // Stores null for the placeholder key so validation treats the notary as missing, but
            // still shows the placeholder text.
            selectedNotary = notary.Key == "-1" ? null : notary;
            notaryTextField.Text = notary.Value;

            FieldChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Funció per capturar l'esdeveniment de selecció del checkbox.
        /// </summary>
        private void ToggleCheckBox()
        {
            // Flips the checkbox state, then disables the three location fields while checked and
            // clears their lists and prompts.
            isCheckboxChecked = !isCheckboxChecked;

            // Habilita/deshabilita els TextView i la resta d'objectes de la UI depenent del seu estat
            provinceTextField.Enabled = !isCheckboxChecked;
            municipalityTextField.Enabled = !isCheckboxChecked;
            notaryTextField.Enabled = !isCheckboxChecked;

            // Reseteja els TextViews
            provinceTextField.Text = provincesList[0].Value;
            // Resets the municipality and notary lists, dropping any loaded items, whichever way
            // the checkbox moves.
            ResetMunicipalitiesList();
            ResetNotaryList();

            // En cas de estar seleccionat interactuem amb l'object
            if (isCheckboxChecked)
            {
                // When checked, every location selection is cleared and the prompts are shown, so
                // CompletePersonalData later reports no location.
                var customItemProvince = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.MunicipalityTextFieldPlaceholder.Text");
                municipalityTextField.Text = customItemProvince;
                provinceTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProvinceTextFieldPlaceholder.Text"); ;
                notaryTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryTextFieldPlaceholder.Text"); ;
                selectedProvince = null;
                selectedMunicipality = null;
                selectedNotary = null;
            }

            // Assignem els colors als TextViews
            municipalityTextField.Enabled = selectedProvince != null;
            SetFieldColors(provinceTextField);
            SetFieldColors(municipalityTextField);
            SetFieldColors(notaryTextField);

            // Assignem els colors correctes pel checkbox
            notFoundCheckbox.SetBackgroundResource(isCheckboxChecked ? Resource.Drawable.misc_checkbox_checked_background : Resource.Drawable.misc_checkbox_not_checked_background);

            // Habilitem el notari si escau
            EnableNotaryTextfield();

            // Refreshes the spoken description so it reports the new checked state.
            UpdateCheckboxAccessibilityLabel();

            // Raised last, after all fields and selections reflect the new checkbox state.
            FieldChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// En cas de que no hi hagi data i municipi, es deshabilita la selecció del notari.
        /// </summary>
        private void EnableNotaryTextfield()
        {
            // En el cas que tinguem un municipi i una data seleccionats, activem el notari
            if (selectedMunicipality != null && selectedDate != null)
            {
                // Enabling resets the shown text to notariesList[0], the placeholder, so a notary
                // shown earlier is replaced by the prompt.
                notaryTextField.Enabled = true;
                notaryTextField.Text = notariesList[0].Value;
            }
            else
            {
                // Covers a missing municipality or date, including the checked-checkbox state,
                // where the municipality is always null.
                notaryTextField.Enabled = false;
                notaryTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryTextFieldPlaceholder.Text");
            }

            // Assignem els colors al notari
            SetFieldColors(notaryTextField);
        }

        /// <summary>
        /// Funció per assignar els colors dels TextViews.
        /// </summary>
        /// <param name="field"></param>
        private void SetFieldColors(TextView field)
        {
            // Reads field.Enabled, so callers set Enabled before calling this. Enabled fields get
            // the normal background and dark text, and disabled fields get the disabled background
            // and light text.
            field.SetBackgroundResource(field.Enabled ? Resource.Drawable.misc_edit_text_normal_background : Resource.Drawable.misc_textview_disabled_background);
            field.SetTextColor(field.Enabled ? new Color((int)Resources.GetColor(Resource.Color.color_4d4d4d_dark_gray_dark_gray)) : new Color((int)Resources.GetColor(Resource.Color.color_999999_light_gray_dark_gray)));

            // Only the three dropdown fields get the arrow icon, dark when enabled and light when
            // disabled. Other TextViews only get the background and text color.
            if (field == this.provinceTextField)
            {
                provinceTextField.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(provinceTextField.Enabled ? Resource.Drawable.misc_down_arrow_dark_gray : Resource.Drawable.misc_down_arrow_light_gray), null);
            }
            else if (field == this.municipalityTextField)
            {
                municipalityTextField.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(municipalityTextField.Enabled ? Resource.Drawable.misc_down_arrow_dark_gray : Resource.Drawable.misc_down_arrow_light_gray), null);
            }
            else if (field == this.notaryTextField)
            {
                notaryTextField.SetCompoundDrawablesWithIntrinsicBounds(null, null, Resources.GetDrawable(notaryTextField.Enabled ? Resource.Drawable.misc_down_arrow_dark_gray : Resource.Drawable.misc_down_arrow_light_gray), null);
            }
        }

        /// <summary>
        /// Funció per reiniciar tots els camps de la UI i d'estat.
        /// </summary>
        public void ClearTextFieldValues()
        {
            // Clears every selection, the date and the protocol, then resets the lists. The notary
            // is disabled because the date is now null. If the checkbox was checked, toggling it
            // unchecks it and raises FieldChanged.
            municipalityTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.MunicipalityTextFieldPlaceholder.Text");
            provinceTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProvinceTextFieldPlaceholder.Text");
            notaryTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryTextFieldPlaceholder.Text");
            selectedMunicipality = null;
            selectedProvince = null;
            selectedDate = null;
            selectedNotary = null;
            selectedProtocolNumber = null;
            // Setting the text can fire TextChanged, whose handler shows the required error. That
            // is why the error is hidden again below.
            protocolNumberTextfield.Text = "";
            documentDateTextfield.Text = "";

            provinceTextField.Text = provincesList[0].Value;
            municipalityTextField.Enabled = selectedProvince != null;
            SetFieldColors(municipalityTextField);
            ResetMunicipalitiesList();
            ResetNotaryList();
            EnableNotaryTextfield();

            // Runs after the protocol text is cleared, so the form ends without a visible error.
            protocolError.Visibility = ViewStates.Gone;
            protocolNumberTextfield.SetBackgroundResource(Resource.Drawable.misc_edit_text_normal_background);

            if (isCheckboxChecked)
            {
                ToggleCheckBox();
            }
        }

        /// <summary>
        /// Funció per validar els camps de la UI.
        /// </summary>
        /// <returns></returns>
        public bool CheckNotarialViewFields()
        {
            // En el cas de que el nº de protocol o la data no estigui emplenada, es desactiva el botó 'Continua'
            if (string.IsNullOrEmpty(selectedProtocolNumber) || selectedDate == null)
            {
                // Protocol number and date are required in both modes. A protocol of "" or "-"
                // fails here.
                return false;
            }

            // En el cas de que la no disponibilitat estigui seleccionada, retornem true
            if (isCheckboxChecked)
            {
                // With the checkbox checked, location fields are not needed. Otherwise a
                // municipality and a notary must both be selected, and the province isn't checked
                // directly.
                return true;
            }

            //En cas d'estar en disponibilitat la resta de camps han de estar informats
            return selectedMunicipality != null && selectedProtocolNumber != null && selectedNotary != null;
        }

        /// <summary>
        /// Writes into the given object and returns that same instance. A missing date becomes an
        /// empty string. Otherwise day 5 of month 3 becomes "05/03" followed by the four-digit
        /// year. The checkbox maps to "S" when checked and "N" when not.
        /// </summary>
        public PersonalData CompletePersonalData(PersonalData personalData)
        {
            personalData.DataDocNotarial = selectedDate == null ? string.Empty : selectedDate.Value.ToString("dd/MM/yyyy");
            personalData.NumProtocol = this.selectedProtocolNumber;
            personalData.Provincia = this.selectedProvince;
            personalData.Municipi = this.selectedMunicipality;
            personalData.Notari = this.selectedNotary;
            personalData.NotariNoCatalunya = !isCheckboxChecked ? "N" : "S";

            return personalData;
        }

        /// <summary>
        /// Sets the dropdown placeholders, the label texts and the accessibility descriptions from
        /// localized strings.
        /// </summary>
        private void ApplyTranslates()
        {
            municipalityTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.MunicipalityTextFieldPlaceholder.Text");
            provinceTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProvinceTextFieldPlaceholder.Text");
            notaryTextField.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryTextFieldPlaceholder.Text");
            
            descriptionLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotarialDescriptionLabel.Text");
            checkBoxLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.CheckBoxLabel.Text");
            documentData.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.DocumentDataLabel.Text");
            locationNotFoundLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.LocationNotFound.Text");
            municipalityLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.MunicipalityLabel.Text");
            notarialData.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotarialDataLabel.Text");
            notaryLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.NotaryLabel.Text");
            protocolNumber.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProtocolLabel.Text");
            provinceLabel.Text = LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.ProvinceLabel.Text");
            
            protocolNumber.ContentDescription = LocalizationExtension.GetLocalizedString("MakeAppointment.StepDataForm.ProtocolNumber.AccessibilityText");
            documentData.ContentDescription = LocalizationExtension.GetLocalizedString("MakeAppointment.StepDataForm.DocumentDate.AccessibilityText");
            
            // Accessibility text with the checkbox description + the option selected (If it is checked or unchecked)
            UpdateCheckboxAccessibilityLabel();
        }

        /// <summary>
        /// Android passes a 0-based month, so month 0 becomes January. A new date clears the notary
        /// and, if a municipality is set, reloads the notary list for that date.
        /// </summary>
        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            // Month in Calendar class is 0-based, so we need to add 1
            DateTime date = new DateTime(year, month + 1, dayOfMonth);
            // The invariant culture keeps the slashes and digits the same on every device locale.
            this.documentDateTextfield.SetText(date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), TextView.BufferType.Normal);
            selectedDate = date;
            selectedNotary = null;
            // En el cas que tinguem un municipi seleccionat, es fa la crida per obtenir els notaris.
            if (selectedMunicipality != null)
            {
                GetAppointmentNotaryList(selectedProvince.Key, selectedMunicipality.Key, (DateTime)selectedDate);
            }
            // Runs after selectedDate is set, so the notary field can be enabled when a
            // municipality already exists.
            EnableNotaryTextfield();

            FieldChanged.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Joins the checkbox description and its localized checked or unchecked state with a
        /// comma. It runs from ApplyTranslates and after each toggle.
        /// </summary>
        private void UpdateCheckboxAccessibilityLabel()
        {
            string checkboxText = LocalizationExtension.GetLocalizedString("MakeAppointment.StepData.OutOfCatalunyaCheckbox.AccessibilityText");
            string checkboxStatus = isCheckboxChecked
                ? LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.OutOfCatalunyaCheckboxChecked.Text")
                : LocalizationExtension.GetLocalizedString("MakeAppoinment.StepData.OutOfCatalunyaCheckboxNotChecked.Text");

            notFoundCheckbox.ContentDescription = $"{checkboxText}, {checkboxStatus}";
        }
    }
}
