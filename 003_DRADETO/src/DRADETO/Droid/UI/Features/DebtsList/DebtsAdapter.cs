/*
 * Binds a list of debts to RecyclerView rows and tracks which debts the user has picked for
 * payment. OnCreateViewHolder inflates a row and gives it two callbacks. A tap on the row goes to
 * DebtActionClick, and a tap on its detail button goes to DebtDetailActionClick; both look up the
 * debt through the holder's LayoutPosition. In debts mode, DebtActionClick toggles the debt in the
 * shared selected list, raises SelectionChanged with the new count and rebinds every row, so
 * OnBindViewHolder can style each row by whether its debt is in that list.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Utils;
using String = System.String;
using System;
using Android.Text;
using System.Collections.Generic;
using System.Linq;

namespace DRADETO.Droid.UI.Features.DebtsList
{
	public class DebtsAdapter : RecyclerView.Adapter
	{
		private class HeaderViewHolder : RecyclerView.ViewHolder
		{
			public readonly ImageView imageLogo;

			public HeaderViewHolder(View itemView) : base(itemView)
			{
				imageLogo = itemView.FindViewById<ImageView>(Resource.Id.imageLogo);
			}
		}

		/// <summary>
		/// Caches the views of one debt row so binding does not repeat FindViewById, and routes the
		/// row's two tap targets to the adapter callbacks.
		/// </summary>
		private class DataViewHolder : RecyclerView.ViewHolder
		{
			public Button detailButton { get; set; }

			public View CellView { get; set; }
			public TextView totalAmountText { get; set; }
			public TextView descriptionText { get; set; }
			public TextView totalAmountValueText { get; set; }
			public TextView codeTitle { get; set; }
			public TextView codeText { get; set; }
			public LinearLayout debtStatusTag { get; set; }
			public TextView debtStatusText { get; set; }
			public ImageView debtIcon { get; set; }
			public ImageView codeIcon { get; set; }
			public ImageView euroIcon { get; set; }
			public LinearLayout content { get; set; }
			public ImageView debtCheckIcon { get; set; }


			public View item;

			public DataViewHolder(View itemView, Action<int> listener, Action<int> listenerDetail) : base(itemView)
			{
				item = itemView;
				detailButton = itemView.FindViewById<Button>(Resource.Id.debtSeeDetailButton);

				// LayoutPosition is read when the tap happens, not when the holder is built, so a
				// recycled holder reports the row it currently shows.
				itemView.Click += (o, e) => listener(LayoutPosition);
				detailButton.Click += (o, e) => listenerDetail(LayoutPosition);

				CellView = itemView.FindViewById(Resource.Id.SelectableCellFrame);
				totalAmountText = itemView.FindViewById<TextView>(Resource.Id.debtPendingTotalAmountText);
				descriptionText = itemView.FindViewById<TextView>(Resource.Id.debtDescriptionText);
				totalAmountValueText = itemView.FindViewById<TextView>(Resource.Id.debtValueAmountText);
				codeTitle = itemView.FindViewById<TextView>(Resource.Id.debtCodeTitle);
				codeText = itemView.FindViewById<TextView>(Resource.Id.debtCodeText);
				debtStatusTag = itemView.FindViewById<LinearLayout>(Resource.Id.debtStatusTag);
				debtStatusText = itemView.FindViewById<TextView>(Resource.Id.debtStatusText);

				codeIcon = itemView.FindViewById<ImageView>(Resource.Id.debtCodeIcon);
				euroIcon = itemView.FindViewById<ImageView>(Resource.Id.debtEuroIcon);
				debtIcon = itemView.FindViewById<ImageView>(Resource.Id.debtIcon);

				debtCheckIcon = itemView.FindViewById<ImageView>(Resource.Id.debtCheckIcon);

				content = itemView.FindViewById<LinearLayout>(Resource.Id.debtContent);
			}
		}

		/// <summary>
		/// SelectionChanged carries the number of selected debts after a toggle. DebtDetailClicked
		/// fires for the detail button. DebtClicked fires when a TeTrava debt is tapped in debts
		/// mode and so can't be selected.
		/// </summary>
		public event EventHandler<int> SelectionChanged;
		public event EventHandler<DebtInfo> DebtDetailClicked;
		public event EventHandler<DebtInfo> DebtClicked;

		/// <summary>
		/// Debts chosen for payment, matched through List.Contains and so through DebtInfo's
		/// Equals; the fragment reads this same list object from the SelectionChanged sender.
		/// </summary>
		public List<DebtInfo> selected;
		bool listModeDebts;

		List<DebtInfo> data;

		/// <summary>
		/// The list is kept as given, and the selection starts empty for each new adapter.
		/// </summary>
		public DebtsAdapter(List<DebtInfo> data, bool listModeDebts)
		{
			this.data = data;
			this.listModeDebts = listModeDebts;
			selected = new List<DebtInfo>();
		}

		public override int ItemCount
		{
			get { return data.Count; }
		}

		/// <summary>
		/// Each bind sets the texts, icons and backgrounds again, because a recycled holder still
		/// shows the values of the row it held before.
		/// </summary>
		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// GetItemViewType returns 0 for every position and OnCreateViewHolder only builds
			// DataViewHolder, so this cast gets a DataViewHolder.
			var viewHolder = holder as DataViewHolder;

			var viewModel = data[position];

			viewHolder.detailButton.Text = "DebtItem.SeeDetailButton.Text".GetLocalizedString();
			viewHolder.detailButton.ContentDescription = String.Format("DebtItem.SeeDetailButton.AccesibilityText".GetLocalizedString(), viewModel.ConcepteTributari);

			viewHolder.totalAmountText.Text = "DebtItem.PendingTotalAmount.Text".GetLocalizedString();
			viewHolder.codeTitle.Text = "DebtItem.CodeDebt.Text".GetLocalizedString();

			viewHolder.codeText.Text = data.ElementAt(position).CodDeute.ToString();
            viewHolder.descriptionText.Text = viewModel.ConcepteTributari;

            viewHolder.totalAmountValueText.Text = DRADETO.Domain.Utils.Utils.ToCurrencyString(viewModel.ImportPendent);

			viewHolder.CellView.SetBackgroundColor(Color.White);

			viewHolder.content.SetBackgroundColor(Color.ParseColor("#faf9f9"));

			// Selection styling applies only in debts mode. A selected row gets the selected cell
			// drawable, the check icon and the tinted content background. In paid mode every row
			// gets the paid cell background.
			if (listModeDebts)
			{
				if (selected.Contains(viewModel))
				{
					viewHolder.CellView.SetBackgroundResource(Resource.Drawable.selectable_cell_selected);
					viewHolder.debtCheckIcon.Visibility = ViewStates.Visible;
					viewHolder.content.SetBackgroundColor(Color.ParseColor("#f4fef3"));
				}
				else
				{
					viewHolder.CellView.SetBackgroundResource(Resource.Drawable.selectable_cell_background);
					viewHolder.debtCheckIcon.Visibility = ViewStates.Gone;
					viewHolder.content.SetBackgroundColor(Color.ParseColor("#faf9f9"));
				}
			}
			else
			{
				viewHolder.CellView.SetBackgroundResource(Resource.Drawable.selectable_payed_cell_background);
			}

			//el deute està pendent de pagar 
			if (viewModel.EstatDeute == DomainConstants.DEBT_NO_PAGAT)
			{
                // Unpaid debts are checked in order: TeTrava, then TeFraccionament, then
                // EnFaseEmbargament, then plain not paid, so a debt with both TeTrava and
                // TeFraccionament shows only the first badge. Only the TeTrava case greys the cell
                // and its icons.
                if (viewModel.TeTrava)
				{
					viewHolder.debtStatusTag.SetBackgroundResource(Resource.Drawable.badge_review_status_background);
					viewHolder.debtStatusText.Text = "DebtItem.Status.Foreclosure".GetLocalizedString();
					viewHolder.debtStatusText.SetTextColor(Android.Graphics.Color.ParseColor("#a30014"));
					viewHolder.CellView.SetBackgroundColor(Android.Graphics.Color.ParseColor("#f5f5f5"));
					viewHolder.content.SetBackgroundColor(Android.Graphics.Color.ParseColor("#f5f5f5"));

					viewHolder.codeIcon.SetImageResource(Resource.Drawable.list_code_grey);
					viewHolder.euroIcon.SetImageResource(Resource.Drawable.list_euro_grey);
				}
				else if (viewModel.TeFraccionament)
				{
					viewHolder.debtStatusTag.SetBackgroundResource(Resource.Drawable.badge_accepted_status_background);
					viewHolder.debtStatusText.Text = "DebtItem.Status.Postponed".GetLocalizedString();
					viewHolder.debtStatusText.SetTextColor(Android.Graphics.Color.ParseColor("#004e9b"));

					viewHolder.codeIcon.SetImageResource(Resource.Drawable.list_code_blue);
					viewHolder.euroIcon.SetImageResource(Resource.Drawable.list_euro_blue);
				}
				else if (viewModel.EnFaseEmbargament)
				{
					viewHolder.debtStatusTag.SetBackgroundResource(Resource.Drawable.badge_pending_status_background);
					viewHolder.debtStatusText.Text = "DebtItem.Status.InPhase".GetLocalizedString();
					viewHolder.debtStatusText.SetTextColor(Android.Graphics.Color.ParseColor("#7a4b00"));

					viewHolder.codeIcon.SetImageResource(Resource.Drawable.list_code_blue);
					viewHolder.euroIcon.SetImageResource(Resource.Drawable.list_euro_blue);
				}
				else
				{
					viewHolder.debtStatusTag.SetBackgroundResource(Resource.Drawable.badge_pending_status_background);
					viewHolder.debtStatusText.Text = "DebtItem.Status.NotPayed".GetLocalizedString();
					viewHolder.debtStatusText.SetTextColor(Android.Graphics.Color.ParseColor("#7a4b00"));

					viewHolder.codeIcon.SetImageResource(Resource.Drawable.list_code_blue);
					viewHolder.euroIcon.SetImageResource(Resource.Drawable.list_euro_blue);
				}

				viewHolder.debtIcon.ContentDescription = "DebtItem.Debt.AccesibilityText".GetLocalizedString();

				viewHolder.debtIcon.SetImageResource(viewModel.TeTrava ? Resource.Drawable.ic_cell_list_bluelock : Resource.Drawable.ic_cell_list_blue);

				// Builds the spoken row label from the concept, the kind of item, the one-based
				// position, the list size and the selection state; for the third row of five it
				// passes 3 and 5.
				viewHolder.CellView.ContentDescription = String.Format(
					"DebtItem.Cell.AccesibilityText".GetLocalizedString(),
					viewModel.ConcepteTributari,
					"DebtItem.Debt.AccesibilityText".GetLocalizedString(),
					position+1,
					data.Count,
					Selected(position) ? "DebtItem.CellSelected.AccesibilityText".GetLocalizedString() : "DebtItem.CellNoSelected.AccesibilityText".GetLocalizedString()
				);
			}
			else
			{
				// Any status other than DEBT_NO_PAGAT is shown as paid, with the lock icon and the
				// success badge.
				viewHolder.debtIcon.SetImageResource(Resource.Drawable.ic_cell_list_bluelock);
				viewHolder.debtIcon.ContentDescription = "DebtItem.Payed.AccesibilityText".GetLocalizedString();

				viewHolder.CellView.ContentDescription = String.Format(
					"DebtItem.Cell.AccesibilityText".GetLocalizedString(),
					viewModel.ConcepteTributari,
					"DebtItem.Payed.AccesibilityText".GetLocalizedString(),
					position + 1,
					data.Count,
					Selected(position) ? "DebtItem.CellSelected.AccesibilityText".GetLocalizedString() : "DebtItem.CellNoSelected.AccesibilityText".GetLocalizedString()
				);

				viewHolder.debtStatusTag.SetBackgroundResource(Resource.Drawable.badge_success_status_background);
				viewHolder.debtStatusText.Text = "DebtItem.Status.Payed".GetLocalizedString();
				viewHolder.debtStatusText.SetTextColor(Android.Graphics.Color.ParseColor("#006125"));
			}
		}

		public override int GetItemViewType(int position)
		{
			return 0; // 0 = data
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			return new DataViewHolder(LayoutInflater.From(parent.Context)
					.Inflate(Resource.Layout.item_debts_list, parent, false), DebtActionClick, DebtDetailActionClick);
		}

		/// <summary>
		/// Does nothing outside debts mode. A selected debt is removed from the selection. An
		/// unselected debt is added, unless it is TeTrava, in which case DebtClicked is raised and
		/// the selection stays as it was. In all three cases the whole list is then rebound, which
		/// refreshes check icons and spoken selection states.
		/// </summary>
		void DebtActionClick(int position)
		{
			if (listModeDebts)
			{
				if (selected.Contains(data[position]))
				{
					selected.Remove(data[position]);
					SelectionChanged?.Invoke(this, selected.Count);
				}
				else
				{
                    if (!data[position].TeTrava)
					{
						selected.Add(data[position]);
						SelectionChanged?.Invoke(this, selected.Count);
					}
					else
                    {
						DebtClicked?.Invoke(this, data[position]);
                    }
				}

				NotifyDataSetChanged();
			}
		}

		/// <summary>
		/// Raised in both modes with the debt at the tapped position.
		/// </summary>
		void DebtDetailActionClick(int position)
		{
			DebtDetailClicked?.Invoke(this, data[position]);
		}

		/// <summary>
		/// Feeds the accessibility label with the same Contains test used by the row styling.
		/// </summary>
		bool Selected(int position)
		{
			return selected.Contains(data[position]);
		}
	}
}
