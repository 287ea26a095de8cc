/*
 * Shows the user's debts in two tabs, pending and paid, and lets the user pick pending debts to
 * pay together. Tab taps go to the presenter, which answers through SetListMode and SetDebts.
 * SetDebts reads the mode flag set by SetListMode, so the mode must be set first for a new list to
 * land on the right tab. Each SetDebts call builds a new DebtsAdapter and subscribes to its
 * events; the SelectionChanged handler takes the adapter's selected list, which the multiple-pay
 * button hands to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Utils;
using DRADETO.Presentation.UI.Features.DebtsList;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Tabs;
using Android.Graphics;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Domain;
using Android.OS;
using Android.Content;
using Android.Graphics.Drawables;

namespace DRADETO.Droid.UI.Features.DebtsList
{
	public class DebtsListFragment : DRADETOBaseFragment<DebtsListPresenter>, DebtsListUI
	{
		public static DebtsListFragment NewInstance()
		{
			return new DebtsListFragment();
		}

		// UI VIEWS
		ImageButton buttonBack;

		TextView textHeader;

		TextView textDescription;

		TabLayout tabLayout;

		RecyclerView recyclerView;

		DebtsAdapter adapter;

		LinearLayout layoutNoItem;
		TextView textNoItem;

		Button payButton;
		Button payMultipleButton;

		/// <summary>
		/// Holds the mode last passed to SetListMode; each new adapter receives it.
		/// </summary>
		bool listModeDebts;

		Button scanButton;

		/// <summary>
		/// After the first selection change this is the adapter's own selected list object, so
		/// later toggles show up here as well.
		/// </summary>
		List<DebtInfo> debtsSelected = new List<DebtInfo>();

		/// <summary>
		/// Count used to label the multiple-pay button; ApplyTranslates reads it too.
		/// </summary>
		int debtsSelectedCount;

		Button tooltipInfoButton;

		protected override void AssingPresenterView()
		{
			presenter.View = this;
		}

		protected override void AssingViews(View view)
		{
			buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);

			textHeader = view.FindViewById<TextView>(Resource.Id.textHeader);

			textDescription = view.FindViewById<TextView>(Resource.Id.textDescription);

			tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabTaxButtons);

			scanButton = view.FindViewById<Button>(Resource.Id.buttonScan);

			recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);

			recyclerView.SetLayoutManager(new LinearLayoutManager(Context));

			buttonBack.Click += delegate { presenter.BackClicked(); };

			// Tab 0 is the pending list and tab 1 the paid list; other positions are ignored.
			tabLayout.TabSelected += delegate (object o, TabLayout.TabSelectedEventArgs e)
			{
				switch (e.Tab.Position)
				{
					case 0:
						presenter.ListDebtModeClicked();
						break;
					case 1:
						presenter.ListPayedModeClicked();
						break;
				}
			};

			layoutNoItem = view.FindViewById<LinearLayout>(Resource.Id.layoutNoContent);
			textNoItem = view.FindViewById<TextView>(Resource.Id.textNoContent);
			payButton = view.FindViewById<Button>(Resource.Id.buttonPay);
			// Passes null, while the multiple-pay button passes the chosen debts.
			payButton.Click += delegate
			{
				presenter.PayClicked(null);
			};
			payMultipleButton = view.FindViewById<Button>(Resource.Id.buttonPayMultiple);
			payMultipleButton.Click += delegate
			{
				presenter.PayClicked(debtsSelected);
			};

			scanButton.Click += delegate
			{
				presenter.ScanCodeClicked();
			};

			tooltipInfoButton = view.FindViewById<Button>(Resource.Id.buttonTooltipDebtsInfo);
			tooltipInfoButton.Click += delegate (object o, EventArgs e)
			{
				presenter.TooltipInfoClicked();
			};

			textHeader.SetAccessibilityHeadingApi(true);
			textHeader.Focusable = true;
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.fragment_debts_list;
		}

		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			textHeader.Text = "DebtsList.HeaderTitle.Text".GetLocalizedString();
			payButton.Text = "DebtsList.PayButton.Text".GetLocalizedString();
            // The text is parsed as legacy-mode HTML, so markup in the localized string is
            // rendered, and the count fills its first placeholder.
            payMultipleButton.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(string.Format("DebtsList.PayButton.Text".GetLocalizedString(), debtsSelectedCount.ToString()), AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);
            tabLayout.GetTabAt(0).SetText("DebtsList.PendingPaymentSection.Text".GetLocalizedString());
			tabLayout.GetTabAt(1).SetText("DebtsList.PayedDebtsSection.Text".GetLocalizedString());
			textDescription.Text = "DebtsList.SelectDebtTitle.Text".GetLocalizedString();
			scanButton.Text = "DebtsList.ScanCode.Text".GetLocalizedString();

			buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
			scanButton.ContentDescription = "DebtsList.ScanCode.AccesibilityText".GetLocalizedString();
			payButton.ContentDescription = "DebtsList.PayButton.AccesibilityText".GetLocalizedString();
			payMultipleButton.ContentDescription = "DebtsList.PayButton.AccesibilityText".GetLocalizedString();

			tooltipInfoButton.Text = "DebtsList.PayedDebts.Tooltip.Title".GetLocalizedString();
		}

		/// <summary>
		/// Sets only the mode, the empty-state text and the tooltip button; the list itself is
		/// rebuilt when SetDebts runs.
		/// </summary>
		public void SetListMode(bool debts)
		{
			listModeDebts = debts;

			if (debts)
			{
                textNoItem.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml("DebtsList.SelectDebtDescription.Text".GetLocalizedString(), AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);
				tooltipInfoButton.Visibility = ViewStates.Gone;

				SetTabLayoutMarginTop(16);
			}
			else
			{
                textNoItem.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml("DebtsList.SelectPayedDescription.Text".GetLocalizedString(), AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);
				tooltipInfoButton.Visibility = ViewStates.Visible;
				SetTabLayoutMarginTop(8);
			}
		}

		/// <summary>
		/// The value goes into TopMargin unchanged, which Android reads as pixels, and the params
		/// are assigned back so the layout applies the change.
		/// </summary>
		private void SetTabLayoutMarginTop(int marginTop)
		{
			ViewGroup.MarginLayoutParams layoutParams = (ViewGroup.MarginLayoutParams)tabLayout.LayoutParameters;

			layoutParams.TopMargin = marginTop;
			tabLayout.LayoutParameters = layoutParams;
		}

		public void SetDebts(IEnumerable<DebtInfo> data, int totalDebts, IEnumerable<DebtInfo> dataPayed, int totalPayed)
		{
			// Both tab titles are updated whatever the mode. The pending tab uses a localized
			// format with totalDebts, and the paid tab appends totalPayed in brackets; three paid
			// debts with totalPayed 3 add " (3)". Either tab falls back to its plain title when
			// its list is empty.
			if (data.Count() > 0)
			{
				tabLayout.GetTabAt(0).SetText($"{string.Format("DebtsList.PendingPaymentSectionMultiple.Text".GetLocalizedString(), totalDebts.ToString())}");
			}
			else
			{
				tabLayout.GetTabAt(0).SetText("DebtsList.PendingPaymentSection.Text".GetLocalizedString());
			}

			if (dataPayed.Count() > 0)
			{
				tabLayout.GetTabAt(1).SetText($"{"DebtsList.PayedDebtsSection.Text".GetLocalizedString()} ({totalPayed.ToString()})");
			}
			else
			{
				tabLayout.GetTabAt(1).SetText("DebtsList.PayedDebtsSection.Text".GetLocalizedString());
			}

			// reset selection mode
			payMultipleButton.Visibility = ViewStates.Gone;

			//No hi ha elements a la llista
			if ((data == null || data.Count() == 0) && listModeDebts
				|| (dataPayed == null || dataPayed.Count() == 0) && !listModeDebts)
			{
				// Only the current mode's list decides the empty state: in debts mode an empty
				// pending list shows it even if paid debts exist. The early return leaves the
				// previous adapter in place but hidden.
				layoutNoItem.Visibility = ViewStates.Visible;
				recyclerView.Visibility = ViewStates.Gone;
				textDescription.Visibility = ViewStates.Gone;
				return;
			}

			textDescription.Visibility = listModeDebts ? ViewStates.Visible : ViewStates.Gone;

			layoutNoItem.Visibility = ViewStates.Gone;

			// Only the list for the current mode reaches the adapter, copied into a new List that
			// the adapter indexes by position.
			var realList = listModeDebts ? data.ToList() : dataPayed.ToList();

			// adapter

			adapter = new DebtsAdapter(realList, listModeDebts);
			// A new adapter starts with an empty selection, which matches the multiple-pay button
			// being hidden above.
			adapter.DebtDetailClicked += (o, info) =>
			{
				presenter.DebtClicked(info);
			};

			// Runs with the count after each toggle. Zero hides the button, one uses the
			// single-debt text, and more uses a format with the count, for example "3" for three
			// debts.
			adapter.SelectionChanged += (o, selected) =>
			{
				debtsSelected = ((DebtsAdapter)o).selected;
				debtsSelectedCount = debtsSelected.Count;

				if (selected == 0)
				{
					payMultipleButton.Visibility = ViewStates.Gone;
				}
				else
				{
					payMultipleButton.Visibility = ViewStates.Visible;

					if (debtsSelectedCount == 1)
					{
						payMultipleButton.Text = "DebtsList.PayButtonOneDebt.Text".GetLocalizedString();
						payMultipleButton.ContentDescription = "DebtsList.PayButtonOneDebt.AccessibilityText".GetLocalizedString();

						return;
					}

					payMultipleButton.Text = string.Format("DebtsList.PayButtonMultiple.Text".GetLocalizedString(), debtsSelectedCount.ToString());
					payMultipleButton.ContentDescription = string.Format("DebtsList.PayButtonMultiple.AccessibilityText".GetLocalizedString(), debtsSelectedCount.ToString());
				}
			};

			// Raised when a TeTrava debt is tapped in the pending list; instead of selecting it,
			// an error dialog is shown.
			adapter.DebtClicked += (o, info) =>
			{
				this.CreateAndShowSimpleDialog(
					title: "PayDebtTitleDialog.Text".GetLocalizedString(),
					description: "PayDebtRedWarning.Text".GetLocalizedString(),
					btnTitle: "PayDebtTitleBtnDialog.Text".GetLocalizedString(),
					type: DomainConstants.DialogType.Error);
			};

			recyclerView.SetAdapter(adapter);
			recyclerView.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// contentText is a localization key that is translated here, and both action buttons are
		/// hidden. The cast needs the host activity to be BasicActivity, otherwise it throws
		/// InvalidCastException.
		/// </summary>
		public void ShowInfoDialog(string titleText, string contentText)
		{
			var errorDialog = new BaseErrorDialog(DomainConstants.DialogType.Warning, titleText, null);

			var content = LayoutInflater.Inflate(Resource.Layout.fragment_base_error_content, null);

			var descriptionText = content.FindViewById<TextView>(Resource.Id.textDescription);
			var btnApprove = content.FindViewById<Button>(Resource.Id.btnAction);
			var btnCancel = content.FindViewById<Button>(Resource.Id.btnActionCancel);

			btnApprove.Visibility = ViewStates.Gone;
			btnCancel.Visibility = ViewStates.Gone;

			descriptionText.Text = contentText.GetLocalizedString();

			errorDialog.SetContent(content);

			var transaction = ((global::Droid.UI.BasicActivity)Context).SupportFragmentManager.BeginTransaction();
			errorDialog.Show(transaction, "dialog_error");
		}

		public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
		{
			this.CreateAndShowSimpleDialog(title: title, description: description, btnTitle: btnTitle, btnAction: btnAction, type: type);
		}
	}
}
