/*
 * Shows a list of news items and passes the tapped item to the presenter. SetNews replaces the
 * adapter on each call and subscribes to its NewClicked event. Items marked External first show a
 * confirmation dialog, and only its continue button passes the item on. Other items go to the
 * presenter at once. Presenter dialog requests go through ShowDialog.
 */
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Utils;
using DRADETO.Droid;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.NewsList;
using Java.Lang;
using System;
using Math = System.Math;
using AndroidX.RecyclerView.Widget;
using Uri = Android.Net.Uri;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace DRADETO.Droid.UI.Features.NewsList
{
	public class NewsListFragment : DRADETOBaseFragment<NewsListPresenter>, NewsListUI
	{
		public static NewsListFragment NewInstance()
		{
			return new NewsListFragment();
		}

		// UI VIEWS
		ImageButton buttonBack;
		TextView textHeader;
		RecyclerView recyclerView;

		// ADAPTER
		NewsAdapter adapter;

		protected override void AssingPresenterView()
		{
			presenter.View = this;
		}

		protected override void AssingViews(View view)
		{
			buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
			textHeader = view.FindViewById<TextView>(Resource.Id.textHeader);
			recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);

			recyclerView.SetLayoutManager(new LinearLayoutManager(Context));

			buttonBack.Click += delegate { presenter.BackClicked(); };

			// ImportantForAccessibility.No applies to the RecyclerView itself, not to its child
			// rows.
			recyclerView.ImportantForAccessibility = ImportantForAccessibility.No;
			textHeader.SetAccessibilityHeadingApi(true);
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.fragment_news_list;
		}

		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			textHeader.Text = "News.Header.Text".GetLocalizedString();
			buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
		}

		public void SetNews(IEnumerable<NewInfo> data)
		{
			// The data is copied into a new list, and a fresh adapter with its own NewClicked
			// subscription replaces any earlier one.
			adapter = new NewsAdapter(data.ToList());

			adapter.NewClicked += (o, info) =>
			{
				if (info.External)
				{
					var dialog = new BaseErrorDialog(DomainConstants.DialogType.Warning, "Webview.Dialog.Title.Text", null);

					var content = LayoutInflater.Inflate(Resource.Layout.fragment_base_error_content, null);

					var desctxt = content.FindViewById<TextView>(Resource.Id.textDescription);
					var btnApprove = content.FindViewById<Button>(Resource.Id.btnAction);
					var btnCancel = content.FindViewById<Button>(Resource.Id.btnActionCancel);

					// The dialog is dismissed before the presenter gets the item. Cancel only
					// dismisses, so the item is not opened.
					btnApprove.Click += delegate
                    {
						dialog.Dismiss();
						presenter.NewClicked(info);
					};

					btnCancel.Click += delegate
					{
						dialog.Dismiss();
					};

					desctxt.Text = "Webview.Dialog.Description.Text".GetLocalizedString();
					btnApprove.Text = "Webview.Dialog.Continue.Text".GetLocalizedString();
					btnCancel.Text = "Webview.Dialog.Cancel.Text".GetLocalizedString();

					dialog.SetContent(content);

					var transaction = FragmentManager.BeginTransaction();
					dialog.Show(transaction, "webview_dialog");
				}
				else
				{
					presenter.NewClicked(info);
				}
			};

			recyclerView.SetAdapter(adapter);
		}

		public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
		{
			this.CreateAndShowSimpleDialog(title: title, description: description, btnTitle: btnTitle, btnAction: btnAction, type: type);
		}

		/// <summary>
		/// Delegates to the Extensions.GetName helper, passing this fragment.
		/// </summary>
		public string GetName()
		{
			return DRADETO.Droid.Utils.Extensions.GetName(this);
		}
	}
}
