/*
 * Shows a single news item. The factory stores the NewInfo on the fragment, and the fragment hands
 * it to the presenter when the presenter is attached. SetNew, a NewDetailUI member, fills the
 * title, date, description and optional image from an item. The back and show buttons forward
 * their clicks to the presenter.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Base;
using DRADETO.Domain.Model.News;
using DRADETO.Droid.UI.Controls;
using DRADETO.Presentation.UI.Features.NewDetail;
using DRADETO.Domain.Localization;
using DRADETO.Droid.Utils;

namespace DRADETO.Droid.UI.Features.NewDetail
{
	public class NewDetailFragment : DRADETOBaseFragment<NewDetailPresenter>, NewDetailUI
	{
		// Components
		private ImageButton buttonBack;
		private Button buttonShow;
		private TextView textHeader;
		private TextView textTitle;
		private TextView textDate;
		private TextView textDescription;
		private UriImageView imageView;

		// Variables
		private NewInfo data;

		/// <summary>
		/// Stores the item on the instance before the fragment is shown, so AssingPresenterView has
		/// it to hand to the presenter.
		/// </summary>
		public static NewDetailFragment NewInstance(NewInfo data)
		{
			NewDetailFragment newDetailFragment = new NewDetailFragment();
			newDetailFragment.SetData(data);

			return newDetailFragment;
		}

		private void SetData(NewInfo data)
		{
			this.data = data;
		}

		protected override void AssingPresenterView()
		{
			presenter.View = this;
			// The presenter gets the item stored by NewInstance; a fragment built without the
			// factory passes null here.
			presenter.SetData(data);
		}

		protected override void AssingViews(View view)
		{
			buttonBack = view.FindViewById<ImageButton>(Resource.Id.button_back);
			buttonShow = view.FindViewById<Button>(Resource.Id.new_button_show);
			textHeader = view.FindViewById<TextView>(Resource.Id.label_header);
			textTitle = view.FindViewById<TextView>(Resource.Id.new_text_title);
			textDate = view.FindViewById<TextView>(Resource.Id.new_text_date);
			textDescription = view.FindViewById<TextView>(Resource.Id.new_text_description);
			imageView = view.FindViewById<UriImageView>(Resource.Id.imageView_new);

			buttonBack.Click += (o, e) => presenter.BackClicked();
			buttonShow.Click += (o, e) => presenter.ShowClicked();

			textHeader.SetAccessibilityHeadingApi(true);
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.fragment_new_detail;
		}

		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			textHeader.Text = LocalizationExtension.GetLocalizedString("News.Header.Text");
			buttonShow.Text = LocalizationExtension.GetLocalizedString("News.ButtonShow.Text");
		}

		public void SetNew(NewInfo info)
		{
			textTitle.Text = info.Title;
			// A null PubDate leaves the date text empty; otherwise the date is formatted with the
			// pattern from the General.Date.Format localized string.
			textDate.Text = info.PubDate?.ToString(LocalizationExtension.GetLocalizedString("General.Date.Format"));
			textDescription.Text = info.Description;

			// Clears the earlier image first, so an old picture does not stay visible while a new
			// URL loads or when the item has no image.
			imageView.SetImageResource(Android.Resource.Color.Transparent);

			// Without an image link, Gone removes the view from the layout instead of leaving
			// empty space.
			if (info.ImageLink != null)
			{
				imageView.Visibility = ViewStates.Visible;
				imageView.SetUrl(info.ImageLink);
			}
			else
			{
				imageView.Visibility = ViewStates.Gone;
			}
		}
	}
}
