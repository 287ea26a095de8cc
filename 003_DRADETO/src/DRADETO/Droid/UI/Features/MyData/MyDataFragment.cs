// ReSharper disable All
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.MyData;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.MyData;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System;

namespace DRADETO.Droid.UI.Features.MyData;

/// <summary>
/// Shows the signed-in user's identity, contact and notification data, and forwards edits and
/// channel changes to the presenter. SetMyData must run before the click handlers that read user,
/// because they dereference it without a null check.
/// </summary>
public class MyDataFragment : DRADETOBaseFragment<MyDataPresenter>, MyDataUI
{
    #region Declarations

    private TextView title;
    private TextView idTitle;
    private TextView nifTitle;
    private TextView nameTitle;
    private TextView surnameTitle;
    private TextView addressTitle;

    private TextView contactDataTitle;
    private ImageView contactDataImage;
    private TextView electronicNotificationsTitle;
    private TextView electronicNotificationsDescriptionText;
    private TextView phoneTitle;
    private TextView emailTitle;

    private TextView notificationDataTitle;
    private TextView notificationChannelText;
    private TextView notificationChannelValue;
    private TextView notificationAdressTitle;
    private TextView electronicChannelTitle;
    private TextView electronicChannelText;
    private Button changeNotificationChannelButton;
    private LinearLayout changePostalButtonView;
    private Button changePostalNotificationButton;
    private ImageButton notificationsSwitch;

    private TextView nifText;
    private TextView nameText;
    private TextView surnameText;
    private TextView addressText;
    private TextView phoneText;
    private TextView emailText;
    private TextView notificationAddressText;

    private ImageView back;
    private ImageView editDataImage;

    LinearLayout electronicAddressLayout;
    LinearLayout postalAddressLayout;

    /// <summary>
    /// Local state of the notices switch. SetElectronicNotificationLayout sets it from presenter
    /// data, and ToggleNotificationSwitch flips it.
    /// </summary>
    private bool isSwitchToggled;

    /// <summary>
    /// Set by SetMyData and read by the click handlers and GetNotificationAddressId; it is null
    /// until the first SetMyData call.
    /// </summary>
    User user;

    #endregion

    internal static MyDataFragment NewInstance()
    {
        return new MyDataFragment();
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.fragment_my_data;
    }

    protected override void AssingViews(View view)
    {
        title = view.FindViewById<TextView>(Resource.Id.mydata_title);
        idTitle = view.FindViewById<TextView>(Resource.Id.mydata_id_title);
        nifTitle = view.FindViewById<TextView>(Resource.Id.mydata_nif_title);
        nameTitle = view.FindViewById<TextView>(Resource.Id.mydata_name_title);
        surnameTitle = view.FindViewById<TextView>(Resource.Id.mydata_surnames_title);
        addressTitle = view.FindViewById<TextView>(Resource.Id.mydata_address_title);

        contactDataTitle = view.FindViewById<TextView>(Resource.Id.contact_data_title);
        contactDataImage = view.FindViewById<ImageView>(Resource.Id.contact_data_image);
        phoneTitle = view.FindViewById<TextView>(Resource.Id.mydata_phone_title);
        emailTitle = view.FindViewById<TextView>(Resource.Id.mydata_email_title);

        notificationDataTitle = view.FindViewById<TextView>(Resource.Id.mydata_notifications_title);
        notificationChannelText = view.FindViewById<TextView>(Resource.Id.mydata_notifications_channel_src);
        notificationChannelValue = view.FindViewById<TextView>(Resource.Id.textview_mydata_notification_channel);
        notificationAdressTitle = view.FindViewById<TextView>(Resource.Id.notice_title);
        electronicChannelTitle = view.FindViewById<TextView>(Resource.Id.myData_change_for_electronic_channel_title);
        electronicChannelText = view.FindViewById<TextView>(Resource.Id.mydata_electronic_channel_subtitle);
        changeNotificationChannelButton = view.FindViewById<Button>(Resource.Id.myData_change_to_electronic_channel_button);
        changePostalButtonView = view.FindViewById<LinearLayout>(Resource.Id.myData_change_to_postal_channel_button_view);
        changeNotificationChannelButton.Click += (e, o) =>
        {
            presenter.ChangeToElectronicChannel();
        };
        electronicNotificationsTitle = view.FindViewById<TextView>(Resource.Id.mydata_electronic_channel_title);
        electronicNotificationsDescriptionText = view.FindViewById<TextView>(Resource.Id.mydata_electronic_channel_description);
        changePostalNotificationButton = view.FindViewById<Button>(Resource.Id.myData_change_to_postal_channel_button);
        changePostalNotificationButton.Click += (o, e) =>
        {
            // Passes the stored contact email and phone, false as the third argument and the
            // current switch state, so user must already be set.
            presenter.ChangeToPostalChannel(user.NotificacionNEGeneral.Email, user.NotificacionNEGeneral.Telefono, false, isSwitchToggled);
        };

        notificationsSwitch = view.FindViewById<ImageButton>(Resource.Id.mydata_notifications_switch);
        // The two branches send different values as the last argument. When the switch is on, it
        // sends false without changing the local flag or the drawable. When the switch is off, it
        // flips the switch first and then sends the new state, true.
        notificationsSwitch.Click += (e, o) =>
        {
            if (isSwitchToggled)
            {
                // For example, with isSwitchToggled true this sends false while the switch still
                // shows on; the state shown changes only if SetElectronicNotificationLayout is
                // called again.
                presenter.ChangeNoticesActivation(user.NotificacionNEGeneral.Email, user.NotificacionNEGeneral.Telefono, true, !isSwitchToggled);
            }
            else
            {
                // Toggling before the call is what makes isSwitchToggled true when it is passed on
                // the next line.
                ToggleNotificationSwitch();
                presenter.ChangeNoticesActivation(user.NotificacionNEGeneral.Email, user.NotificacionNEGeneral.Telefono, true, isSwitchToggled);
            }
        };

        nifText = view.FindViewById<TextView>(Resource.Id.mydata_nif);
        nameText = view.FindViewById<TextView>(Resource.Id.mydata_data_text);
        surnameText = view.FindViewById<TextView>(Resource.Id.mydata_surnames);
        addressText = view.FindViewById<TextView>(Resource.Id.mydata_address);
        phoneText = view.FindViewById<TextView>(Resource.Id.mydata_phone);
        emailText = view.FindViewById<TextView>(Resource.Id.mydata_email);
        notificationAddressText = view.FindViewById<TextView>(Resource.Id.direction_data);

        back = view.FindViewById<ImageView>(Resource.Id.myData_toolbar_share);
        // The ImageView found by the toolbar share id acts as the back control and asks the
        // presenter to navigate back.
        back.Click += (e, o) =>
        {
            presenter.GoBack();
        };
        editDataImage = view.FindViewById<ImageView>(Resource.Id.edit);
        editDataImage.Click += (e, o) =>
        {
            presenter.EditPostalNotificationAddress();
        };

        contactDataImage.Click += (e, o) =>
        {
            presenter.GoToContactData(false);
        };

        postalAddressLayout = view.FindViewById<LinearLayout>(Resource.Id.mydata_postal_address_data);
        electronicAddressLayout = view.FindViewById<LinearLayout>(Resource.Id.mydata_electronic_address_data);

        // The title and three section headers are marked as accessibility headings so screen
        // readers can jump between sections; only the title is also made focusable.
        title.SetAccessibilityHeadingApi(true);
        title.Focusable = true;
        idTitle.SetAccessibilityHeadingApi(true);
        contactDataTitle.SetAccessibilityHeadingApi(true);
        notificationDataTitle.SetAccessibilityHeadingApi(true);
    }

    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();
        title.Text = "MyData.Title".GetLocalizedString();

        // The back description joins the localized PreviousViewKey value and the generic
        // back-button text with one space.
        back.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        editDataImage.ContentDescription = "MyData.ButtonEdit.AccesibilityText".GetLocalizedString();

        idTitle.Text = "MyData.IdData.Text".GetLocalizedString();
        nifTitle.Text = "MyData.NIF.Text".GetLocalizedString();
        nameTitle.Text = "MyData.Name.Text".GetLocalizedString();
        surnameTitle.Text = "MyData.Surname.Text".GetLocalizedString();
        addressTitle.Text = "MyData.Address.Text".GetLocalizedString();

        contactDataTitle.Text = "MyData.ContactDataTitle.Text".GetLocalizedString();
        notificationDataTitle.Text = "MyData.NotificationData.Text".GetLocalizedString();
        electronicNotificationsTitle.Text = "MyData.LetterTitle.Text".GetLocalizedString();
        electronicNotificationsDescriptionText.Text = "MyData.LetterSubtitle.Text".GetLocalizedString();
        phoneTitle.Text = "MyData.Phone.Text".GetLocalizedString();
        emailTitle.Text = "MyData.Email.Text".GetLocalizedString();
        notificationChannelText.Text = "MyData.NotificationChannel.Text".GetLocalizedString();
        notificationAdressTitle.Text = "MyData.NotificationAddress.Text".GetLocalizedString();

        electronicChannelTitle.Text = "MyData.ChangeToElectronicChannelTitle.Text".GetLocalizedString();
        electronicChannelText.Text = "MyData.ElectronicChannelSubtitle.Text".GetLocalizedString();
        changeNotificationChannelButton.Text = "MyData.ChangeNotificationButton.Text".GetLocalizedString();
        changeNotificationChannelButton.ContentDescription = "MyData.ChangeNotificationButton.AccesibilityText".GetLocalizedString();
        changePostalNotificationButton.Text = "MyData.SwitchToPostalChannelButton.Text".GetLocalizedString();
        changePostalNotificationButton.ContentDescription = "MyData.SwitchToPostalChannelButton.AccessibilityText".GetLocalizedString();
        contactDataImage.ContentDescription = "MyData.ContactDataButton.AccesibilityText".GetLocalizedString();
    }


    public void SetMyData(User data)
    {
        // Stored first so later clicks and GetNotificationAddressId use this user. The nested
        // NotificacionNEGeneral, DireccionNotificacion and DireccionFiscal objects read below are
        // dereferenced without null checks.
        user = data;

        nifText.Text = data.Nif;
        nameText.Text = data.Nombre;
        // The two surnames are joined with one space, so an empty SegundoApellido leaves a
        // trailing space.
        surnameText.Text = data.PrimerApellido + " " + data.SegundoApellido;
        // Without a fiscal address the localized message is rendered as HTML with tappable links;
        // otherwise GetFiscalAddressFormatted is shown as plain text.
        if (!data.HasFiscalAddress)
        {
            addressText.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(
                "MyData.NoAddress.Text".GetLocalizedString(),
                AndroidX.Core.Text.HtmlCompat.FromHtmlModeCompact);
            addressText.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
        }
        else
        {
            addressText.Text = data.GetFiscalAddressFormatted;
        }
        // A null or empty phone or email falls back to the same localized no-information text.
        phoneText.Text = !string.IsNullOrEmpty(data.NotificacionNEGeneral.Telefono) ? data.NotificacionNEGeneral.Telefono : "MyData.NoInformation.Text".GetLocalizedString();
        emailText.Text = !string.IsNullOrEmpty(data.NotificacionNEGeneral.Email) ? data.NotificacionNEGeneral.Email : "MyData.NoInformation.Text".GetLocalizedString();

        // The notification address counts as empty only when ViaYPortalYPisoYLetra, CpYMunicipio
        // and Pais are all null or empty. In that case the fiscal address is shown if any of its
        // ViaYPortalYPisoYLetra, CpYMunicipio or Provincia is set, and otherwise a localized
        // no-address message.
        if (string.IsNullOrEmpty(data.DireccionNotificacion.ViaYPortalYPisoYLetra) && string.IsNullOrEmpty(data.DireccionNotificacion.CpYMunicipio) && string.IsNullOrEmpty(data.DireccionNotificacion.Pais))
        {
            // The separators are always added, so a fiscal address with only ViaYPortalYPisoYLetra
            // "X" yields "X, " followed by a space.
            notificationAddressText.Text =
                !string.IsNullOrEmpty(data.DireccionFiscal.ViaYPortalYPisoYLetra) ||
                !string.IsNullOrEmpty(data.DireccionFiscal.CpYMunicipio) ||
                !string.IsNullOrEmpty(data.DireccionFiscal.Provincia)
                ? notificationAddressText.Text = data.DireccionFiscal.ViaYPortalYPisoYLetra + ", " + data.DireccionFiscal.CpYMunicipio + " " + data.DireccionFiscal.Provincia
                : "MyData.NoAddressNotification.Text".GetLocalizedString();
        }
        else
            notificationAddressText.Text = data.DireccionNotificacion.ViaYPortalYPisoYLetra + " " + data.DireccionNotificacion.CpYMunicipio + ", " + data.DireccionNotificacion.Pais;
    }

    public void SetElectronicNotificationLayout(bool electronicNotification, bool notices, User data, bool obligatory)
    {
        // The channel label is set in both cases. The rest of the method switches which address
        // block is visible and, for the electronic channel, sets the switch.
        notificationChannelValue.Text = electronicNotification ? "MyData.ElectronicChannel.Text".GetLocalizedString() : "MyData.PostalChannel.Text".GetLocalizedString();

        if (electronicNotification)
        {
            electronicAddressLayout.Visibility = ViewStates.Visible;
            postalAddressLayout.Visibility = ViewStates.Gone;

            // notices sets both the local flag and the drawable, so the click handler's branch
            // matches what the switch shows.
            if (notices)
            {
                isSwitchToggled = true;
                notificationsSwitch.SetBackgroundResource(Resource.Drawable.switch_on);
            }
            else
            {
                isSwitchToggled = false;
                notificationsSwitch.SetBackgroundResource(Resource.Drawable.switch_off);
            }
            // The accessibility text follows the flag, so screen readers announce the switch as
            // active or disabled.
            notificationsSwitch.ContentDescription = isSwitchToggled ?
                "MyData.NoticesSwitchActive.AccessibilityText".GetLocalizedString() : "MyData.NoticesSwitchDisabled.AccessibilityText".GetLocalizedString();

            // When obligatory is true, the option to return to the postal channel is hidden. This
            // method never makes it visible again, so a false value leaves its current visibility
            // unchanged.
            if (obligatory)
            {
                changePostalButtonView.Visibility = ViewStates.Gone;
            }
        }
        else
        {
            electronicAddressLayout.Visibility = ViewStates.Gone;
            postalAddressLayout.Visibility = ViewStates.Visible;
        }
    }

    private void ToggleNotificationSwitch()
    {
        // The drawable is chosen from the old value before the flag flips: on becomes switch_off
        // and off becomes switch_on.
        notificationsSwitch.SetBackgroundResource(isSwitchToggled ? Resource.Drawable.switch_off : Resource.Drawable.switch_on);
        isSwitchToggled = !isSwitchToggled;
    }

    public string GetNotificationAddressId()
    {
        // Before SetMyData has run there is no user, so an empty string is returned instead of
        // throwing.
        if (user == null)
        {
            return "";
        }
        return user.NotificationAddressId;
    }

    public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
    {
        // Delegates to the shared dialog helper with the same arguments.
        this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
    }
}
