/*
 * Presents an offer as a card for lists and maps. Images, brand, dates and reward come from the
 * OfferModel. Countdown text and a progress fraction are derived from the begin and end dates and
 * the current clock. A shopping-list button forwards to caller-supplied add and remove actions and
 * switches its title with HasInShoppingList. Only AddToShoppingVisible, AddToShoppingTitle and
 * Description raise change notifications; the other values are computed on read or fixed at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels.Elements
{
	public class OfferCellElement : MvxNotifyPropertyChanged, IOfferCellElement
	{
		private bool _hasInShoppingList;

		public OfferCellElement(OfferModel model,
			IList<BrandModel> brandModels = null,
			Action<OfferCellElement> addToShoppingListAction = null,
			Action<OfferCellElement> removeFromShoppingListAction = null,
			bool hasInShoppingList = false)
		{
			Entity = model;
			// Images are looked up by size description: the wide 700x350 image for the card and
			// 224x224 for the merchant view.
			ImageModel = model.Images?.GetImageByDescription("700x350");
			MerchantOfferImageModel = model.Images?.GetImageByDescription("224x224");
			BrandModels = brandModels ?? new List<BrandModel>();

			// A thumbnail type that OfferRewardCellElement does not handle makes that constructor
			// throw, so this constructor throws too.
			if (Entity.RewardThumbnail != null)
				Reward = new OfferRewardCellElement(Entity.RewardThumbnail);

			AddToShoppingListAction = addToShoppingListAction;
			RemoveFromShoppingListAction = removeFromShoppingListAction;

			// Must run after Reward is assigned, because HasReward reads it. The button shows only
			// when an add action exists and the offer has a reward.
			AddToShoppingVisible = AddToShoppingListAction != null && HasReward;
			// Assigned through the property so the setter also fills AddToShoppingTitle.
			HasInShoppingList = hasInShoppingList;
			Description = Entity?.Description;
		}

		protected Action<OfferCellElement> AddToShoppingListAction { get; }
		protected Action<OfferCellElement> RemoveFromShoppingListAction { get; }

		public bool HasInShoppingList
		{
			get => _hasInShoppingList; 
			set
			{
				_hasInShoppingList = value;
				// The title is switched to the add or remove text each time membership changes; it
				// raises a notification through AddToShoppingTitle.
				AddToShoppingTitle = !_hasInShoppingList
					? Localize.GetText("OffersViewModel.Buttons.AddToShoppingList") 
					: Localize.GetText("OffersViewModel.Buttons.RemoveFromShoppingList");
			}
		}

		/// <summary>
		/// Same lookup as ImageModel, but repeated on every read instead of being stored.
		/// </summary>
		public ImageModel OfferImageModel => Entity.Images?.GetImageByDescription("700x350");
		public bool HasImage => ImageModel?.FileId != null;

		public virtual ImageModel MerchantOfferImageModel { get; }
		public bool HasMerchantOfferImage => MerchantOfferImageModel?.FileId != null;

		public bool HasBrandImage => BrandImageModel?.FileId != null;
		/// <summary>
		/// True once OfferType is set to a value other than the enum's default.
		/// </summary>
		public bool ShowDiscriptionForCard => OfferType.GetValueOrDefault() != default(CommunicationOfferType);

		private ImageModel _brandImageModel;
		public ImageModel BrandImageModel
		{
			get
			{
				// Takes the 300x150 image of the first brand. A null result is not cached, so the
				// lookup repeats until it finds one.
				return _brandImageModel ??= BrandModels.FirstOrDefault()?.Images.GetImageByDescription("300x150");
			}
		}

		public string ShortDescription => Entity?.ShortDescription;

		public string MapDescription => Entity.Description.GetShortString(1);

		public string MapTitle => Entity.Title.GetShortString(1);

		public string StartDateString => StringsHelper.ComposeDateRangeString(Entity.Begin, null, true);
		public bool HasStartDate => Entity.Begin != null;
		public bool HasDate => Entity.Begin != null || Entity.End != null;
		public string EndDateString => StringsHelper.ComposeDateRangeString(null, Entity.End, true);
        public bool HasEndDate => Entity.End!= null;
        public CommunicationOfferType? OfferType { get; set; }

        /// <summary>
        /// Measured from DateTime.Now, so the value changes between reads and goes negative once
        /// the offer has ended.
        /// </summary>
        protected TimeSpan LeftTime => Entity.End.HasValue
                ? (TimeSpan)(Entity.End.Value - DateTime.Now)
                : TimeSpan.Zero;

		protected TimeSpan AllTime => Entity.End.HasValue
			? Entity.Begin.HasValue
				? (TimeSpan)(Entity.End.Value - Entity.Begin.Value)
				: TimeSpan.Zero
			: TimeSpan.Zero;

		protected TimeSpan PartTime => Entity.Begin.HasValue
				? (TimeSpan)(DateTime.Now - Entity.Begin.Value)
				: TimeSpan.Zero;

		/// <summary>
		/// Fraction of the offer period already elapsed. For example, begin 10 days ago and end in
		/// 10 days gives 14400 / 28800 = 0.5.
		/// </summary>
		public float LeftProgress => (float)(PartTime.TotalMinutes / AllTime.TotalMinutes);

		public bool LeftProgressHidden => !HasEndDate;

		/// <summary>
		/// The command is created once and reads HasInShoppingList at each execution to choose
		/// between the remove and add actions.
		/// </summary>
		public IMvxCommand AddToShoppingListCommand => _addToShoppingListCommand ??= new MvxCommand(() =>
		{
			if (HasInShoppingList)
			{
				RemoveFromShoppingListAction?.Invoke(this);
				return;
			}

			AddToShoppingListAction?.Invoke(this);
		});

		private IMvxCommand _addToShoppingListCommand;

		private bool _addToShoppingVisible;
		public bool AddToShoppingVisible { get => _addToShoppingVisible; set => SetProperty(ref _addToShoppingVisible, value); }

		private string _addToShoppingTitle;
		public string AddToShoppingTitle { get => _addToShoppingTitle; set => SetProperty(ref _addToShoppingTitle, value); }
		public OfferModel Entity { get; }
		public virtual string Title => Entity.Title;
		public virtual string Description
		{
			get => _description;
			set => SetProperty(ref _description, value);
		}

		public virtual string BrandTitle => BrandModels.FirstOrDefault()?.Name;
		private string _description;

		public virtual string DateRangeString => StringsHelper.ComposeDateRangeString(Entity.Begin, Entity.End);

		/// <summary>
		/// With an end date, gives the localized "until end" text, remaining days and hours, and a
		/// space between them when days or hours are non-zero. Without an end date, it falls back
		/// to the full date range.
		/// </summary>
		public string DateExpireString => (!LeftProgressHidden
			? Localize.GetText("OffersViewModel.Text.UntilEnd") + " " + LeftTime.GetSmartDays() + (LeftTime.Hours!=0 | LeftTime.Days!=0? " " : "")+ LeftTime.GetSmartHours()
			: DateRangeString);

		public virtual ImageModel ImageModel { get; }

		public bool HasReward => Reward != null;

		public bool HasMerchants => Entity.MerchantsCount > 0;

		public CellElement Reward { get;}

		public IList<BrandModel> BrandModels { get; }
	}
}
