// Stand-in for the app's back end (not available here): cards, offers and personal goods, brands, merchants, purchase history and the settings lists.
using System.Globalization;
using Caldavex.PublicApi.SDK;

namespace StubServer
{
	public static partial class Server
	{
		static void CardRoutes()
		{
			// The owner as the member is now (renamed since, or unnamed when the card was issued).
			Map("Card/GetCards", c => { c.User.Cards.ForEach(k => k.CardOwnerInfo = Owner(c.User)); return c.User.Cards; });
			Map("Card/GetCard", c => Card(c));
			Map("Card/GetQrCode", c =>
			{
				var card = Card(c);
				if (card.Block == true)
					throw ApiError.Fail("The card is blocked");
				return new QrCodeModel { Code = $"{card.Number}:{Random.Shared.Next(1000000):D6}", LifeTime = c.State.QrLifetimeSeconds };
			});
			Map("Card/SetCardInfo", c => new SetCardActionInfoModel { MaxCountOfMainCardsForUser = c.State.MaxCards, CurrentCountOfMainCards = Plastic(c.User), IsCardSetAllowed = Plastic(c.User) < c.State.MaxCards });
			Map("Card/SetCard", c =>
			{
				var user = c.User;
				var model = c.Body<SetCardModel>();
				if (Plastic(user) >= c.State.MaxCards)
					throw ApiError.Fail("The maximum number of cards is reached");
				user.Cards.Add(NewCard(c.State, user, Take(c.State, PoolCard(c.State, model.CardNumber, model.CvcCode)).Number));
				return null;
			});
			Map("Card/EmitVirtualCardInfo", c => new EmitVirtualCardInfoModel { CurrentCountOfVirtualCards = Virtual(c.User), IsVirtualCardEmissionAllowed = Virtual(c.User) < c.State.MaxVirtualCards });
			Map("Card/EmitVirtualCard", c =>
			{
				var user = c.User;
				if (Virtual(user) >= c.State.MaxVirtualCards)
					throw ApiError.Fail("A virtual card has already been issued");
				var card = NewCard(c.State, user, null, true);
				user.Cards.Add(card);
				return card.Id;
			});
			Map("Card/ChangeBlockState", c =>
			{
				var card = Card(c);
				if (c.Q("password") != c.User.Password)
					throw ApiError.Invalid("password", "Incorrect password");
				card.Block = card.Block != true;
				return null;
			});
			Map("Card/AttachCard", c =>
			{
				var user = c.User;
				var model = c.Body<AttachCardModel>();
				if (Plastic(user) >= c.State.MaxCards)
					throw ApiError.Fail("The maximum number of cards is reached");
				user.PendingCard = PoolCard(c.State, model.CardNumber, model.Password);
				user.Codes["card"] = c.State.SendCode(user.Phone);
				return new BeginAttachCardResultModel { ConfirmCodeLength = c.State.CodeLength };
			});
			Map("Card/AttachCardState", c => new AttachCardState { CardNumber = c.User.PendingCard?.Number, IsStarted = c.User.PendingCard != null, MaxCountOfCards = c.State.MaxCards, CurrentCountOfAttachedCards = Plastic(c.User) });
			Map("Card/AttachCardSendConfirmCode", c =>
			{
				var user = c.User;
				if (user.PendingCard == null)
					throw ApiError.Fail("No card is being attached");
				user.Codes["card"] = c.State.SendCode(user.Phone);
				return null;
			});
			Map("Card/AttachCardConfirm", c =>
			{
				var user = c.User;
				if (user.PendingCard == null)
					throw ApiError.Fail("No card is being attached");
				c.State.CheckCode(user, "card", c.Q("confirmCode"));
				user.Cards.Add(NewCard(c.State, user, Take(c.State, user.PendingCard).Number));
				user.PendingCard = null;
				return null;
			});
			Map("Card/AttachCardCancel", c => { c.User.PendingCard = null; c.User.Codes.Remove("card"); return null; });
			// The new card takes the old one's place and totals; a card with a password needs it (CardPasswordRequired).
			Map("Card/ReplaceCard", c =>
			{
				var user = c.User;
				var old = Card(c);
				var model = c.Body<ReplaceCardModel>();
				if (old.CardActionAccessInfo?.CanReplace != true)
					throw ApiError.Fail("This card cannot be replaced");
				if (model.Password != user.Password)
					throw ApiError.Invalid("password", "Incorrect password");
				var pool = c.State.CardPool.FirstOrDefault(p => p.Number == model.CardNumber) ?? throw ApiError.Invalid("cardNumber", "Unknown card number");
				if (pool.Password != null && model.CardPassword == null)
					return new ReplaceCardResult { ReplaceCardState = ReplaceCardState.CardPasswordRequired };
				var card = NewCard(c.State, user, Take(c.State, PoolCard(c.State, model.CardNumber, model.CardPassword)).Number);
				(card.Accumulated, card.Paid, card.Block) = (old.Accumulated, old.Paid, false);
				user.Cards[user.Cards.IndexOf(old)] = card;
				return new ReplaceCardResult { ReplaceCardState = ReplaceCardState.Ok };
			});
		}

		static void CatalogRoutes()
		{
			Map("PhoneSettings/GetSettingsList", c => c.State.PhoneSettings);
			Map("Version/GetMobileVersion", c => c.State.MobileVersions);
			Map("Geo/PostCoordinate", c => { c.User.Location = c.Body<GeoCoordinateModel>(); return null; });
			Map("Brands/GetBrands", c => Page(c.State.Brands, c.I("filter_from"), c.I("filter_count")));
			Map("Brands/GetBrand", c => c.State.Brands.FirstOrDefault(b => b.Id?.ToString() == c.Q("id")) ?? throw ApiError.Fail("Brand not found"));
			Map("Merchants/GetInfo", c => c.State.Merchants.FirstOrDefault(m => m.Id == c.I("id")) ?? throw ApiError.Fail("Store not found"));
			Map("Merchants/GetMerchants", c =>
			{
				var brand = c.Q("brandId");
				var ids = c.Qs("merchantsIds").Select(int.Parse).ToList();
				var city = c.I("cityId");
				return Page(c.State.Merchants.Where(m => (brand == null || m.BrandId?.ToString() == brand) && (ids.Count == 0 || ids.Contains(m.Id ?? 0)) && (city == null || m.Location?.City?.Id == city)),
					c.I("from"), c.I("count"));
			});

			// Offer categories are not modelled (OfferModel has none), so the category filter selects nothing out.
			Map("Offer/GetOffers", c =>
			{
				var type = c.E<CommunicationOfferType>("filter_type");
				var stage = c.E<OfferState>("filter_offerState");
				var merchant = c.I("filter_merchantId");
				var now = DateTimeOffset.Now;
				var offers = c.State.VisibleOffers(c.OptionalUser).Select(o => Offer(c.State, o.Offer)).Where(o =>
					(type is null or CommunicationOfferType.All || (o is PersonalOfferModel) == (type is CommunicationOfferType.Personal or CommunicationOfferType.PersonalOffer or CommunicationOfferType.PersonalGoods))
					&& Stage(o, now) == Stage(stage ?? OfferState.Active)
					&& (merchant == null || c.State.MerchantsOf(o).Any(m => m.Id == merchant)));
				return Page(offers.OrderByDescending(o => o.Priority ?? 0).ThenBy(o => o.Id), c.I("filter_from"), c.I("filter_count"));
			});
			Map("Offer/GetOffer", c => Offer(c.State, c.State.Offer(c.OptionalUser, c.I("id")).Offer));
			Map("Offer/GetOfferMerchants", c => c.State.MerchantsOf(c.State.Offer(c.OptionalUser, c.I("id")).Offer));
			Map("Offer/GetDetails", c => Page(Details(c, c.State.Offer(c.OptionalUser, c.I("id"))), c.I("from"), c.I("count")));
			Map("Offer/GetDetail", c => Details(c, c.State.Offer(c.OptionalUser, c.I("offerId"))).FirstOrDefault(d => d.Id == c.Q("detailId")) ?? throw ApiError.Fail("Offer item not found"));
			Map("Offer/GetDetailMerchants", c =>
			{
				var offer = c.State.Offer(c.OptionalUser, c.I("offerId"));
				if (offer.Details.All(d => d.Id != c.Q("detailId")))
					throw ApiError.Fail("Offer item not found");
				return c.State.MerchantsOf(offer.Offer);
			});
			Map("UserAttributes/GetPersonalOfferAttributes", c =>
			{
				var ids = c.Qs("model_attributesIds").Select(int.Parse).ToList();
				return c.User.PersonalGoods.Where(p => ids.Count == 0 || ids.Contains(p.Key))
					.Select(p => new PersonalOfferAttributeValueModel { AttributeId = p.Key, GoodsIds = p.Value.ToList() }).ToList();
			});
			// Choosing goods of a personal offer: within its fill dates, at most MaxGoodsCount of the offer's own goods; goods once
			// chosen stay chosen (the app locks them and sends only the new ones).
			Map("UserAttributes/SetPersonalOfferAttribute", c =>
			{
				var user = c.User;
				var id = c.I("attributeId");
				var entry = c.State.VisibleOffers(user).FirstOrDefault(o => (o.Offer as PersonalOfferModel)?.Attribute?.Id == id) ?? throw ApiError.Fail("Personal offer not found");
				var attribute = ((PersonalOfferModel)entry.Offer).Attribute;
				var now = DateTimeOffset.Now;
				if (now < attribute.StartFillDate || now > attribute.EndFillDate)
					throw ApiError.Fail("Goods can no longer be chosen for this offer");
				var goods = (user.PersonalGoods.GetValueOrDefault(id.Value) ?? new List<int>()).Concat(c.Body<PersonalOfferAttributeValueModel>().GoodsIds ?? new List<int>()).Distinct().ToList();
				if (goods.Count > attribute.MaxGoodsCount)
					throw ApiError.Invalid("goodsIds", $"Choose at most {attribute.MaxGoodsCount} goods");
				if (!goods.All(g => entry.Details.OfType<GoodsDetailItem>().Any(d => d.GoodsId == g)))
					throw ApiError.Invalid("goodsIds", "These goods are not part of the offer");
				user.PersonalGoods[id.Value] = goods;
				return null;
			});

			Map("History/GetHistory", c => new HistoryListModel { Rows = Page(History(c), c.I("filter_from"), c.I("filter_count")) });
			Map("History/GetHistoryAggregateWithdrawRewardPurchase", c =>
			{
				var data = History(c).Select(h => h.Data).ToList();
				var purchases = data.OfType<HistoryPurchaseDataModel>().ToList();
				return new HistoryAggregateWithdrawRewardModel
				{
					PurchaseAmount = purchases,
					Rewards = data.OfType<RewardDataModel>().Concat(purchases.SelectMany(p => p.Rewards ?? new List<RewardDataModel>())).ToList(),
					Withdraws = data.OfType<WithdrawDataModel>().Concat(purchases.SelectMany(p => p.Withdraws ?? new List<WithdrawDataModel>())).ToList()
				};
			});
		}

		static CardInfo Card(Call c) => c.User.Cards.FirstOrDefault(k => k.Id == c.I("cardId")) ?? throw ApiError.Fail("Card not found");

		static int Plastic(User u) => u.Cards.Count(k => k is not VirtualCardInfo);

		static int Virtual(User u) => u.Cards.Count(k => k is VirtualCardInfo);

		// A free card of the pool (emitted, owned by nobody); one with a password needs it.
		static PoolCard PoolCard(State s, string number, string password)
		{
			var card = s.CardPool.FirstOrDefault(p => p.Number == number) ?? throw ApiError.Invalid("cardNumber", "Unknown card number");
			if (card.Password != null && card.Password != password)
				throw ApiError.Invalid("password", "Incorrect card password");
			return card;
		}

		static PoolCard Take(State s, PoolCard card) => s.CardPool.Remove(card) ? card : throw ApiError.Fail("This card is already taken");

		static CardInfo NewCard(State s, User u, string number, bool isVirtual = false)
		{
			var id = s.NextId();
			number ??= s.VirtualCardPrefix + id.ToString("D12", CultureInfo.InvariantCulture);
			var card = isVirtual ? new VirtualCardInfo { QrContent = number } : new CardInfo();
			card.Id = id;
			card.Number = card.BarCode = number;
			card.Block = false;
			card.CardOwnerInfo = Owner(u);
			card.CardCategory = new CardCategoryInfo { Title = isVirtual ? "Virtual card" : "Plastic card", LogicalName = isVirtual ? "virtual" : "plastic", Images = new() };
			card.CardActionAccessInfo = new CardActionAccessInfo { CanBlock = true, CanReplace = !isVirtual };
			return card;
		}

		internal static UserViewModel Owner(User u) => new UserViewModel { Id = u.Id, PersonUid = u.Uid, FirstName = u.FirstName, LastName = u.LastName };

		static OfferModel Offer(State s, OfferModel offer)
		{
			var brands = s.Brands.Where(b => b.Id == offer.BrandId || offer.BrandIds?.Contains(b.Id ?? Guid.Empty) == true);
			offer.Brands = brands.Select(b => new BrandShortModel { Id = b.Id, Name = b.Name, Images = b.Images }).ToList();
			offer.MerchantsCount = s.MerchantsOf(offer).Count;
			// Goods of a personal offer can be chosen within its fill dates.
			if (offer is PersonalOfferModel { Attribute: { } fill } personal)
				personal.CanSelectGoods = DateTimeOffset.Now >= fill.StartFillDate && DateTimeOffset.Now <= fill.EndFillDate;
			return offer;
		}

		static OfferState Stage(OfferState state) => state == OfferState.CommingSoon ? OfferState.Soon : state;

		static OfferState Stage(OfferModel offer, DateTimeOffset now) =>
			offer.End < now ? OfferState.Expired : offer.Begin > now ? OfferState.Soon : OfferState.Active;

		// The offer's items; goods of a personal offer say whether the user has chosen them.
		static List<DetailItem> Details(Call c, OfferEntry entry)
		{
			if (entry.Offer is not PersonalOfferModel personal)
				return entry.Details;
			var chosen = c.User.PersonalGoods.GetValueOrDefault(personal.Attribute?.Id ?? 0) ?? new List<int>();
			var items = State.Clone(entry.Details);
			foreach (var item in items.OfType<PersonalGoodsDetailItem>())
				item.Selected = chosen.Contains(item.GoodsId ?? 0);
			return items;
		}

		static IEnumerable<HistoryItemModel> History(Call c)
		{
			var user = c.User;
			var from = c.D("filter_fromDate");
			var to = c.D("filter_toDate");
			var card = c.I("filter_cardId") == null ? null : Card(c.User, c.I("filter_cardId"));
			var types = c.Qs("filter_operationTypes").Select(t => Enum.Parse<HistoryItemOperationType>(t, true)).ToList();
			return user.History.Where(h => (from == null || h.DateTime >= from) && (to == null || h.DateTime <= to) && (card == null || h.Identity == card)
					&& (types.Count == 0 || Operations(h.Data).Any(types.Contains)))
				.OrderByDescending(h => h.DateTime);
		}

		static string Card(User u, int? id) => u.Cards.FirstOrDefault(k => k.Id == id)?.Number ?? throw ApiError.Fail("Card not found");

		static IEnumerable<HistoryItemOperationType> Operations(HistoryDataModel data) => data switch
		{
			HistoryPurchaseDataModel p => (p.Rewards ?? new List<RewardDataModel>()).Cast<HistoryDataModel>().Concat(p.Withdraws ?? new List<WithdrawDataModel>()).SelectMany(Operations),
			RewardDataModel r => new[]
			{
				r.RewardType switch
				{
					RewardDataType.Discount => HistoryItemOperationType.RewardDiscount,
					RewardDataType.Gift => HistoryItemOperationType.RewardGift,
					RewardDataType.Charging => HistoryItemOperationType.RewardCharging,
					RewardDataType.Activation => HistoryItemOperationType.RewardBonusActivation,
					_ => HistoryItemOperationType.RewardBonus
				}
			},
			WithdrawDataModel w => new[]
			{
				w.WithdrawType switch
				{
					WithdrawDataType.GiftCard => HistoryItemOperationType.WithdrawGiftCard,
					WithdrawDataType.Withdraw => HistoryItemOperationType.Withdraw,
					WithdrawDataType.Expiration => HistoryItemOperationType.WithdrawBonusExpiration,
					_ => HistoryItemOperationType.WithdrawBonus
				}
			},
			_ => Enumerable.Empty<HistoryItemOperationType>()
		};
	}
}
