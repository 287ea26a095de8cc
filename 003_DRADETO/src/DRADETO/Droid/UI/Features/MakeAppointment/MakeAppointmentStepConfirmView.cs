/*
 * Shows the last step of booking an appointment: a scroll view whose layout is filled from an
 * AppointmentDraft and which reports back and next clicks together with the state of an
 * add-to-phone-book toggle. Init inflates the layout, looks up every child view, wires the click
 * handlers and then applies the localized labels. SetData must run before SaveCalendar, because
 * SaveCalendar reads the draft that SetData stores. The toggle is one bool field shared by both
 * button handlers, the switch handler and its accessibility text. Localized HTML texts get every
 * "http" prefixed with a scheme constant before they are rendered as clickable links.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Text;
using DRADETO.Domain;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Localization;
using DRADETO.Presentation;
using HtmlAgilityPack;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
	/// <summary>
	/// Exposes the class to Android under this Java name, so layout XML and the runtime can refer
	/// to it.
	/// </summary>
	[Register("dradeto.views.MakeAppointmentStepConfirmView")]
	public class MakeAppointmentStepConfirmView : ScrollView
	{
		public Func<string, PersonalData.Field, bool> CheckUserInput;

		TextView dataConfirmSubtitle;
		TextView dataConfirmSubtitle2;

		TextView dataTitle;
		TextView nifLabel;
		TextView nifText;
		TextView nameLabel;
		TextView nameText;
		TextView phoneLabel;
		TextView phoneText;
		LinearLayout mailLinear;
		TextView mailLabel;
		TextView mailText;

		TextView channelTitle;
		TextView dateText;

		LinearLayout addressOfficeLinear;
		TextView addressText;

		TextView appointmentTypeText;

		LinearLayout videoRequirementsLinear;
		TextView videoRequirementsTitle;
		TextView videoRequirementsText;

		LinearLayout docsLinear;
		TextView docsTitle;
		TextView docsText;

		ImageButton phoneBookSwitch;
		TextView phoneBookText;

		Button btnBack;
		Button btnNext;

		public event EventHandler OnReturnButtonPressed;
		public event EventHandler<bool> OnNextButtonPressed;

		/// <summary>
		/// Stored by SetData and read again by SaveCalendar; null until SetData has been called.
		/// </summary>
		AppointmentDraft appointment;


		TextView notarialTitle;
		TextView protocolNumberTitle;
		TextView protocolNumberValue;
		TextView documentDateTitle;
		TextView documentDateValue;
		TextView notaryTitle;
		TextView notaryValue;
		TextView provinceTitle;
		TextView provinceValue;
		TextView municipalityTitle;
		TextView municipalityValue;
		LinearLayout notarialView;
		LinearLayout provinceView;
		LinearLayout municipalityView;


		/// <summary>
		/// Starts off and changes only through ToggleAddToPhoneBookSwitch; its value is the
		/// argument sent with OnNextButtonPressed.
		/// </summary>
		bool isAddToPhoneBookSwitchChecked = false;

		public MakeAppointmentStepConfirmView(Context context) : base(context)
		{
			Init();
		}

		void Init()
		{
			// Inflating with attachToRoot true makes the layout this view's child, which the
			// FindViewById lookups below depend on.
			var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
			inflater.Inflate(Resource.Layout.makeappointment_screen_step_confirm, this, true);

			dataConfirmSubtitle = FindViewById<TextView>(Resource.Id.dataConfirmSubtitle);
			dataConfirmSubtitle2 = FindViewById<TextView>(Resource.Id.dataConfirmSubtitle2);

			dataTitle = FindViewById<TextView>(Resource.Id.data_title);
			nifLabel = FindViewById<TextView>(Resource.Id.nif_label);
			nifText = FindViewById<TextView>(Resource.Id.nif_text);
			nameLabel = FindViewById<TextView>(Resource.Id.name_label);
			nameText = FindViewById<TextView>(Resource.Id.name_text);
			phoneLabel = FindViewById<TextView>(Resource.Id.phone_label);
			phoneText = FindViewById<TextView>(Resource.Id.phone_text);
			mailLinear = FindViewById<LinearLayout>(Resource.Id.mail_linear);
			mailLabel = FindViewById<TextView>(Resource.Id.mail_label);
			mailText = FindViewById<TextView>(Resource.Id.mail_text);

			channelTitle = FindViewById<TextView>(Resource.Id.channel_title);
			dateText = FindViewById<TextView>(Resource.Id.date_text);

			addressOfficeLinear = FindViewById<LinearLayout>(Resource.Id.address_office_linear);
			addressText = FindViewById<TextView>(Resource.Id.address_text);

			appointmentTypeText = FindViewById<TextView>(Resource.Id.appointment_type_text);

			videoRequirementsLinear = FindViewById<LinearLayout>(Resource.Id.video_requirements_linear);
			videoRequirementsTitle = FindViewById<TextView>(Resource.Id.video_requirements_title);
			videoRequirementsText = FindViewById<TextView>(Resource.Id.video_requirements_text);

			docsLinear = FindViewById<LinearLayout>(Resource.Id.docs_linear);
			docsTitle = FindViewById<TextView>(Resource.Id.docs_title);
			docsText = FindViewById<TextView>(Resource.Id.docs_text);

			phoneBookSwitch = FindViewById<ImageButton>(Resource.Id.phoneBookSwitch);
			phoneBookText = FindViewById<TextView>(Resource.Id.phoneBookText);

			notarialTitle = FindViewById<TextView>(Resource.Id.notarial_title);
			protocolNumberTitle = FindViewById<TextView>(Resource.Id.protocol_number_title);
			protocolNumberValue = FindViewById<TextView>(Resource.Id.protocol_number_value);
			documentDateTitle = FindViewById<TextView>(Resource.Id.document_date_title);
			documentDateValue = FindViewById<TextView>(Resource.Id.document_date_value);
			notaryTitle = FindViewById<TextView>(Resource.Id.notary_title);
			notaryValue = FindViewById<TextView>(Resource.Id.notary_value);
			provinceTitle = FindViewById<TextView>(Resource.Id.province_title);
			provinceValue = FindViewById<TextView>(Resource.Id.province_value);
			municipalityTitle = FindViewById<TextView>(Resource.Id.municipality_title);
			municipalityValue = FindViewById<TextView>(Resource.Id.municipality_value);
			notarialView = FindViewById<LinearLayout>(Resource.Id.notarial_view);
			provinceView = FindViewById<LinearLayout>(Resource.Id.province_view);
			municipalityView = FindViewById<LinearLayout>(Resource.Id.municipality_view);


			btnBack = FindViewById<Button>(Resource.Id.button_back);
			btnNext = FindViewById<Button>(Resource.Id.button_next);

			// The toggle is turned off before the return event is raised, so going back always
			// leaves the switch off, with its drawable and accessibility text reset as well.
			btnBack.Click += (e, o) =>
			{
				if (isAddToPhoneBookSwitchChecked)
				{
					ToggleAddToPhoneBookSwitch();
				}
				OnReturnButtonPressed?.Invoke(this, null);
			};

			// The toggle is not reset here; the caller receives its current value and decides what
			// to do with it.
			btnNext.Click += (e, o) =>
			{
				OnNextButtonPressed?.Invoke(this, isAddToPhoneBookSwitchChecked);
			};

			phoneBookSwitch.Click += (e, es) =>
			{
				ToggleAddToPhoneBookSwitch();
			};

			// Runs last because it writes to the fields assigned above, which would still be null
			// if it ran earlier.
			ApplyTranslates();
		}

		/// <summary>
		/// Sets only static labels and the switch description; the texts that depend on the draft
		/// are written in SetData and are not refreshed here.
		/// </summary>
		public void ApplyTranslates()
		{
			dataConfirmSubtitle.Text = "MakeAppointment.StepConfirm.Subtitle.Text".GetLocalizedString();
			dataConfirmSubtitle2.Text = "MakeAppointment.StepConfirm.Subtitle2.Text".GetLocalizedString();
			dataTitle.Text = "MakeAppointment.StepConfirm.DataTitle.Text".GetLocalizedString();
			nifLabel.Text = "MakeAppointment.StepConfirm.NIFLabel.Text".GetLocalizedString();
			nameLabel.Text = "MakeAppointment.StepConfirm.NameLabel.Text".GetLocalizedString();
			phoneLabel.Text = "MakeAppointment.StepConfirm.PhoneLabel.Text".GetLocalizedString();
			mailLabel.Text = "MakeAppointment.StepConfirm.MailLabel.Text".GetLocalizedString();
			docsTitle.Text = "MakeAppointment.StepConfirm.DocsTitle.Text".GetLocalizedString();
			phoneBookText.Text = "MakeAppointment.StepConfirm.PhoneBookText.Text".GetLocalizedString(); ;

			btnBack.Text = "MakeAppointment.ButtonBack.Text".GetLocalizedString();
			btnNext.Text = "MakeAppointment.ButtonNext.Text".GetLocalizedString();

			// Joins two localized strings with a space to build the spoken label of the back
			// button.
			btnBack.ContentDescription = $"{"MakeAppointmentStepDataFormView.Title".GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
			btnNext.ContentDescription = "MakeAppointment.ButtonNextFinish.AccesibilityText".GetLocalizedString();

			notarialTitle.Text = "MakeAppointment.StepConfirm.NotarialDocumentTitle.Text".GetLocalizedString();
			protocolNumberTitle.Text = "MakeAppointment.StepConfirm.ProtocolNumberTitle.Text".GetLocalizedString();
			documentDateTitle.Text = "MakeAppointment.StepConfirm.DocumentDateTitle.Text".GetLocalizedString();
			notaryTitle.Text = "MakeAppointment.StepConfirm.NotaryTitle.Text".GetLocalizedString();
			provinceTitle.Text = "MakeAppointment.StepConfirm.ProvinceTitle.Text".GetLocalizedString();
			municipalityTitle.Text = "MakeAppointment.StepConfirm.MunicipalityTitle.Text".GetLocalizedString();

			// The switch description depends on the current toggle state, so it is refreshed
			// together with the static texts.
			UpdateSwitchAccessibility();
		}

		/// <summary>
		/// Fills every section from the draft and keeps a reference to it. PersonalData is
		/// dereferenced without a check, so the draft must carry it.
		/// </summary>
		public void SetData(AppointmentDraft _appointment)
		{
			appointment = _appointment;
			var existingUser = _appointment.PersonalData;

			nifText.Text = existingUser.NIF;
			nameText.Text = existingUser.UserFullName;
			phoneText.Text = existingUser.Phone;

			// A null or empty mail hides the whole mail row; any other value shows it with the
			// address.
			if (existingUser.Mail != null && existingUser.Mail != "")
			{
				mailLinear.Visibility = ViewStates.Visible;
				mailText.Text = existingUser.Mail;
			}
			else
			{
				mailLinear.Visibility = ViewStates.Gone;
			}

			// Three cases: face to face shows the office address, video shows the requirements
			// block, and any other value only sets the channel title to the phone text. The
			// address and video blocks are only ever made visible here.
			if (_appointment.AppointmentTypeSelected == AppointmentTypeEnum.FaceToFace)
			{
				channelTitle.Text = "MakeAppointment.StepConfirm.ChannelTitleOffice.Text".GetLocalizedString();
				// Name and address are joined with one space, for example "Office A" and "Main St
				// 1" give "Office A Main St 1".
				var address = _appointment.OfficeName + " " + _appointment.OfficeAddress;
				addressText.Text = address;

				addressOfficeLinear.Visibility = ViewStates.Visible;
			}
			else if (_appointment.AppointmentTypeSelected == AppointmentTypeEnum.Video)
			{
				var text = "MakeAppointment.StepConfirm.VideoRequirementsText.Text".GetLocalizedString();
				var splittedText = text.Split("http");
				var textToShow = splittedText[0];
				for (int i = 1; i < splittedText.Length; i++)
				{
					textToShow += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + splittedText[i];
				}
				// Compact HTML mode turns anchors into link spans, and LinkMovementMethod makes
				// those spans respond to taps.
				videoRequirementsText.TextFormatted = HtmlCompat.FromHtml(textToShow, HtmlCompat.FromHtmlModeCompact);
				videoRequirementsText.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

				channelTitle.Text = "MakeAppointment.StepTwoVideoButton.Text".GetLocalizedString();
				videoRequirementsTitle.Text = "MakeAppointment.StepConfirm.VideoRequirementsTitle.Text".GetLocalizedString();
				// The spoken description comes from a separate accessibility key rather than from
				// the rewritten link text.
				videoRequirementsText.ContentDescriptionFormatted = HtmlCompat.FromHtml("MakeAppointment.StepConfirm.VideoRequirementsText.AccessibilityText".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
				videoRequirementsLinear.Visibility = ViewStates.Visible;
			}
			else
			{
				channelTitle.Text = "MakeAppointment.StepTwoPhoneButton.Text".GetLocalizedString();
			}

			// The notarial block is hidden only when either value equals the empty string exactly;
			// a null value does not equal string.Empty and takes the visible branch.
			if (appointment.PersonalData.DataDocNotarial == string.Empty || appointment.PersonalData.NumProtocol == string.Empty)
			{
				notarialView.Visibility = ViewStates.Gone;
			}
			else
			{
				notarialView.Visibility = ViewStates.Visible;
				protocolNumberValue.Text = appointment.PersonalData.NumProtocol;
				documentDateValue.Text = appointment.PersonalData.DataDocNotarial;

				// Province and municipality are checked independently, so either row can be hidden
				// while the other is shown.
				if (appointment.PersonalData.Provincia == null)
				{
					provinceView.Visibility = ViewStates.Gone;
				}
				else
				{
					provinceView.Visibility = ViewStates.Visible;
					provinceValue.Text = appointment.PersonalData.Provincia.Value;
				}

				if (appointment.PersonalData.Municipi == null)
				{
					municipalityView.Visibility = ViewStates.Gone;
				}
				else
				{
					municipalityView.Visibility = ViewStates.Visible;
					municipalityValue.Text = appointment.PersonalData.Municipi.Value;
				}

				// The flag "S" shows the localized out-of-region text; any other value, null
				// included, reads Notari.Value.
				notaryValue.Text = appointment.PersonalData.NotariNoCatalunya == "S"
					? "MakeAppointment.StepConfirm.OutOfCatalunya.Text".GetLocalizedString()
					: appointment.PersonalData.Notari.Value;
			}

			// The same string is parsed later in SaveCalendar with the pattern "dd/MM/yyyy HH:mm".
			dateText.Text = _appointment.GetDateWithHour;

			#region Procedure Type

			appointmentTypeText.Text = _appointment.ProcedureName;

			SetDocs(_appointment.ProcedureCodType);

			#endregion
		}

		/// <summary>
		/// Flips the state and then updates the drawable and the spoken description, so the three
		/// always agree; the switch click and the back button both call it.
		/// </summary>
		void ToggleAddToPhoneBookSwitch()
		{
			isAddToPhoneBookSwitchChecked = !isAddToPhoneBookSwitchChecked;
			phoneBookSwitch.SetBackgroundResource(isAddToPhoneBookSwitchChecked ? Resource.Drawable.switch_on : Resource.Drawable.switch_off);
			UpdateSwitchAccessibility();
		}

		void UpdateSwitchAccessibility()
		{
			phoneBookSwitch.ContentDescription = isAddToPhoneBookSwitchChecked
				? "MakeAppointment.StepConfirm.PhoneBookSwitchSelected.AccesibilityText".GetLocalizedString()
				: "MakeAppointment.StepConfirm.PhoneBookSwitchNotSelected.AccesibilityText".GetLocalizedString();
		}

		/// <summary>
		/// Maps nine procedure codes to a localization key prefix; for example "CO" reads
		/// "MakeAppointment.StepConfirm.DocsCO.Text" and the matching ".AccessibilityText". A null
		/// or unknown code falls to the discard arm and hides the docs section.
		/// </summary>
		void SetDocs(string procedureCodType)
		{
			var docsTextKey = procedureCodType switch
			{
				"TPAJ" => "MakeAppointment.StepConfirm.DocsTPAJ",
				"SUDO" => "MakeAppointment.StepConfirm.DocsSUDO",
				"VIE" => "MakeAppointment.StepConfirm.DocsVIE",
				"AATT" => "MakeAppointment.StepConfirm.DocsAATT",
				"DAV" => "MakeAppointment.StepConfirm.DocsDAV",
				"CO" => "MakeAppointment.StepConfirm.DocsCO",
				"RE" => "MakeAppointment.StepConfirm.DocsRE",
				"CGDD" => "MakeAppointment.StepConfirm.DocsCGDD",
				"PA06" => "MakeAppointment.StepConfirm.DocsPA06",
				_ => null,
			};

			if (docsTextKey == null)
			{
				docsLinear.Visibility = ViewStates.Gone;
				return;
			}

			var text = $"{docsTextKey}.Text".GetLocalizedString();
			// Applies the same "http" rewriting as the video requirements text, so links in the
			// docs text open through the same scheme.
			var splittedText = text.Split("http");
			var textToShow = splittedText[0];
			for (int i = 1; i < splittedText.Length; i++)
			{
				textToShow += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + splittedText[i];
			}
			docsText.TextFormatted = HtmlCompat.FromHtml(textToShow, HtmlCompat.FromHtmlModeCompact);
			docsText.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;

			docsText.ContentDescriptionFormatted = HtmlCompat.FromHtml($"{docsTextKey}.AccessibilityText".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
		}

		/// <summary>
		/// Opens the calendar event editor for the appointment, then runs whenAdded. Since
		/// StartActivity only launches the editor, the callback runs whether or not the user saves
		/// the event.
		/// </summary>
		public void SaveCalendar(Action whenAdded)
		{
			try
			{
				// If the stored string does not match the pattern, ParseExact throws; the
				// exception leaves the method and whenAdded is skipped.
				var dateOfAppointment = DateTime.ParseExact(appointment.GetDateWithHour, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);

				var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				// The offset is taken for the appointment's own date, so a daylight-saving change
				// between now and then is accounted for.
				var timeDifferenceFromUtc = TimeZoneInfo.Local.GetUtcOffset(dateOfAppointment);

				var intent = new Intent(Intent.ActionEdit);
				intent.SetType("vnd.android.cursor.item/event");
				// Ticks since the epoch minus the local offset, divided by 10,000 ticks per
				// millisecond, give UTC milliseconds. For example, at a local offset of +1 hour,
				// 10:00 local becomes the instant of 09:00 UTC.
				intent.PutExtra("beginTime", ((dateOfAppointment.Ticks - epoch.Ticks - timeDifferenceFromUtc.Ticks) / TimeSpan.TicksPerMillisecond));
				intent.PutExtra("time", true);
				intent.PutExtra("title", appointment.ProcedureName);
				// The draft's procedure name becomes the event title; the event editor is a
				// separate activity, so this view keeps no result from it.
				Context.StartActivity(intent);
			}
			catch (Exception e)
			{
				throw e;
			}

			whenAdded?.Invoke();
		}
	}
}
