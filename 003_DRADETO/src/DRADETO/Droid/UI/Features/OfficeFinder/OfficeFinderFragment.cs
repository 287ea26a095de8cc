/*
 * Shows offices either as pins on a Google map or as a list, with a tab strip switching between
 * the two, while an OfficeFinderPresenter does the searching and pushes results back through
 * SetOfficeData, UpdateCameraPosition and SetLocation. Map searches go to UpdateMapAsync, list
 * searches to FilterOffices. The fragment runs in one of two modes fixed at NewInstance: in
 * Process.Office a chosen office goes to presenter.OptionSelected, while in Process.Appointment it
 * raises OnOfficeSelected, and the back buttons raise OnReturnButtonPressed. In Appointment mode,
 * AssingViews and ApplyTranslates read appointmentInfo, so SetAppointmentTypesSelected has to be
 * called before the views are set up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views.InputMethods;
using AndroidX.Core.Text;
using Google.Android.Material.Tabs;
using Droid.UI;
using DRADETO.Domain;
using DRADETO.Domain.Model.Maps;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Localization;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Droid.UI.Features.OfficeFinder
{
    /// <summary>
    /// As IOnMapReadyCallback it receives the map from GetMapAsync, and SetDataOnMap registers it
    /// as the map's info-window adapter and click listener.
    /// </summary>
    public class OfficeFinderFragment : DRADETOBaseFragment<OfficeFinderPresenter>, OfficeFinderUI, IOnMapReadyCallback, GoogleMap.IInfoWindowAdapter, GoogleMap.IOnInfoWindowClickListener
    {
        private TextView title;
        private TextView searchOffficeTitle;
        private TextView centralOfficeTitle;
        private TextView territorialOfficeTitle;
        private TextView channelText;
        private TextView typeText;

        private TextView noResultsTitle;
        private TextView noResultsDescription;
        private TextView noResultsTitleMap;
        private TextView noResultsDescriptionMap;

        private EditText editSearch;
        private EditText editSearchList;

        private LinearLayout mapLayout;
        private LinearLayout listLayout;
        private LinearLayout appointmentLayout;
        private LinearLayout mapsButtonsLayout;
        private LinearLayout listButtonsLayout;

        private LinearLayout noResultsFoundLayout;
        private LinearLayout noResultsFoundMapLayout;
        private ScrollView listResultsContainer;

        private RecyclerView centralOfficesRecycler;
        private RecyclerView territorialOfficesRecycler;
        private OfficeFinderAdapter centralAdapter;


        private ImageView searchBtn;
        private ImageView searchListBtn;
        private ImageView gpsBtn;
        private ImageView infoBtn;

        private GoogleMap map;
        private MainPresenter mainPresenter;
        private Button mapBackBtn;
        private Button listBackBtn;
        private Button backToList;
        private Button backToMap;
        private TabLayout tabLayout;
        /// <summary>
        /// Current tab, Map or List; it decides which view SetOfficeData fills and which layouts
        /// UIChange shows.
        /// </summary>
        private Options options;
        /// <summary>
        /// Office or Appointment, set only by NewInstance; it picks which back buttons, info button
        /// and appointment panel are shown, and where a selected office is sent.
        /// </summary>
        private Process process;

        /// <summary>
        /// Last office list passed to SetOfficeData; marker titles are matched against its names,
        /// and list clicks index into the list captured when the adapter was built.
        /// </summary>
        private List<OfficeData> data = new List<OfficeData>();
        /// <summary>
        /// Camera target for the first view at zoom 7, replaced by SetLocation; GetCurrentLat and
        /// GetCurrentLng read it.
        /// </summary>
        private LatLng currentPosition = new LatLng(41.35355, 2.144098);

        //GPS location
        private bool gpsEnable;

        /// <summary>
        /// Show and Hide cast this to BasicActivity to reach its SupportFragmentManager.
        /// </summary>
        private Context context;

        private AppointmentProcedure appointmentInfo;
        private string procedureType;

        private SupportMapFragment mapFragment;

        /// <summary>
        /// Markers from the latest SetDataOnMap; each call starts a new list.
        /// </summary>
        private List<Marker> markerList = new List<Marker>();

        private readonly string[] _requestLocationPermissions = new string[] { "android.permission.ACCESS_FINE_LOCATION" };

        public event EventHandler OnReturnButtonPressed;
        public event EventHandler<OfficeData> OnOfficeSelected;

        /// <summary>
        /// Every argument is optional, and process defaults to Office; a null context only matters
        /// once Show or Hide is called.
        /// </summary>
        internal static OfficeFinderFragment NewInstance(MainPresenter mainPresenter = null, Context context = null, Process process = Process.Office)
        {
            var dialog = new OfficeFinderFragment { mainPresenter = mainPresenter, context = context, process = process };
            return dialog;
        }

        #region Base UI

        /// <summary>
        /// Passes whatever procedure type SetProcedureType has stored so far; later calls to
        /// SetProcedureType forward new values directly.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
            presenter.MainPresenter = mainPresenter;
            presenter.SetProcedureType(procedureType);
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.office_finder_fragment_layout;
        }

        /// <summary>
        /// The screen always starts on the Map option, whatever tab was used before.
        /// </summary>
        protected override void AssingViews(View view)
        {
            options = Options.Map;
            title = view.FindViewById<TextView>(Resource.Id.office_finder_title);
            searchOffficeTitle = view.FindViewById<TextView>(Resource.Id.search_office_title);
            centralOfficeTitle = view.FindViewById<TextView>(Resource.Id.central_offices_title);
            territorialOfficeTitle = view.FindViewById<TextView>(Resource.Id.territorial_offices_title);

            editSearch = view.FindViewById<EditText>(Resource.Id.edit_search);
            editSearchList = view.FindViewById<EditText>(Resource.Id.edit_search_list);

            mapLayout = view.FindViewById<LinearLayout>(Resource.Id.map_layout);
            listLayout = view.FindViewById<LinearLayout>(Resource.Id.list_layout);


            centralOfficesRecycler = view.FindViewById<RecyclerView>(Resource.Id.central_offices_recycler);
            territorialOfficesRecycler = view.FindViewById<RecyclerView>(Resource.Id.territorial_offices_recycler);

            searchBtn = view.FindViewById<ImageView>(Resource.Id.search_btn);
            searchListBtn = view.FindViewById<ImageView>(Resource.Id.search_list_btn);
            gpsBtn = view.FindViewById<ImageView>(Resource.Id.gps_btn);

            appointmentLayout = view.FindViewById<LinearLayout>(Resource.Id.appointment_data_layout);

            mapsButtonsLayout = view.FindViewById<LinearLayout>(Resource.Id.maps_buttons_layout);
            listButtonsLayout = view.FindViewById<LinearLayout>(Resource.Id.list_buttons_layout);

            channelText = view.FindViewById<TextView>(Resource.Id.channel_text);
            typeText = view.FindViewById<TextView>(Resource.Id.type_text);

            infoBtn = view.FindViewById<ImageView>(Resource.Id.info_btn);

            mapBackBtn = view.FindViewById<Button>(Resource.Id.back_map_btn);
            listBackBtn = view.FindViewById<Button>(Resource.Id.back_list_btn);

            noResultsTitle = view.FindViewById<TextView>(Resource.Id.no_results_title);
            noResultsDescription = view.FindViewById<TextView>(Resource.Id.no_results_description);
            noResultsTitleMap = view.FindViewById<TextView>(Resource.Id.no_results_title_map);
            noResultsDescriptionMap = view.FindViewById<TextView>(Resource.Id.no_results_description_map);
            backToList = view.FindViewById<Button>(Resource.Id.back_to_list);
            backToMap = view.FindViewById<Button>(Resource.Id.back_to_map);
            listResultsContainer = view.FindViewById<ScrollView>(Resource.Id.list_results_container);

            noResultsFoundLayout = view.FindViewById<LinearLayout>(Resource.Id.no_results_list_container);
            noResultsFoundMapLayout = view.FindViewById<LinearLayout>(Resource.Id.no_results_map_container);

            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

            // Both no-results panels start hidden; the title is shown only in Office mode and is
            // marked as an accessibility heading that takes focus by default.
            noResultsFoundLayout.Visibility = ViewStates.Gone;
            noResultsFoundMapLayout.Visibility = ViewStates.Gone;
            title.Visibility = process == Process.Office ? ViewStates.Visible : ViewStates.Gone;
            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;
            title.FocusedByDefault = true;
            title.SendAccessibilityEvent(global::Android.Views.Accessibility.EventTypes.ViewFocused);

            // The map loads asynchronously, so map stays null until OnMapReady, and SetDataOnMap
            // adds no markers before then.
            mapFragment = (SupportMapFragment)ChildFragmentManager.FindFragmentById(Resource.Id.maps);
            mapFragment.GetMapAsync(this);

            // Runs once here so the layouts match the starting Map option and the mode before any
            // tab is touched.
            UIChange();

            centralOfficesRecycler.SetLayoutManager(new LinearLayoutManager(this.Context));
            territorialOfficesRecycler.SetLayoutManager(new LinearLayoutManager(this.Context));

            // Position 0 is the map and 1 is the list; each switch re-runs UIChange, which clears
            // both search fields and resets the filter.
            tabLayout.TabSelected += (o, e) =>
            {
                switch (e.Tab.Position)
                {
                    case 0:
                        options = Options.Map;
                        UIChange();
                        break;
                    case 1:
                        options = Options.List;
                        UIChange();
                        break;
                }
            };

            // Hides the keyboard first so the map is not covered while it moves to the search
            // result.
            searchBtn.Click += async (o, e) =>
            {
                HideKeyboard();
                await presenter.UpdateMapAsync(editSearch.Text);
            };

            editSearch.EditorAction += (sender, e) =>
            {
                // Only the Search IME action is handled; for any other action Handled is set false
                // so the editor keeps its default behaviour.
                if (e.ActionId == ImeAction.Search)
                {
                    HideKeyboard();
                    presenter.UpdateMapAsync(editSearch.Text);
                }
                else
                {
                    e.Handled = false;
                }
            };

            editSearchList.EditorAction += (sender, e) =>
            {
                // Same pattern as the map editor, but the text filters the list through
                // FilterOffices instead of searching the map.
                if (e.ActionId == ImeAction.Search)
                {
                    HideKeyboard();
                    presenter.FilterOffices(editSearchList.Text);
                }
                else
                {
                    e.Handled = false;
                }
            };

            searchListBtn.Click += (o, e) =>
            {
                presenter.FilterOffices(editSearchList.Text);
            };

            // Each tap toggles location: it asks for permission, then either fetches a position or
            // turns GPS off.
            gpsBtn.Click += (o, e) =>
            {
                CheckLocationPermission().ConfigureAwait(false);
            };

            // Leaves the list no-results state by clearing the list search box when in List mode
            // and resetting the filter to an empty string.
            backToList.Click += (o, e) =>
            {
                if (options == Options.List)
                    editSearchList.Text = "";
                presenter.FilterOffices("");
            };

            backToMap.Click += (o, e) =>
            {
                // Brings back the map back button that UpdateCameraPosition hides while the
                // no-results panel is up in Appointment mode.
                if (process == Process.Appointment)
                    mapBackBtn.Visibility = ViewStates.Visible;
                if (options == Options.List)
                    editSearchList.Text = "";
                presenter.FilterOffices("");
            };

            // The back and info buttons are wired only in Appointment mode; in Office mode their
            // click handlers are never attached.
            if (process == Process.Appointment)
            {
                mapBackBtn.Click += (e, o) =>
                {
                    OnReturnButtonPressed?.Invoke(this, null);
                };
                listBackBtn.Click += (e, o) =>
                {
                    OnReturnButtonPressed?.Invoke(this, null);
                };

                // The info button is offered only when the appointment has a single channel; with
                // more than one channel it stays hidden.
                if (appointmentInfo.HasMoreThanOneChannel)
                {
                    infoBtn.Visibility = ViewStates.Gone;
                }
                else
                {
                    infoBtn.Visibility = ViewStates.Visible;
                    infoBtn.Click += (e, o) =>
                    {
                        ShowInfoDialog("MakeAppointment.Offices.ViaOffice.Text", "MakeAppointment.Offices.Info.Text");
                    };
                }
            }
        }

        /// <summary>
        /// The central office title is set to an empty string, while the territorial one gets its
        /// localized text.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "SearchOffice.Title.Text".GetLocalizedString();
            searchOffficeTitle.Text = "SearchOffice.SearchTitle.Text".GetLocalizedString();
            tabLayout.GetTabAt(0).SetText("SearchOffice.MapOption.Text".GetLocalizedString());
            tabLayout.GetTabAt(1).SetText("SearchOffice.ListOption.Text".GetLocalizedString());
            editSearch.Hint = "SearchOffice.EditTextHint.Text".GetLocalizedString();
            editSearchList.Hint = "SearchOffice.EditTextHint.Text".GetLocalizedString();
            centralOfficeTitle.Text = "";
            territorialOfficeTitle.Text = "SearchOffice.TerritorialOffice.Text".GetLocalizedString();

            noResultsTitle.Text = "SearchOffice.NotFoundTitle.Text".GetLocalizedString();
            noResultsDescription.Text = "SearchOffice.NotFoundDescription.Text".GetLocalizedString();
            backToList.Text = "SearchOffice.NotFoundBtn.Text".GetLocalizedString();

            noResultsTitleMap.Text = "SearchOffice.NotFoundTitleMap.Text".GetLocalizedString();
            noResultsDescriptionMap.Text = "SearchOffice.NotFoundDescriptionMap.Text".GetLocalizedString();
            backToMap.Text = "SearchOffice.NotFoundMapBtn.Text".GetLocalizedString();

            searchBtn.ContentDescription = "SearchOffice.SearchButton.AccesibilityText".GetLocalizedString();
            searchListBtn.ContentDescription = "SearchOffice.SearchButton.AccesibilityText".GetLocalizedString();
            gpsBtn.ContentDescription = "SearchOffice.LocationButton.AccesibilityText".GetLocalizedString();

            if (process == Process.Appointment)
            {
                // Both back buttons share one text and one accessibility description, made of the
                // step title followed by the back-button phrase.
                mapBackBtn.Text = listBackBtn.Text = "MakeAppointment.ButtonBack.Text".GetLocalizedString();
                mapBackBtn.ContentDescription = listBackBtn.ContentDescription = "MakeAppointmentStepTwoView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();

                // Fills the channel and procedure texts from appointmentInfo, so appointmentInfo
                // must be set before translations run in Appointment mode.
                SetUpAppointmentInfo();
            }
        }

        /// <summary>
        /// The IsAdded check stops the fragment from being added twice. CommitAllowingStateLoss
        /// lets the transaction commit even after the activity has saved its state, at the cost of
        /// the change possibly being lost on restore.
        /// </summary>
        public void Show()
        {
            if (IsAdded)
                return;

            var fragmentTransaction = ((BasicActivity)context).SupportFragmentManager.BeginTransaction();

            fragmentTransaction.Add(Resource.Id.fragment_container, this);

            fragmentTransaction.CommitAllowingStateLoss();
        }

        public void Hide()
        {
            var fragmentTransaction = ((BasicActivity)context).SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Remove(this);

            fragmentTransaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Sets visibility from options and process. For example, Appointment with List shows
        /// listLayout, appointmentLayout and listButtonsLayout and hides mapLayout and
        /// mapsButtonsLayout. It then clears both search fields.
        /// </summary>
        private void UIChange()
        {
            listLayout.Visibility = options == Options.List ? ViewStates.Visible : ViewStates.Gone;
            mapLayout.Visibility = options == Options.Map ? ViewStates.Visible : ViewStates.Gone;
            appointmentLayout.Visibility = process == Process.Appointment ? ViewStates.Visible : ViewStates.Gone;
            mapsButtonsLayout.Visibility = process == Process.Appointment && options == Options.Map ? ViewStates.Visible : ViewStates.Gone;
            listButtonsLayout.Visibility = process == Process.Appointment && options == Options.List ? ViewStates.Visible : ViewStates.Gone;
            editSearchList.Text = "";
            editSearch.Text = "";
            // The empty filter is requested only once the presenter has a view, so calls made
            // before the presenter is wired skip the reload.
            if (presenter.View != null)
                presenter.FilterOffices("");
        }
        #endregion

        #region Google Maps
        /// <summary>
        /// Stores the map for later marker and camera work and animates to currentPosition at zoom
        /// 7, which until SetLocation is the field's starting coordinate.
        /// </summary>
        public void OnMapReady(GoogleMap map)
        {
            this.map = map;
            map.MapType = GoogleMap.MapTypeNormal;

            map.UiSettings.ZoomControlsEnabled = true;
            map.UiSettings.CompassEnabled = true;

            var cameraPosition = new CameraPosition.Builder().Target(currentPosition).Zoom(7).Build();
            map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
        }

        /// <summary>
        /// With both coordinates present, the camera animates there, by default at zoom 15, and
        /// restores the map if the no-results panel was showing. If either coordinate is null, the
        /// map is swapped for the no-results panel, and in Appointment mode the map back button is
        /// hidden as well.
        /// </summary>
        public void UpdateCameraPosition(double? latitude, double? longitude, int zoom = 15)
        {
            if (latitude.HasValue && longitude.HasValue)
            {
                var zoomLocation = new LatLng(latitude.Value, longitude.Value);

                var cameraPosition = new CameraPosition.Builder().Target(zoomLocation).Zoom(zoom).Build();
                map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
                if (noResultsFoundMapLayout.Visibility == ViewStates.Visible)
                {
                    noResultsFoundMapLayout.Visibility = ViewStates.Gone;
                    mapFragment.View.Visibility = ViewStates.Visible;

                    if (process == Process.Appointment)
                        mapBackBtn.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                noResultsFoundMapLayout.Visibility = ViewStates.Visible;
                mapFragment.View.Visibility = ViewStates.Gone;
                if (process == Process.Appointment)
                    mapBackBtn.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Returning null leaves the default contents; the map asks for this only when
        /// GetInfoWindow returns null.
        /// </summary>
        public View GetInfoContents(Marker marker)
        {
            return null;
        }

        /// <summary>
        /// Builds the whole info window: the office is found by comparing the marker title with
        /// office names, taking the first match if names repeat, and offices of type "R" get a
        /// different background.
        /// </summary>
        public View GetInfoWindow(Marker marker)
        {
            var rowView = LayoutInflater.Inflate(Resource.Layout.office_finder_map_info_window_layout, null);

            var office = data.FirstOrDefault(x => marker.Title.Equals(x.Name));
            
            if (office != null && office.OfficeType == "R")
                rowView.SetBackgroundColor(Color.ParseColor("#106BCD"));
                

            var infoTitle = rowView.FindViewById<TextView>(Resource.Id.officeName);
            infoTitle.Text = marker.Title;

            return rowView;
        }

        public void OnInfoWindowClick(Marker marker)
        {
            // If no office has the marker's title, null is passed on to OfficeSelected.
            var officeData = data.FirstOrDefault(x => marker.Title.Equals(x.Name));
            OfficeSelected(officeData);

        }

        /// <summary>
        /// In Office mode the presenter handles the choice; in Appointment mode it is handed to
        /// whoever subscribed to OnOfficeSelected.
        /// </summary>
        private void OfficeSelected(OfficeData officeData)
        {
            if (process == Process.Office)
            {
                presenter.OptionSelected(officeData);
            }
            else
            {
                OnOfficeSelected?.Invoke(this, officeData);
            }
        }

        /// <summary>
        /// Selects the tab that matches options before filling the map or the list, so the tab
        /// strip and the visible view stay in step.
        /// </summary>
        public void SetOfficeData(List<OfficeData> data)
        {
            this.data = data;

            if (options == Options.Map)
            {
                tabLayout.GetTabAt(0).Select();
                SetDataOnMap();
            }
            else
            {
                tabLayout.GetTabAt(1).Select();
                SetDataOnList();
            }
        }

        private void SetDataOnList()
        {
            // A non-null empty list swaps the results for the no-results panel and hides the list
            // buttons.
            if (data != null && data.Count == 0)
            {
                listResultsContainer.Visibility = ViewStates.Gone;
                noResultsFoundLayout.Visibility = ViewStates.Visible;
                listButtonsLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                listResultsContainer.Visibility = ViewStates.Visible;
                noResultsFoundLayout.Visibility = ViewStates.Gone;
                // The list buttons come back only in Appointment mode on the List option, the same
                // rule UIChange uses.
                listButtonsLayout.Visibility = process == Process.Appointment && options == Options.List ? ViewStates.Visible : ViewStates.Gone;


                // A new adapter is built on every call, and its click handler indexes into the
                // list passed in this call, so index 2 selects data[2].
                centralAdapter = new OfficeFinderAdapter(data);
                centralAdapter.OptionClicked += (o, index) =>
                {
                    OfficeSelected(data[index]);
                };
                centralOfficesRecycler.SetAdapter(centralAdapter);
            }
        }

        /// <summary>
        /// The map view is made visible again before any pins are drawn, undoing a no-results state
        /// left by UpdateCameraPosition.
        /// </summary>
        private void SetDataOnMap()
        {
            noResultsFoundMapLayout.Visibility = ViewStates.Gone;
            mapFragment.View.Visibility = ViewStates.Visible;

            if (map != null)
            {
                try
                {
                    // Clears all existing markers so every call redraws exactly the current data.
                    map.Clear();
                    markerList = new List<Marker>();

                    foreach (var office in data)
                    {
                        // Offices lacking either coordinate get no pin, but they stay in data, so
                        // the list can still show them.
                        if (office.Latitude != null && office.Longitude != null)
                        {
                            var pos = new LatLng(Convert.ToDouble(office.Latitude), Convert.ToDouble(office.Longitude));

                            // Type "R" offices use the territorial pin with z-index 1, so they
                            // draw above central pins, which have z-index 0.
                            int pin = office.OfficeType == "R" ? Resource.Drawable.territorial_office_pin : Resource.Drawable.central_office_pin;
                            Bitmap markerImage = BitmapFactory.DecodeResource(Resources, pin);

                            var officePos = new MarkerOptions().SetPosition(pos)
                                                               .SetTitle(office.Name)
                                                               .SetIcon(BitmapDescriptorFactory.FromBitmap(markerImage));

                            officePos.InvokeZIndex(office.OfficeType == "R" ? 1 : 0);
                            var marker = map.AddMarker(officePos);

                            // Routes every marker's info window through GetInfoWindow and every
                            // tap on one through OnInfoWindowClick.
                            map.SetInfoWindowAdapter(this);
                            map.SetOnInfoWindowClickListener(this);

                            markerList.Add(marker);
                        }
                    }
                }
                catch (Exception)
                {
                }

            }
        }


        #endregion

        #region Location
        /// <summary>
        /// Returns the starting coordinate until SetLocation has replaced currentPosition.
        /// </summary>
        public double GetCurrentLat()
        {
            return currentPosition.Latitude;
        }

        public double GetCurrentLng()
        {
            return currentPosition.Longitude;
        }

        /// <summary>
        /// Waits for the permission dialog. If permission is granted and GPS is off, it asks the
        /// presenter for a location; if granted and on, it turns GPS off. If refused, it shows an
        /// error dialog with the location-permission text.
        /// </summary>
        public async Task CheckLocationPermission()
        {
            var result = await PermissionHelperDialogFragment.NewInstance(_requestLocationPermissions).ShowRequestPermissionsAsync(Activity, Activity.SupportFragmentManager, "PERMISSION_DIALOG");

            if (result)
            {
                if (!gpsEnable)
                {
                    presenter.GetLocation();
                }
                else
                {
                    DisableGPS();
                }
            }
            else
            {
                ShowDialog("PermissionDialog.Title".GetLocalizedString(), "PermissionDialog.Location.Description".GetLocalizedString(), "PermissionDialog.Button.Text".GetLocalizedString(), null, DialogType.Error);
            }
        }

        /// <summary>
        /// Marks GPS as on, switches the button to its active image, shows the map's own location
        /// layer and animates to the new position at zoom 15.
        /// </summary>
        public void SetLocation(double latitude, double longitude)
        {
            gpsEnable = true;
            gpsBtn.SetImageResource(Resource.Drawable.gps_active_btn);
            currentPosition = new LatLng(latitude, longitude);
            map.MyLocationEnabled = true;
            var cameraPosition = new CameraPosition.Builder().Target(currentPosition).Zoom(15).Build();
            map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
        }

        /// <summary>
        /// Reverses SetLocation's flag, icon and location layer, but leaves currentPosition and the
        /// camera where they were.
        /// </summary>
        private void DisableGPS()
        {
            gpsEnable = false;
            gpsBtn.SetImageResource(Resource.Drawable.gps_btn);
            map.MyLocationEnabled = false;
        }
        #endregion

        #region AppointmentData

        /// <summary>
        /// Stored for AssingViews, which reads its channel count, and for SetUpAppointmentInfo,
        /// which reads its descriptions.
        /// </summary>
        public void SetAppointmentTypesSelected(AppointmentProcedure appointment)
        {
            appointmentInfo = appointment;
        }

        /// <summary>
        /// Both texts are parsed as HTML in legacy mode. When the selected language equals
        /// Language.LanguageCA, Description is shown in bold. Otherwise ESDescription is shown,
        /// falling back to Description when ESDescription is null.
        /// </summary>
        private void SetUpAppointmentInfo()
        {
            channelText.TextFormatted = HtmlCompat.FromHtml("MakeAppointment.Offices.Via.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeLegacy);
            if (Language.LanguageCA == LocalizationExtension.GetSelectedLang())
            {
                typeText.TextFormatted = HtmlCompat.FromHtml("MakeAppointment.Offices.Procedure.Text".GetLocalizedString() + "<b>" + appointmentInfo.Description + "</b>", HtmlCompat.FromHtmlModeLegacy);
            }
            else
            {
                typeText.TextFormatted = HtmlCompat.FromHtml("MakeAppointment.Offices.Procedure.Text".GetLocalizedString() + "<b>" + (appointmentInfo.ESDescription == null ? appointmentInfo.Description : appointmentInfo.ESDescription) + "</b>", HtmlCompat.FromHtmlModeLegacy);
            }
        }
        #endregion

        #region Interface
        public IEnumerable<OfficeData> GetOffices()
        {
            return presenter.GetAllOffices();
        }

        /// <summary>
        /// The title key is passed to the dialog as given, while the content key is localized here.
        /// Both of the layout's buttons are hidden, and the dialog uses the error dialog type.
        /// </summary>
        public void ShowInfoDialog(string titleText, string contentText)
        {
            var infoDialog = new BaseErrorDialog(DialogType.Error, titleText, null, false, false);

            var view = LayoutInflater.Inflate(Resource.Layout.info_alert_dialog_layout, null);
            var textView = view.FindViewById<TextView>(Resource.Id.message);
            var btnNegative = view.FindViewById<Button>(Resource.Id.btn_negative);
            var btnPositive = view.FindViewById<Button>(Resource.Id.btn_positive);
            btnNegative.Visibility = ViewStates.Gone;
            btnPositive.Visibility = ViewStates.Gone;
            textView.Text = contentText.GetLocalizedString();
            infoDialog.SetContent(view);

            // Uses the fragment's own Context rather than the context field, cast to BasicActivity
            // for its fragment manager.
            var fragmentTransaction = ((BasicActivity)this.Context).SupportFragmentManager.BeginTransaction();
            infoDialog.Show(fragmentTransaction, "dialog_error");
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {

            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        public Process GetProcess()
        {
            return process;
        }

        public string GetName()
        {
            return DRADETO.Droid.Utils.Extensions.GetName(this);
        }

        #endregion

        /// <summary>
        /// Always stores the type. If the presenter already has a view, it also forwards the type
        /// and reloads offices; otherwise AssingPresenterView passes the stored value later.
        /// </summary>
        internal void SetProcedureType(string procedureType)
        {
            this.procedureType = procedureType;

            if (presenter.View != null)
            {
                presenter.SetProcedureType(procedureType);
                presenter?.GetOffices();
            }
        }
    }
}
