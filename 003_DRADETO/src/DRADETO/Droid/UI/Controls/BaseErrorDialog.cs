/*
 * Shows a modal DialogFragment whose body is a view supplied by the caller, placed under a header
 * styled by dialog type, with a close cross that can run a caller action. The caller constructs
 * the dialog, calls SetContent with the body view, then shows it. OnCreateView inflates the frame,
 * and OnViewCreated then wires the cross, inserts the stored body into the inflated_layout
 * container and picks the header colours and icon through SetDialogHeaderUI. When built with
 * openLinkOnWebview, the dialog also subscribes to DialogCloseMessage through the messenger so
 * other code can close it, and every close path unsubscribes before dismissing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.Utils;
using AndroidX.Fragment.App;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using Messenger;
using ServiceLocator;

namespace DRADETO.Droid.UI.Controls
{
    public class BaseErrorDialog : DialogFragment
    {
        /// <summary>
        /// Kind requested by the caller; OnViewCreated maps it onto one of the four header styles
        /// that SetDialogHeaderUI knows.
        /// </summary>
        private DomainConstants.DialogType dialogType;
        /// <summary>
        /// When true, the close cross starts hidden; some dialog types hide it even when this is
        /// false.
        /// </summary>
        private bool externalWeb;
        private bool openLinkOnWebview;
        private FrameLayout inflatedLayout;
        private View viewContent;
        private ImageView crossCloseImage;
        private ImageView topLeftIcon;
        private Action btnCloseAction;
        /// <summary>
        /// Token returned by Subscribe, kept so UnsubscribeFromEvents can remove exactly this
        /// subscription; it is only set when openLinkOnWebview is true.
        /// </summary>
        private MessengerSubscriptionToken dialogCloseMessage;
        /// <summary>
        /// Assigned only in the constructor and only when openLinkOnWebview is true, which is why
        /// every unsubscribe call is guarded by that flag.
        /// </summary>
        private readonly IMessenger messenger;
        /// <summary>
        /// Holds the localized title, resolved once from the key passed to the constructor.
        /// </summary>
        private readonly string dialogTitle;
        private TextView dialogTitleTextView;
        private LinearLayout titleContainer;
        private View titleContainerBorder;

        /// <summary>
        /// dialogTitle is a localization key, and btnAction, when given, runs just before the
        /// dialog dismisses from the close cross.
        /// </summary>
        public BaseErrorDialog(DomainConstants.DialogType dialogType, string dialogTitle, Action btnAction = null, bool externalWebView = false, bool openLinkOnWebview = false)
        {
            this.dialogType = dialogType;
            externalWeb = externalWebView;
			this.openLinkOnWebview = openLinkOnWebview;
            btnCloseAction = btnAction;
            this.dialogTitle = dialogTitle.GetLocalizedString();

            // The subscription is made at construction rather than in a lifecycle callback, so it
            // lasts from here until one of the close paths unsubscribes with the stored token.
            if (openLinkOnWebview)
            {
                messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
                dialogCloseMessage = messenger.Subscribe<DialogCloseMessage>(CloseDialog);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            if (openLinkOnWebview)
            {
                UnsubscribeFromEvents();
            }
            base.OnCancel(dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated layout must contain every view that OnViewCreated looks up by id,
            // including the inflated_layout frame that receives the content view.
            return inflater.Inflate(Resource.Layout.layout_another_data_disclaimer_dialog, container, false);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            // Alpha 127 out of 255 gives a roughly half-transparent black backdrop behind the
            // dialog.
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Argb(127, 0, 0, 0)));
            return dialog;
        }

        /// <summary>
        /// Paints the header for the four base types only: the _4 colour fills the title container,
        /// the _3 colour fills its border, and the matching icon goes top-left. Any other value
        /// falls through the switch and leaves the layout defaults, which is why OnViewCreated maps
        /// the other types onto these four first. topLeftIcon, titleContainer and
        /// titleContainerBorder must already be looked up.
        /// </summary>
        void SetDialogHeaderUI(DomainConstants.DialogType dialogType)
        {
            switch (dialogType)
            {
                case DomainConstants.DialogType.Urgent:
                    titleContainer.SetBackgroundResource(Resource.Color.pear_4);
                    titleContainerBorder.SetBackgroundResource(Resource.Color.pear_3);
                    topLeftIcon.SetImageResource(Resource.Drawable.icon_diag_urgenta);
                    break;
                case DomainConstants.DialogType.Attention:
                    titleContainer.SetBackgroundResource(Resource.Color.cornflower_4);
                    titleContainerBorder.SetBackgroundResource(Resource.Color.cornflower_3);
                    topLeftIcon.SetImageResource(Resource.Drawable.icon_diag_atencio);
                    break;
                case DomainConstants.DialogType.Success:
                    titleContainer.SetBackgroundResource(Resource.Color.mantis_4);
                    titleContainerBorder.SetBackgroundResource(Resource.Color.mantis_3);
                    topLeftIcon.SetImageResource(Resource.Drawable.icon_diag_ok);
                    break;
                case DomainConstants.DialogType.Info:
                    titleContainer.SetBackgroundResource(Resource.Color.topaz_4);
                    titleContainerBorder.SetBackgroundResource(Resource.Color.topaz_3);
                    topLeftIcon.SetImageResource(Resource.Drawable.icon_diag_info);
                    break;
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            crossCloseImage = view.FindViewById<ImageView>(Resource.Id.btn_error);
            // The two handlers differ only in running btnCloseAction before Dismiss, so the
            // caller's action runs while the dialog is still showing.
            if (btnCloseAction != null)
            {
                crossCloseImage.Click += (e, o) =>
                {
                    // The messenger and token exist only when this flag is set, so unsubscribing
                    // is guarded by the same flag.
                    if (openLinkOnWebview)
                    {
                        UnsubscribeFromEvents();
                    }
                    btnCloseAction();
                    Dismiss();
                };
            }
            else
            {
                crossCloseImage.Click += (e, o) =>
                {
                    if (openLinkOnWebview)
                    {
                        UnsubscribeFromEvents();
                    }
                    Dismiss();
                };
            }
            topLeftIcon = view.FindViewById<ImageView>(Resource.Id.top_left_icon);
            inflatedLayout = view.FindViewById<FrameLayout>(Resource.Id.inflated_layout);
            dialogTitleTextView = view.FindViewById<TextView>(Resource.Id.dialog_title);
            dialogTitleTextView.Text = dialogTitle.GetLocalizedString();

			dialogTitleTextView.SetAccessibilityHeadingApi(true);

            // viewContent comes from SetContent, so SetContent must be called before the dialog's
            // view is created.
            inflatedLayout.AddView(viewContent);
            crossCloseImage.ContentDescription = "Control.CloseDialog.AccesibilityText".GetLocalizedString();
            // Initial cross visibility follows the externalWebView argument; the ExternalWeb and
            // ExternalWebDocumentation cases below hide the cross regardless of it.
            crossCloseImage.Visibility = externalWeb ? ViewStates.Gone : ViewStates.Visible;
            // These header views must be found before the switch, because SetDialogHeaderUI writes
            // to them.
            titleContainer = view.FindViewById<LinearLayout>(Resource.Id.title_container);
            titleContainerBorder = view.FindViewById<View>(Resource.Id.title_container_border);
            // Base types style themselves, and every other listed type borrows a base style. For
            // example, Explanation and the water, electricity, cleaning and energy PDF types show
            // the Urgent header, TermsConditions and GasPdf show Attention, the privacy policy and
            // deeplink types show Success, and ProtectionRepaymentInfo shows Information. A type
            // with no case keeps the layout's default header.
            switch (dialogType)
            {
                case DomainConstants.DialogType.Urgent:
                    SetDialogHeaderUI(dialogType);
                    break;
                case DomainConstants.DialogType.Attention:
                    SetDialogHeaderUI(dialogType);
                    break;
                case DomainConstants.DialogType.Success:
                    SetDialogHeaderUI(dialogType);
                    break;
                case DomainConstants.DialogType.Info:
                    SetDialogHeaderUI(dialogType);
                    break;
                case DomainConstants.DialogType.Explanation:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.TermsConditions:
                    SetDialogHeaderUI(DomainConstants.DialogType.Attention);
                    break;
                case DomainConstants.DialogType.PurchaseCost:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.InfoPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.AdditionalInfo:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ProtectionRepaymentInfo:
                    SetDialogHeaderUI(DomainConstants.DialogType.Info);
                    break;
                case DomainConstants.DialogType.VideoAds:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.BrokenFeatureDialog:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.MaintenanceDialog:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                // This case hides the cross even when externalWebView was false, so no close cross
                // appears on screen for this type.
                case DomainConstants.DialogType.ExternalWeb:
                    SetDialogHeaderUI(DomainConstants.DialogType.Attention);
                    crossCloseImage.Visibility = ViewStates.Gone;
                    break;
                case DomainConstants.DialogType.ExternalWebInfo:
                    SetDialogHeaderUI(DomainConstants.DialogType.Success);
                    break;
                case DomainConstants.DialogType.ExternalWebGuarantees:
                    SetDialogHeaderUI(DomainConstants.DialogType.Success);
                    break;
                case DomainConstants.DialogType.ExternalWebRequirements:
                    SetDialogHeaderUI(DomainConstants.DialogType.Success);
                    break;
                case DomainConstants.DialogType.ExternalWebDocumentation:
                    SetDialogHeaderUI(DomainConstants.DialogType.Attention);
                    crossCloseImage.Visibility = ViewStates.Gone;
                    break;
                case DomainConstants.DialogType.ExternalWebPrivacyPolicy:
                    SetDialogHeaderUI(DomainConstants.DialogType.Success);
                    break;
                case DomainConstants.DialogType.ExternalWebContainerDeeplink:
                    SetDialogHeaderUI(DomainConstants.DialogType.Success);
                    break;
                case DomainConstants.DialogType.ExternalWebWaterPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ExternalWebElectricityPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ExternalWebCleaningPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ExternalWebGasPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Attention);
                    break;
                case DomainConstants.DialogType.ExternalWebEnergyResiKwh30LightPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ExternalWebEnergyResiTri20A30LightPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
                case DomainConstants.DialogType.ExternalWebEnergyPdf:
                    SetDialogHeaderUI(DomainConstants.DialogType.Urgent);
                    break;
            }
        }

        /// <summary>
        /// Stores the body view for OnViewCreated. When the body has both acceptBtn and cancelBtn
        /// and neither has text, it hides the body's buttons_container; if either button is missing
        /// or either has text, the container is left as it is.
        /// </summary>
        public void SetContent(View viewContent)
        {
            this.viewContent = viewContent;

            Button acceptButton = viewContent.FindViewById<Button>(Resource.Id.acceptBtn);
            Button cancelButton = viewContent.FindViewById<Button>(Resource.Id.cancelBtn);
            if (acceptButton != null && cancelButton != null &&
                (string.IsNullOrEmpty(acceptButton.Text) && string.IsNullOrEmpty(cancelButton.Text)))
            {
                LinearLayout buttonsContainer = viewContent.FindViewById<LinearLayout>(Resource.Id.buttons_container);
                if (buttonsContainer != null)
                {
                    buttonsContainer.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Public so callers can also release the DialogCloseMessage subscription themselves, using
        /// the token saved in the constructor.
        /// </summary>
        public void UnsubscribeFromEvents()
        {
            messenger.Unsubscribe<DialogCloseMessage>(dialogCloseMessage);
        }

        /// <summary>
        /// Runs for any DialogCloseMessage whatever its content: it drops the subscription first,
        /// so later messages are not delivered to this instance, then dismisses.
        /// </summary>
        private void CloseDialog(DialogCloseMessage msg)
        {
            UnsubscribeFromEvents();
            Dismiss();
        }
    }
}
