/*
 * Shows the income tax information screen. It binds a header, a description, a call button and a
 * footer from the layout, sends back and call taps to the presenter, and fills every text from
 * localized keys. The description and footer are rendered as HTML with tappable links, after each
 * "http" in them gets the external URL scheme put in front. ShowExitDialog builds a two-button
 * confirmation dialog from localized keys.
 */
using Android.Views;
using Android.Widget;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using Android.Content;
using Android.Content.PM;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using Application = Android.App.Application;
using Android.Text;
using Android.Text.Method;
using Android.Graphics;
using AndroidX.Core.Text;
using DRADETO.Presentation.UI.Features.IncomeTaxReturn;

namespace DRADETO.Droid.UI.Features.IncomeTax;

public class IncomeTaxFragment : DRADETOBaseFragment<IncomeTaxPresenter>, IncomeTaxUI
{
    private ImageButton backBtn;
    private TextView titleLabel;
    private TextView incomeTaxTitle;
    private TextView incomeTaxDescription;
    private Button btnCall;
    private TextView footerText;

    internal static IncomeTaxFragment NewInstance()
    {
        return new IncomeTaxFragment();
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }
    protected override int GetFragmentLayout()
    {
        return Resource.Layout.fragment_income_tax;
    }

    /// <summary>
    /// Looks up each child by id and wires its handlers. ApplyTranslates dereferences these fields,
    /// so they have to be assigned before it is called.
    /// </summary>
    protected override void AssingViews(View view)
    {
        backBtn = view.FindViewById<ImageButton>(Resource.Id.backBtn);
        titleLabel = view.FindViewById<TextView>(Resource.Id.incomeTaxHeader);
        incomeTaxTitle = view.FindViewById<TextView>(Resource.Id.incomeTaxTitle);
        incomeTaxDescription = view.FindViewById<TextView>(Resource.Id.incomeTaxDescription);
        btnCall = view.FindViewById<Button>(Resource.Id.incomeTaxCallButton);
        footerText = view.FindViewById<TextView>(Resource.Id.incomeTaxFooter);
        backBtn.Click += (object o, EventArgs e) =>
        {
            presenter.GoBack();
        };
        btnCall.Click += (object o, EventArgs e) =>
        {
            presenter.OpenPhone();
        };

       titleLabel.SetAccessibilityHeadingApi(true);
        // LinkMovementMethod makes the links in the HTML text set by ApplyTranslates respond to
        // taps.
        incomeTaxDescription.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
        footerText.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
    }

    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();

        // Read out as the localized previous screen name followed by the localized back-button
        // phrase. PreviousViewKey is set by the hosting activity through SetPreviousViewKey.
        backBtn.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
        titleLabel.Text = "IncomeTax.Title.Text".GetLocalizedString();

        incomeTaxTitle.Text = "IncomeTax.Description.Title".GetLocalizedString();
       
        var incomeTaxSplit = "IncomeTax.Description.Text".GetLocalizedString().Split("http");
        string incomeTaxUrl = incomeTaxSplit[0];
        for (int i = 1; i < incomeTaxSplit.Length; i++)
        {
            incomeTaxUrl += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + incomeTaxSplit[i];
        }
        incomeTaxDescription.TextFormatted = HtmlCompat.FromHtml(incomeTaxUrl, HtmlCompat.FromHtmlModeCompact);
        btnCall.Text = "IncomeTax.CallBtn.Text".GetLocalizedString();
        // Same prefixing as the description, applied to the footer.
        var footerTextSplit = "IncomeTax.Footer.Text".GetLocalizedString().Split("http");
        string footerTextUrl = footerTextSplit[0];
        for (int i = 1; i < footerTextSplit.Length; i++)
        {
            footerTextUrl += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + footerTextSplit[i];
        }
        footerText.TextFormatted = HtmlCompat.FromHtml(footerTextUrl, HtmlCompat.FromHtmlModeCompact);
    }

    /// <summary>
    /// Every string except title is a localization key resolved here, while title goes to
    /// BaseErrorDialog as given. Accept runs btnAction before dismissing, and cancel only
    /// dismisses. The dialog is shown under the tag dialog_income_tax.
    /// </summary>
    public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DialogType type)
    {
        var dialog = new BaseErrorDialog(type, title);
        View contentContainer = LayoutInflater.Inflate(Resource.Layout.view_base_dialog_two_buttons, null);
        TextView descTX = contentContainer.FindViewById<TextView>(Resource.Id.descriptionText);
        Button acceptBtn = contentContainer.FindViewById<Button>(Resource.Id.rightButton);
        Button cancelBtn = contentContainer.FindViewById<Button>(Resource.Id.leftButton);
        acceptBtn.Click += async (object e, EventArgs o) =>
        {
            btnAction();
            dialog.Dismiss();
        };
        cancelBtn.Click += (object e, EventArgs o) =>
        {
            dialog.Dismiss();
        };
        descTX.Text = description.GetLocalizedString();
        acceptBtn.Text = btnTitle.GetLocalizedString();
        cancelBtn.Text = btnCancel.GetLocalizedString();

        dialog.SetContent(contentContainer);
        var ft = this.FragmentManager.BeginTransaction();
        dialog.Show(ft, $"dialog_income_tax");
    }
}
