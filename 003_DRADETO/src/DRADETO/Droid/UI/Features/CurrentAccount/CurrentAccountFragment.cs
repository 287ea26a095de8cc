/*
 * Screen where the user picks an account holder and enters an IBAN under a displayed total amount.
 * The presenter fills it through SetTotalAmount and SetOwners and reads the choices back with
 * GetOwner and GetIBAN, while back, previous and next only forward clicks to the presenter. Every
 * IBAN text change re-runs validation, which enables next only for a non-blank IBAN the presenter
 * accepts plus a selected holder, and toggles the error row and field background. OwnersAdapter
 * renders each holder by its Label in the spinner and its drop-down.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Core.Content;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.CurrentAccount;
using Java.Lang;
using Java.Util;
using Presentation.UI.Base;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRADETO.Droid.UI.Features.CurrentAccount
{
    public class CurrentAccountFragment : DRADETOBaseFragment<CurrentAccountPresenter>,
        CurrentAccountUI
    {
        TextView title;
        ImageButton backBtn;
        TextView totalAmountTitle;
        TextView totalAmount;
        TextView ownerTitle;
        Spinner ownerSpinner;
        TextView ibanTitle;
        EditText iban;
        TextView entityTitle;
        TextView entityDescription;
        Button prevBtn;
        Button nextBtn;

        /// <summary>
        /// Owners as passed to SetOwners; spinner positions index into it with ElementAt, so its
        /// order must match the adapter's list.
        /// </summary>
        IEnumerable<HolderInfo> ownersList;
        /// <summary>
        /// Holder the next button depends on; null until SetOwners receives at least one holder.
        /// </summary>
        HolderInfo ownerSelected;
        OwnersAdapter ownersAdapter;

        ImageView caixaBanckImageView;
        ImageView bbvaImageView;
        ImageView santanderImageView;
        ImageView sabadellImageView;
        ImageView iberCajaImageView;
        LinearLayout ibanError;
        TextView ibanErrorText;

        public static CurrentAccountFragment NewInstance()
        {
            return new CurrentAccountFragment();
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.current_account_view;
        }

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.title_tv);
            backBtn = view.FindViewById<ImageButton>(Resource.Id.backButton);
            totalAmountTitle = view.FindViewById<TextView>(Resource.Id.totalAmountTitle_tv);
            totalAmount = view.FindViewById<TextView>(Resource.Id.totalAmount_tv);
            ownerTitle = view.FindViewById<TextView>(Resource.Id.ownerTitle_tv);
            ownerSpinner = view.FindViewById<Spinner>(Resource.Id.owner_spn);
            ibanTitle = view.FindViewById<TextView>(Resource.Id.ibanTitle_tv);
            iban = view.FindViewById<EditText>(Resource.Id.iban_et);
            entityTitle = view.FindViewById<TextView>(Resource.Id.entityTitle_tv);
            entityDescription = view.FindViewById<TextView>(Resource.Id.entityDescription_tv);
            prevBtn = view.FindViewById<Button>(Resource.Id.prev_btn);
            nextBtn = view.FindViewById<Button>(Resource.Id.next_btn);
            caixaBanckImageView = view.FindViewById<ImageView>(Resource.Id.caixaBanck_iv);
            bbvaImageView = view.FindViewById<ImageView>(Resource.Id.bbva_iv);
            santanderImageView = view.FindViewById<ImageView>(Resource.Id.santander_iv);
            sabadellImageView = view.FindViewById<ImageView>(Resource.Id.sabadell_iv);
            iberCajaImageView = view.FindViewById<ImageView>(Resource.Id.iberCaja_iv);
            ibanError = view.FindViewById<LinearLayout>(Resource.Id.ibanError_ll);
            ibanErrorText = view.FindViewById<TextView>(Resource.Id.ibanErrorText_tv);

            // Validation runs on every change of the IBAN text, typed or programmatic, but not
            // when only the selected holder changes.
            iban.TextChanged += (object o, TextChangedEventArgs e) => Iban_EditingChanged();

            backBtn.Click += (sender, e) => presenter.GoBack();
            nextBtn.Click += (sender, e) => presenter.NextBtnClicked();
            prevBtn.Click += (sender, e) => presenter.PrevBtnClicked();

            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;

        }


        /// <summary>
        /// Worked cases: empty text disables next and shows the required message; "   " trims to
        /// length 0 and fails without asking the presenter, yet is not null or empty, so the format
        /// message appears; a valid IBAN with no holder selected also fails and shows the format
        /// message.
        /// </summary>
        void Iban_EditingChanged()
        {
            // Short-circuiting means IbanIsValid is called only for non-blank text, and it gets
            // the untrimmed text.
            if (iban.Text.Trim().Length > 0 && presenter.IbanIsValid(iban.Text) && ownerSelected != null)
            {
                nextBtn.Enabled = true;
                ibanError.Visibility = ViewStates.Gone;
                iban.SetBackgroundResource(Resource.Drawable.field_background);
            }
            else
            {
                nextBtn.Enabled = false;
                ibanError.Visibility = ViewStates.Visible;
                // Only null or empty text counts as missing; every other failure shows the format
                // message.
                ibanErrorText.Text = string.IsNullOrEmpty(iban.Text) ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString() : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
                iban.SetBackgroundResource(Resource.Drawable.field_background_error);

            }
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            prevBtn.Text = "CurrentAccount.PrevBtn.Text".GetLocalizedString();
            nextBtn.Text = "CurrentAccount.NextBtn.Text".GetLocalizedString();
            title.Text = "CurrentAccount.Title.Text".GetLocalizedString();
            totalAmountTitle.Text = "CurrentAccount.TotalAmountTitle.Text".GetLocalizedString();
            ownerTitle.Text = "CurrentAccount.OwnerTitle.Text".GetLocalizedString();
            ownerTitle.ContentDescription = "CurrentAccount.OwnerTitle.AccessibilityText".GetLocalizedString();
            ibanTitle.Text = "CurrentAccount.IBANTitle.Text".GetLocalizedString();
            ibanTitle.ContentDescription = "CurrentAccount.IBANTitle.AccessibilityText".GetLocalizedString();
            entityTitle.Text = "CurrentAccount.EntityTitle.Text".GetLocalizedString();
            entityDescription.Text = "CurrentAccount.EntityDescription.Text".GetLocalizedString();

            // Back and previous share one spoken label, the localized previous view name followed
            // by the back phrase.
            backBtn.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            prevBtn.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            nextBtn.ContentDescription = "CurrentAccount.NextBtn.AccesibilityText".GetLocalizedString();

            // SetOwners also sets this description, filled with the selected holder's label, so
            // whichever runs later decides what is announced.
            ownerSpinner.ContentDescription = "CurrentAccount.Owner.AccesibilityText".GetLocalizedString();
            iban.ContentDescription = "CurrentAccount.IBAN.AccesibilityText".GetLocalizedString();
            caixaBanckImageView.ContentDescription = "CurrentAccount.CaixaBanck.AccesibilityText".GetLocalizedString();
            bbvaImageView.ContentDescription = "CurrentAccount.BBVA.AccesibilityText".GetLocalizedString();
            santanderImageView.ContentDescription = "CurrentAccount.Santander.AccesibilityText".GetLocalizedString();
            sabadellImageView.ContentDescription = "CurrentAccount.Sabadell.AccesibilityText".GetLocalizedString();
            iberCajaImageView.ContentDescription = "CurrentAccount.IberCaja.AccesibilityText".GetLocalizedString();
        }

        public void SetTotalAmount(double amount)
        {
            // Spanish culture groups thousands with dots and uses a decimal comma, with at most
            // two decimals and trailing zeros dropped: 1234.5 gives "1.234,5 €", 1000 gives "1.000
            // €" and 0 gives "0 €".
            totalAmount.Text = amount.ToString("#,###,###,##0.##", new CultureInfo("es-ES")) + " €";
        }

        /// <summary>
        /// Null when no holder list, or only an empty one, has been set.
        /// </summary>
        public HolderInfo GetOwner()
        {
           return ownerSelected;
        }

        public string GetIBAN()
        {
            return iban.Text;
        }

        /// <summary>
        /// Stores the sequence, builds the adapter from a list copy, subscribes to selections, then
        /// preselects the first holder directly so ownerSelected is set without waiting for the
        /// spinner's ItemSelected event.
        /// </summary>
        public void SetOwners(IEnumerable<HolderInfo> owners)
        {
            ownersList = owners;
            ownersAdapter = new OwnersAdapter(Context, owners.ToList());
            ownerSpinner.Adapter = ownersAdapter;

            ownerSpinner.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) =>
            {
                // e.Position indexes ownersList, which lines up with the adapter because both come
                // from the same sequence.
                ownerSelected = ownersList.ElementAt(e.Position);
            };
            // With an empty sequence nothing is selected and ownerSelected keeps its earlier
            // value, null on first use.
            if(owners.Count() > 0)
            {
                ownerSelected = owners.ElementAt(0);
                ownerSpinner.SetSelection(0);
            }
            // The localized template's {0} gets the selected holder's Label, or an empty string
            // when none is selected; later selections do not update it.
            ownerSpinner.ContentDescription = string.Format("CurrentAccount.Owner.AccesibilityText".GetLocalizedString(), ownerSelected != null ? ownerSelected.Label : "");
        }

        public void ShowDialog(string title, string description, string btnTitle, System.Action btnAction, DialogType type, System.Action btnCloseAction = null)
        {
            // btnCloseAction is optional and passed through unchanged with the other dialog
            // arguments.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnCloseAction);
        }
    }


    /// <summary>
    /// Spinner adapter that shows each HolderInfo by its Label.
    /// </summary>
    public class OwnersAdapter : ArrayAdapter<HolderInfo>
    {
        Context context;
        List<HolderInfo> list;
        bool editable;

        public override int Count => list.Count();

        /// <summary>
        /// Resource id 0 goes to the base because both view methods inflate their own layouts.
        /// </summary>
        public OwnersAdapter(Context context, List<HolderInfo> list) : base(context, 0, list)
        {
            this.context = context;
            this.list = list;
        }

        /// <summary>
        /// Inflates a fresh row from simple_spinner_dropdown_item2 on every call, ignoring
        /// convertView, and writes the label into its text1 view; this is the closed spinner's
        /// view.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.simple_spinner_dropdown_item2, parent, false);
            view.FindViewById<TextView>(Resource.Id.text1).Text = list[position].Label;
            return view;
        }
        
        /// <summary>
        /// Drop-down rows use simple_spinner_item2 the same way, one new view per call.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.simple_spinner_item2, parent, false);
            view.FindViewById<TextView>(Resource.Id.text1).Text = list[position].Label;
            return view;
        }
    }
}
