/*
 * Shows a maintenance dialog whose title, text and buttons come from localized strings, with a
 * language picker that re-applies those strings when changed. NewInstance stores an action, and
 * both buttons dismiss the dialog and then call it. ApplyTranslates puts
 * DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL in front of every "http" in the content. It then
 * renders the content as HTML with clickable links.
 */
using System;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Manteniment;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;

namespace DRADETO.Droid.UI.Features.Manteniment;

public class MantenimentFragment : global::Droid.UI.BaseDialogFragment<MantenimentPresenter>, MantenimentUI
{
    private TextView title;
    private TextView content;
    private LanguageSpinner languageSpinner;
    private Button retryButton;
    private Button cancelButton;
    private Action retryAction;
    private ImageView dradetoLogo;

    /// <summary>
    /// retryAction is stored before the views exist and is invoked on either button press, so it
    /// must be set.
    /// </summary>
    internal static MantenimentFragment NewInstance(Action retryAction)
    {
        MantenimentFragment instance = new MantenimentFragment();
        instance.SetData(retryAction);
        return instance;
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.manteniment_fragment;
    }

    private void SetData(Action retryAction)
    {
        this.retryAction = retryAction;
    }

    protected override void AssingViews(View view)
    {
        title = view.FindViewById<TextView>(Resource.Id.TITLE);
        content = view.FindViewById<TextView>(Resource.Id.CONTENT);
        retryButton = view.FindViewById<Button>(Resource.Id.RETRY_BUTTON);
        cancelButton = view.FindViewById<Button>(Resource.Id.CANCEL_BUTTON);
        languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.COMPONENT_SPINNER_LANGUAGE);
        dradetoLogo = view.FindViewById<ImageView>(Resource.Id.DRADETO_LOGO);

        // Changing language rebuilds all texts in place without recreating the dialog.
        languageSpinner.LanguageChanged += (o, e) =>
        {
            ApplyTranslates();
        };

        retryButton.Click += (o, e) =>
        {
            // The dialog is dismissed first, then the stored action runs.
            Dismiss();
            retryAction();
        };

        cancelButton.Click += (o, e) =>
        {
            Dismiss();
            retryAction();
        };
        title.SetAccessibilityHeadingApi(true);
        title.Focusable = true;
    }

    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();
        title.Text = LocalizationExtension.GetLocalizedString("Manteniment.Title");
        string[] split = LocalizationExtension.GetLocalizedString("Manteniment.Content").Split(@"http");
        string result = split[0];
        for (int i = 1; i < split.Length; i++)
        {
            result += $"{DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL}http" + split[i];
        }

        content.TextFormatted = HtmlCompat.FromHtml(result, HtmlCompat.FromHtmlModeCompact);
        // Without LinkMovementMethod the HTML links would render but not react to taps.
        content.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

        languageSpinner.ContentDescription = LocalizationExtension.GetLocalizedString("Control.LanguageSpinner.AccesibilityText");

        retryButton.Text = LocalizationExtension.GetLocalizedString("Manteniment.RetryButton.Text");
        retryButton.ContentDescription = LocalizationExtension.GetLocalizedString("Manteniment.RetryButton.AccesibilityText");

        cancelButton.Text = LocalizationExtension.GetLocalizedString("Manteniment.CancelButton.Text");
        dradetoLogo.ContentDescription = LocalizationExtension.GetLocalizedString("Manteniment.DRADETOLogo.AccessibilityText");
    }
}
