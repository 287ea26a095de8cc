/*
 * Shows the filed returns of one tax, grouped by year, and lets the user pick the year. The
 * fragment gets the full TaxFiled list at creation and hands it to the presenter in AssingViews.
 * The presenter drives the screen through the TaxesFiledHeaderListUI methods: SetYears fills the
 * year picker, EnableMoreTaxesButton sets the footer flag and SetTaxFiledHeaders builds a new
 * adapter. Picking a year in the options dialog, or tapping the footer, asks the presenter to
 * process the selected TaxFiled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;

using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Taxes;

namespace DRADETO.Droid.UI.Features.TaxesFiledHeader
{
    using Android.Runtime;
    using Android.Views.InputMethods;
    using AndroidX.RecyclerView.Widget;
    using global::Android.Views;
    using global::Android.Widget;
    using global::Droid.UI;
    using Newtonsoft.Json;
    using Presentation.UI.Features.TaxesFiledHeaderList;

    public class TaxesFiledHeaderListFragment : DRADETOBaseFragment<TaxesFiledHeaderListPresenter>, TaxesFiledHeaderListUI
    {
        private ImageButton buttonBack;
        private TextView headerTitle;
        private TextView titleText;
        private TextView exerciseTitleText;
        private TextView yearText;
        private RecyclerView taxesHeaderRecycler;
        private TaxesFiledHeaderAdapter adapter;
        /// <summary>
        /// Set only through NewInstance; several members read data[0].Description, so the list must
        /// hold at least one entry.
        /// </summary>
        private List<TaxFiled> data;
        private List<TaxFiledHeader> dataHeaders;
        private List<TaxFiled> years;
        private List<Pair> yearsDialog;
        private TaxFiled selectedYear;
        private bool moreInfoEnabled;
        /// <summary>
        /// Holds the header count from the previous SetTaxFiledHeaders call, or 0 after a year is
        /// picked; it is the scroll target when the list is rebuilt.
        /// </summary>
        private int recyclerPosition;

        public static TaxesFiledHeaderListFragment NewInstance(List<TaxFiled> data)
        {
            return new TaxesFiledHeaderListFragment{data= data};
        }

        #region IBaseUI implementation

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        #endregion

        #region TaxesFiledHeaderListUI implementation
        
        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_taxesfiledheader;
        }
        
        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            headerTitle = view.FindViewById<TextView>(Resource.Id.textHeader);
            titleText = view.FindViewById<TextView>(Resource.Id.titleText);
            exerciseTitleText = view.FindViewById<TextView>(Resource.Id.exerciseTitleText);
            yearText = view.FindViewById<TextView>(Resource.Id.yearText);
            taxesHeaderRecycler = view.FindViewById<RecyclerView>(Resource.Id.taxesHeaderRecycler);
            taxesHeaderRecycler.SetLayoutManager(new LinearLayoutManager(Context));
            
            buttonBack.Click += (o, e) => presenter.BackClicked();
            headerTitle.Text = data[0].Description;
          
            // The UI methods the presenter calls write into the views found above, so this call
            // comes after them.
            presenter.SetOriginalTaxList(data);

            
            headerTitle.SetAccessibilityHeadingApi(true);
            
            // yearsDialog stays null until SetYears runs, so the picker's options depend on that
            // call having happened.
            yearText.Click += (o, e) => ShowOptionDialog(EditDataSpinnerOptions.TaxesFiledYear, yearsDialog);
            
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            titleText.Text = "TaxesFieldHeader.Title.Text".GetLocalizedString();
            exerciseTitleText.Text = "TaxesFieldHeader.Exercise.Text".GetLocalizedString();
            buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
        }

        public void SetTaxFiledHeaders(List<TaxFiledHeader> filedHeaderList)
        {
            dataHeaders = filedHeaderList;
            // The footer flag is copied into the adapter here, so EnableMoreTaxesButton must run
            // before this call to affect the new list.
            adapter = new TaxesFiledHeaderAdapter(dataHeaders, moreInfoEnabled);
            adapter.TaxFieldClicked += (o, e) =>
            {
                presenter.ProccessSelectedTaxFiledHeader(e, data[0].Description);
            };
            adapter.MoreInfoClicked += (o, e) =>
            {
                // The footer uses the currently selected year rather than a value carried by the
                // row.
                presenter.ProccessSelectedTaxFiled(selectedYear);
            };
            taxesHeaderRecycler.SetAdapter(adapter);
            // Example: a first load of 10 rows leaves recyclerPosition at 10, so the next rebuild
            // scrolls to row 10; picking a year resets it to 0, so that load starts at the top.
            if (recyclerPosition > 0) taxesHeaderRecycler.ScrollToPosition(recyclerPosition);
            recyclerPosition = filedHeaderList.Count();
        }
        
        public void SetYears(List<TaxFiled> dataYears)
        {
            // The first entry is selected by default, so dataYears must not be empty.
            selectedYear = dataYears[0];
            yearText.Text = selectedYear.Year;
            years = dataYears;

            // Each option pairs the TaxFiled Code with its Year, and the dialog's chosen Value is
            // later matched back against Year.
            yearsDialog = new List<Pair>();
            foreach (TaxFiled element in years)
            {
                yearsDialog.Add(new Pair()
                {
                    Key = element.Code,
                    Value = element.Year
                });
            }
        }
        
        public void EnableMoreTaxesButton(bool value)
        {
            moreInfoEnabled = value;
        }
        
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        private void ShowOptionDialog(EditDataSpinnerOptions optionType, List<Pair> options)
        {
            var dialog = new EditDataOptionsDialog(optionType, options);
            dialog.Continue += async (e, o) =>
            {
                dialog.Dismiss();

                // Find returns the first TaxFiled whose Year equals the chosen Value, so duplicate
                // years resolve to the earliest entry in the list.
                selectedYear = years.Find(x => x.Year == o.Value);
                recyclerPosition = 0;
                yearText.Text = selectedYear.Year;
                
                presenter.ProccessSelectedTaxFiled(selectedYear);
            };
            
            // Context is cast to BasicActivity to reach its support fragment manager for showing
            // the dialog.
            var ft = (((BasicActivity)Context)!).SupportFragmentManager.BeginTransaction();
            dialog.Show(ft, "edit data option dialog");
        }
        
        #endregion
    }
}
