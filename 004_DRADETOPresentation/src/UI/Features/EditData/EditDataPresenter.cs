/*
 * Drives an address-editing form: it loads pick-list data through domain use cases, hands it to
 * the view as key/label pairs, checks typed values against those lists, and sends the address
 * first for normalization and then for saving. Road types, number types and countries load
 * together on creation. Provinces, municipalities and zip codes load on demand from an id the view
 * passes, and each level clears the lists below it. View updates after each lookup are posted to
 * the main thread. ValidateData must succeed before SaveAddress, which reads the normalized
 * address it stored, and CheckAddressChanged clears that state once the form differs from what was
 * validated.
 */
using System.Threading.Tasks;
using Presentation.UI.Base;
using DRADETO.Presentation.Navigation;
using System.Collections.Generic;
using System.Linq;
using DRADETO.Domain.UseCase;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Base;
using Microsoft.Maui.ApplicationModel;
using DRADETO.Domain.Localization;
using System.Text.RegularExpressions;
using ServiceLocator;
using DRADETO.Domain.Services;

namespace DRADETO.Presentation.UI.Features.EditData
{
    /// <summary>
    /// Keeps two kinds of list: the raw domain results from the cascading lookups, and the Pair
    /// lists handed to the view, which are also the lists the validity checks search.
    /// </summary>
    public class EditDataPresenter : BasePresenter<EditDataUI, IEditDataNavigator>
    {
        GetMunicipalityUseCase getMunicipalityUseCase;
        GetProvinceUseCase getProvinceUseCase;
        GetZipCodeUseCase getZipCodeUseCase;
        GetCountriesUseCase getCountriesUseCase;
        GetNumTypesUseCase getNumTypesUseCase;
        GetRoadTypesUseCase getRoadTypesUseCase;
        GetNormalizedAddressUseCase getNormalizedAddressUseCase;
        GetProcessedInfoUseCase getProcessedInfoUseCase;
        /// <summary>
        /// Last raw results of the province, municipality and zip lookups, replaced on each
        /// successful load.
        /// </summary>
        List<Domain.Model.EditData.Province> provinces;
        List<Domain.Model.EditData.Municipality> municipalities;
        List<Domain.Model.EditData.ZipCode> zipCodes;
        /// <summary>
        /// Normalized address from the last successful ValidateData. SaveAddress reads it, and
        /// CheckAddressChanged sets it back to null.
        /// </summary>
        AddressReceived newAddress;
        /// <summary>
        /// Snapshot of the form taken at the start of ValidateData, so CheckAddressChanged can tell
        /// whether the user has edited the form since.
        /// </summary>
        Address currentAddress;
        /// <summary>
        /// Pair lists shown in the spinners. Entries keyed "-1" are placeholders whose label is a
        /// localized hint. Each loader decides whether its list has one.
        /// </summary>
        List<Pair> countries = new();
        List<Pair> roadTypes = new();
        List<Pair> numTypes = new();
        List<Pair> provincesList = new();
        List<Pair> municipalitiesList = new();
        List<Pair> zipCodesList = new();

        /// <summary>
        /// Every use case is resolved once, here. Later calls reuse these instances, so the locator
        /// must already hold them when the presenter is constructed.
        /// </summary>
        public EditDataPresenter()
        {
            getMunicipalityUseCase = Locator.Current.GetService<GetMunicipalityUseCase>();
            getProvinceUseCase = Locator.Current.GetService<GetProvinceUseCase>();
            getZipCodeUseCase = Locator.Current.GetService<GetZipCodeUseCase>();
            getCountriesUseCase = Locator.Current.GetService<GetCountriesUseCase>();
            getNumTypesUseCase = Locator.Current.GetService<GetNumTypesUseCase>();
            getRoadTypesUseCase = Locator.Current.GetService<GetRoadTypesUseCase>();
            getNormalizedAddressUseCase = Locator.Current.GetService<GetNormalizedAddressUseCase>();
            getProcessedInfoUseCase = Locator.Current.GetService<GetProcessedInfoUseCase>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // The loading runs on a thread-pool task, so OnCreate returns without waiting. The
            // loaders post their view updates back to the main thread.
            Task.Run(async () =>
            {
                await GetData().ConfigureAwait(false);
            });
        }

        async Task GetData()
        {
            // Starts the three lookups together and awaits them as a group. Each one reports its
            // own failure in a separate dialog.
            await Task.WhenAll(GetRoadTypes(), GetNumTypes(), GetCountries());
        }

        async Task GetRoadTypes()
        {
            View.ShowLoading();
            TaskGenericResponse<IEnumerable<RoadType>> roadTypesResponse = await getRoadTypesUseCase.Execute();
            View.HideLoading();
            // ShowLoading and HideLoading run on whatever thread performed the await. Only the
            // list handling and the dialog are marshalled to the main thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // An ErrorCode above zero means failure: the response's own title and message are
                // shown, and the list is left as it was.
                if (roadTypesResponse.ErrorCode > 0)
                    View.ShowDialog(roadTypesResponse.TitleMessage,
                        roadTypesResponse.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                {
                    // Appends to the field's existing list instead of building a new one, so on
                    // the first load the placeholder sits at index 0 ahead of the data.
                    roadTypes.Add(new Pair
                    {
                        Key = "-1",
                        Value = LocalizationExtension.GetLocalizedString("EditData.Spinner.RoadType.Hint")
                    });
                    foreach (RoadType roadType in roadTypesResponse.Data.ToList())
                    {
                        // Skips ids already present. If the response holds id "3" twice, only the
                        // first label is kept.
                        if (!roadTypes.Any(x => x.Key == roadType.Id))
                        {
                            roadTypes.Add(new Pair
                            {
                                Key = roadType.Id,
                                Value = roadType.Label
                            });
                        }
                    }
                    View.SetRoadTypes(roadTypes);
                }
            });
        }

        async Task GetCountries()
        {
            View.ShowLoading();
            // Countries arrive as a single Country, so this list gets one entry and no
            // placeholder.
            TaskGenericResponse<Country> countriesResponse = await getCountriesUseCase.Execute();
            View.HideLoading();
            if (countriesResponse.ErrorCode > 0)
                View.ShowDialog(countriesResponse.TitleMessage,
                    countriesResponse.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
            else
            {
                countries.Add(new Pair
                {
                    Key = countriesResponse.Data.Id,
                    Value = countriesResponse.Data.Label
                });
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.SetCountries(countries);
                });
            }
        }

        async Task GetNumTypes()
        {
            View.ShowLoading();
            TaskGenericResponse<IEnumerable<NumType>> numTypesResponse = await getNumTypesUseCase.Execute();
            View.HideLoading();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (numTypesResponse.ErrorCode > 0)
                    View.ShowDialog(numTypesResponse.TitleMessage,
                        numTypesResponse.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                {
                    // Same pattern as the road types: placeholder first, then the data, appended
                    // to the existing list.
                    numTypes.Add(new Pair
                    {
                        Key = "-1",
                        Value = LocalizationExtension.GetLocalizedString("EditData.Spinner.Number.Hint")
                    });
                    foreach (NumType numType in numTypesResponse.Data.ToList())
                    {
                        // De-duplicates by id in the same way as the road types.
                        if (!numTypes.Any(x => x.Key == numType.Id))
                        {
                            numTypes.Add(new Pair
                            {
                                Key = numType.Id,
                                Value = numType.Label
                            });
                        }
                    }
                    View.SetNumTypes(numTypes);
                }
            });
        }

        public async Task GetProvinces(string id)
        {
            View.ShowLoading();
            // Provinces are looked up by the id the view supplies.
            TaskGenericResponse<IEnumerable<Province>> response = await getProvinceUseCase.Execute(id);
            View.HideLoading();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                    View.ShowDialog(response.TitleMessage,
                        response.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                {
                    // Builds a new list on every successful call, so repeated province loads do
                    // not accumulate entries.
                    provincesList = new List<Pair>();
                    provincesList.Add(new Pair
                    {
                        Key = "-1",
                        Value = LocalizationExtension.GetLocalizedString("EditData.Spinner.Province.Hint")
                    });
                    provinces = response.Data.ToList();

                    // When no provinces come back, the list is reset to empty, dropping the
                    // placeholder. The view then receives an empty list.
                    if (provinces.Count() > 0)
                    {
                        foreach (Province province in provinces)
                        {
                            if (!provincesList.Any(x => x.Key == province.Id))
                            {
                                provincesList.Add(new Pair
                                {
                                    Key = province.Id,
                                    Value = province.Label
                                });
                            }
                        }
                    }
                    else
                        provincesList = new List<Pair>();

                    // Sending empty municipality and zip lists clears the lower levels of the
                    // cascade whenever the province list is reloaded.
                    View.SetProvinces(provincesList);
                    View.SetMunicipalities(new List<Pair>());
                    View.SetZipCodes(new List<Pair>());
                }
            });
        }

        public async Task GetMunicipalities(string id)
        {
            View.ShowLoading();
            TaskGenericResponse<IEnumerable<Municipality>> response = await getMunicipalityUseCase.Execute(id);
            View.HideLoading();
            // The list is replaced before the dispatch. Until the main-thread callback runs,
            // IsMunicipyValid searches an empty list.
            municipalitiesList = new List<Pair>();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                    View.ShowDialog(response.TitleMessage,
                        response.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                {
                    municipalities = response.Data.ToList();
                    if (municipalities.Any())
                    {
                        foreach (Municipality municipality in municipalities)
                        {
                            if (!municipalitiesList.Any(x => x.Key == municipality.Id))
                            {
                                municipalitiesList.Add(new Pair
                                {
                                    Key = municipality.Id,
                                    Value = municipality.Label
                                });
                            }
                        }
                    }
                    else
                        municipalitiesList = new List<Pair>();

                    // The placeholder is inserted at index 0 after the loop, so it is present even
                    // with no results. For example, two results give [hint, m1, m2], and none
                    // gives [hint].
                    municipalitiesList.Insert(0, new Pair
                    {
                        Key = "-1",
                        Value = LocalizationExtension.GetLocalizedString("EditData.Spinner.Municipalities.Hint")
                    });
                    View.SetMunicipalities(municipalitiesList);
                    // A reloaded municipality list also clears the zip list.
                    View.SetZipCodes(new List<Pair>());
                }
            });
        }

        public async Task GetZipCodes(string id)
        {
            View.ShowLoading();
            TaskGenericResponse<IEnumerable<ZipCode>> response = await getZipCodeUseCase.Execute(id);
            View.HideLoading();
            // As with municipalities, the list is emptied before the callback fills it.
            zipCodesList = new List<Pair>();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                    View.ShowDialog(response.TitleMessage,
                        response.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                {
                    zipCodesList.Add(new Pair
                    {
                        Key = "-1",
                        Value = LocalizationExtension.GetLocalizedString("EditData.Spinner.Zip.Hint")
                    });

                    zipCodes = response.Data.ToList();
                    // Unlike municipalities, an empty result replaces the list with an empty one,
                    // so the view gets no placeholder either.
                    if (zipCodes.Count > 0)
                    {
                        foreach (ZipCode code in zipCodes)
                        {
                            if (!zipCodesList.Any(x => x.Key == code.Id))
                            {
                                zipCodesList.Add(new Pair
                                {
                                    Key = code.Id,
                                    Value = code.Label
                                });
                            }
                        }
                    }
                    else
                        zipCodesList = new List<Pair>();

                    View.SetZipCodes(zipCodesList);
                }
            });
        }

        /// <summary>
        /// Acts only after a validation has produced a normalized address. If the view's address no
        /// longer equals the snapshot (per Address.Equals), the button text is switched back and
        /// both fields are cleared, so SaveAddress cannot reuse a normalization of older data.
        /// </summary>
        public void CheckAddressChanged()
        {
            if (currentAddress != null
                && !View.GetAddress().Equals(currentAddress) && newAddress != null)
            {
                View.UpdateViewInfo("EditData.ValidateButton.Text", "EditData.SaveData.Text");
                currentAddress = null;
                newAddress = null;
            }
        }

        public void GoBack()
        {
            navigator.GoBack();
        }

        public async Task ValidateData()
        {
            // The snapshot is stored before the checks below, so it is taken even when validation
            // stops early.
            currentAddress = View.GetAddress();
            if (currentAddress.HasMandatoryFields())
            {
                // An empty floor is allowed. A non-empty one must pass CheckFloor, or the warning
                // is shown and nothing is sent.
                if (!string.IsNullOrEmpty(currentAddress.Floor) && !CheckFloor(currentAddress.Floor))
                {
                    View.ShowDialog("EditData.FloorInvalidTitle.Text", "EditData.FloorInvalidDescription.Text", "EditData.FloorInvalidBtnTitle.Text", null, Domain.DomainConstants.DialogType.Warning, false);
                    return;
                }

                View.ShowLoading();
                // Sends the street, number, location and country fields together with the
                // codTviaHomoge, codTnumHomoge, codMunicipiHomoge and codProvinciaHomoge values
                // held by the view.
                TaskGenericResponse<AddressReceived> normalizedAddressResponse = await getNormalizedAddressUseCase.Execute(currentAddress.StreetType,
                    currentAddress.StreetName, currentAddress.NumerationType, currentAddress.Number, currentAddress.Province, currentAddress.Municipality,
                    currentAddress.ZipCode, currentAddress.codTviaHomoge, currentAddress.codTnumHomoge, currentAddress.codMunicipiHomoge, currentAddress.codProvinciaHomoge, currentAddress.Country);
                View.HideLoading();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (normalizedAddressResponse.ErrorCode > 0)
                        View.ShowDialog(normalizedAddressResponse.TitleMessage,
                            normalizedAddressResponse.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                    else
                    {
                        // newAddress is set only on success, so a failed validation leaves
                        // SaveAddress with no normalized address to read.
                        newAddress = normalizedAddressResponse.Data;
                        View.CheckAddress(normalizedAddressResponse.Data);
                    }
                });
            }
            else
                View.ShowDialog("EditData.FieldsNotFilledDialogTitle.Text", "EditData.FillMandatoryFields.Text", "EditData.DialogActionBtn.Text", null, Domain.DomainConstants.DialogType.Warning, false);
        }

        /// <summary>
        /// saveNewAddress selects the record to save. True builds it from the normalized address
        /// plus the view's current address. False keeps the view's address and takes only
        /// CodPaisHomoge from the normalized one. Both paths read newAddress.
        /// </summary>
        public async Task SaveAddress(bool saveNewAddress)
        {
            TaskGenericResponse<DRADETO.Domain.Model.EditData.ProcessedInformation> processedInformationResponse = new TaskGenericResponse<ProcessedInformation>();
            View.ShowLoading();
            // Records the save tap with the analytics service before the request is sent.
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("SaveAddress");
            Address address = View.GetAddress();
            // The notification address id from the view goes into either form of
            // AddressNormalized.
            string notificationAddressId = View.GetNotificationAddressId();
            AddressNormalized addressNormalized = saveNewAddress ? new AddressNormalized(newAddress, address, notificationAddressId) : new AddressNormalized(address, newAddress.CodPaisHomoge, notificationAddressId);
            processedInformationResponse = await getProcessedInfoUseCase.Execute(addressNormalized);
            View.HideLoading();
            // On success, the processed information is passed to the navigator for the
            // confirmation screen.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (processedInformationResponse.ErrorCode > 0)
                    View.ShowDialog(processedInformationResponse.TitleMessage,
                        processedInformationResponse.Message, "Dialog.OkButton.Text", null, Domain.DomainConstants.DialogType.Error, false);
                else
                    navigator.GoToConfirmation(processedInformationResponse.Data);
            });
        }

        public void FloorInfoClicked()
        {
            View.ShowDialog("EditData.FloorInfoTitle.Text", "EditData.FloorInfoDescription.Text", "EditData.DialogActionBtn.Text", null, Domain.DomainConstants.DialogType.Info, false);
        }

        public void CountryInfoClicked()
        {
            View.ShowDialog("EditData.CountryInfoTitle.Text", "EditData.CountryInfoDescription.Text", "EditData.DialogActionBtn.Text", null, Domain.DomainConstants.DialogType.Info, true);
        }

        /// <summary>
        /// Each Is...Valid check tests a typed value against a loaded pick list, so it returns
        /// false until that list has been filled.
        /// </summary>
        public bool IsStreetTypeValid(string newValue)
        {
            return FindValueInList(roadTypes, newValue);
        }

        /// <summary>
        /// Searches the number-type list filled by GetNumTypes.
        /// </summary>
        public bool IsRoadTypeValid(string newValue)
        {
            return FindValueInList(numTypes, newValue);
        }

        public bool IsProvinceValid(string newValue)
        {
            return FindValueInList(provincesList, newValue);
        }

        public bool IsMunicipyValid(string newValue)
        {
            return FindValueInList(municipalitiesList, newValue);
        }

        public bool IsZipCodeValid(string newValue)
        {
            return FindValueInList(zipCodesList, newValue);
        }

        /// <summary>
        /// Applies the same floor rule as ValidateData, but only shows the warning and returns
        /// nothing to the caller.
        /// </summary>
        public void CheckIfFloorIsValid(string floor)
        {
            if (!string.IsNullOrEmpty(floor) && !CheckFloor(floor))
            {
                View.ShowDialog("EditData.FloorInvalidTitle.Text", "EditData.FloorInvalidDescription.Text", "EditData.FloorInvalidBtnTitle.Text", null, Domain.DomainConstants.DialogType.Warning, false);
            }
        }

        public bool CheckFloor(string floor)
        {
            // Accepts a sign plus one digit 1-9 ("+3", "-2"), one or two digits ("7", "05", "12"),
            // or exactly one of the listed upper-case codes. "+0", "123" and "al" are rejected.
            return Regex.IsMatch(floor, @"^\+[1-9]{1}$|^\-[1-9]{1}$|^[0-9]{1}$|^[0-9]{2}$|^(AL|AC|EN|PR|BX|AT|SA)$");
        }

        /// <summary>
        /// Matches on Pair.Value, the displayed label, using case-sensitive ordinal string
        /// equality, not on the key. A null list yields false.
        /// </summary>
        bool FindValueInList(List<Pair> list, string value)
        {
            bool isValid = false;
            if (list != null)
            {
                foreach (Pair pair in list)
                {
                    if (pair.Value == value)
                    {
                        isValid = true;
                        break;
                    }
                }
            }
            return isValid;
        }

        public void OpenWebView(string url)
        {
            navigator.OpenWebView(url);
        }
    }
}
