/*
 * Turns one history entry into a list cell. The constructor reads the purchase data once for the
 * amount, the cheque lines and their sum, and everything else is computed from Entity when read.
 * Bonuses is built on first access by GetBonuses, which the virtual GetWithdraws, GetRewards and
 * GetCheques feed. Withdraw, Reward and Discount then pick and cache their first match from that
 * list. Display switches come from the module configuration through the IoC container, and the
 * expand command is enabled only while cheque lines exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caldavex.Core;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.PurchaseHistory.Configs;
using Caldavex.Module.PurchaseHistory.Enums;
using Caldavex.Module.PurchaseHistory.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;

namespace Caldavex.Module.PurchaseHistory.ViewModels.Elements
{
    public abstract class PurchaseHistoryCellElement : CellElement<HistoryItemModel>
    {
        private readonly BrandModel brandModel;
        /// <summary>
        /// Lazy caches for Bonuses, BrandImageModel and the three picked bonus items.
        /// </summary>
        private List<BasePurchaseHistoryItem> bonuses;
        private ImageModel brandImageModel;
        private PurchaseHistoryBonusItem discount;
        private PurchaseHistoryBonusItem reward;
        private PurchaseHistoryBonusItem withdraw;

        /// <summary>
        /// Looked up in the IoC container on each read rather than stored; HideMap and TextHidden
        /// both go through it.
        /// </summary>
        private PurchaseHistoryConfig PurchaseHistoryConfigurator => Mvx.IoCProvider
            .Resolve<PurchaseHistoryConfigurator>().Configuration;

        public float cellHeight { get; set; }

        /// <summary>
        /// A new command is built on each read; it hands this cell to the inherited Command.
        /// </summary>
        public IMvxCommand OpenMapCommand =>
            new MvxCommand(() =>
                {
                    Command.Execute(this);
                }
            );

        public PurchaseHistoryCellElement(HistoryItemModel historyElement, BrandModel brandModel)
        {
            CardNumber = historyElement.Identity;
            Entity = historyElement;

            var historyPurchase = Entity.Data as HistoryPurchaseDataModel;
            // Convert.ToDecimal turns a missing amount into 0, so Amount is non-null after
            // construction and HasAmount stays true unless Amount is later set to null.
            Amount = Convert.ToDecimal(historyPurchase?.Amount?.Amount);
            IsHistoryPurchase = historyPurchase != null;
            // Null, not empty, when the entry is not a purchase or has no cheque lines; CanExpand
            // treats both as nothing to expand.
            ChequeItems = historyPurchase?.ChequeItems?.Select(x => new CustomHistoryChequeItemModel(x)).ToList();
            // Sums the raw cheque amounts; with no list the sum is null and becomes 0. Example:
            // lines of 1000 and 250 give 1250, which is formatted by SeparateThrousandsWithSpace
            // and followed by the localized currency.
            ChequeAmount = (historyPurchase?.ChequeItems?.Sum(x => x.Amount)).GetValueOrDefault().SeparateThrousandsWithSpace() +
                           " " + this["PurchaseHistoryViewModel.Texts.Currency"];

            // An empty BrandModel replaces null, and Text still falls back to Entity.Description
            // whenever the brand name is null.
            this.brandModel = brandModel ?? new BrandModel();

            // CanExpand depends on ChequeItems, assigned just above, so bound views are told to
            // query again whether the cell can expand.
            ExpandChangedCommand.RaiseCanExecuteChanged();
        }

        public bool HasBrandImage => BrandImageModel?.FileId != null;

        public bool HideMap => (PurchaseHistoryConfigurator?.HideMap).Value;

        /// <summary>
        /// Searched once by the "300x150" description; a null result is not remembered, so the
        /// search repeats while no such image exists.
        /// </summary>
        public ImageModel BrandImageModel =>
            brandImageModel ?? (brandImageModel = brandModel?.Images?.GetImageByDescription("300x150"));

        public bool HasWithdraw => Withdraw != null;
        public bool HasReward => Reward != null;
        public bool HasDiscount => Discount != null;
        public bool CanExpand => ChequeItems != null && ChequeItems.Count > 0;

        private bool expanded;

        public bool Expanded
        {
            get => expanded;
            set => SetProperty(ref expanded, value);
        }

        private IMvxCommand expandChangedCommand;
        /// <summary>
        /// Created once and reused; executing flips Expanded, and CanExecute follows CanExpand.
        /// </summary>
        public IMvxCommand ExpandChangedCommand => expandChangedCommand ??
                                                   (expandChangedCommand = new MvxCommand(() => Expanded = !Expanded,
                                                       () => CanExpand));

        /// <summary>
        /// True when any item has the Digits type, whether it is a withdraw or a reward.
        /// </summary>
        public bool HasBonuses => Bonuses?.Any(x => x.Type == PurchaseHistoryItemType.Digits) ?? false;

        /// <summary>
        /// The first Digits item whose amount is not above zero counts as the withdraw, and Reward
        /// takes the first Digits item above zero. A found item is cached, but a null result is
        /// looked up again on the next read, and an item that is not a PurchaseHistoryBonusItem
        /// yields null.
        /// </summary>
        public PurchaseHistoryBonusItem Withdraw =>
            withdraw ??
            (withdraw = Bonuses?.FirstOrDefault(x => x.Type == PurchaseHistoryItemType.Digits && !x.AmountAboveZero) as
                PurchaseHistoryBonusItem);

        // ReSharper disable once UnusedMember.Global
        public sealed override HistoryItemModel Entity
        {
            get => base.Entity;
            set => base.Entity = value;
        }

        public PurchaseHistoryBonusItem Reward =>
            reward ??
            (reward = Bonuses?.FirstOrDefault(x => x.Type == PurchaseHistoryItemType.Digits && x.AmountAboveZero) as
                PurchaseHistoryBonusItem);

        /// <summary>
        /// Only Discount items with an amount above zero qualify.
        /// </summary>
        public PurchaseHistoryBonusItem Discount =>
            discount ??
            (discount = Bonuses?.FirstOrDefault(x =>
                x.Type == PurchaseHistoryItemType.Discount && x.AmountAboveZero) as PurchaseHistoryBonusItem);

        public decimal? Amount { get; set; }
        public bool HasAmount => Amount != null;

        public virtual string AmountString => HasAmount ? Amount.Value.SeparateThrousandsWithSpace() : "0";
        public string CardNumber { get; protected set; }

        protected virtual HistoryPurchaseDataModel HistoryPurchase => Entity?.Data as HistoryPurchaseDataModel;
        /// <summary>
        /// Built on first read; a null list from GetBonuses is not cached, so it is rebuilt on each
        /// access.
        /// </summary>
        public virtual List<BasePurchaseHistoryItem> Bonuses => bonuses ?? (bonuses = GetBonuses());
        public List<CustomHistoryChequeItemModel> ChequeItems { get; }
        public string ChequeAmount { get; }
        public bool IsHistoryPurchase { get; }

        // Заголовок
        public override string Text => brandModel?.Name ?? Entity.Description;

        /// <summary>
        /// Hidden when there is no title or when the configuration asks to hide merchant brands.
        /// </summary>
        public bool TextHidden => string.IsNullOrEmpty(Text) || (PurchaseHistoryConfigurator?.HideMerchantBrands).Value;

        // Деталь
        public override string DetailText => Entity.Location?.Description;

        /// <summary>
        /// Location detail is shown for every entry type except "RewardData".
        /// </summary>
        public bool HasDetailLocation => Entity.Type != "RewardData";

        // Инфо
        public string InfoText => Entity.Description;
        public bool HasLocation => Entity.Location != null;

        /// <summary>
        /// Short time, a space, then short date, both in the current localization culture; DateTime
        /// must have a value.
        /// </summary>
        public virtual string Date =>
            Entity.DateTime.Value.ToString("t", Localize.Provider.CurrentCultureInfo) + " " +
            Entity.DateTime.Value.ToString("d", Localize.Provider.CurrentCultureInfo);

        // Чек

        // ReSharper disable once UnusedMember.Global
        public bool IsRefund => (Entity?.Data as HistoryPurchaseDataModel)?.IsRefund ?? false;

        public virtual string RefundText => Localize.GetText("PurchaseHistoryViewModel.Texts.Refund");

        /// <summary>
        /// For purchase data, joins withdraws, then rewards, then cheque lines with Union, which
        /// drops items equal under default equality. Empty or null parts are skipped, and if all
        /// three are, the result is null. Example: one withdraw, two rewards and no cheque lines
        /// give three items. Any other entry becomes a one-item list from the overload below.
        /// </summary>
        protected virtual List<BasePurchaseHistoryItem> GetBonuses()
        {
            var historyPurchaseData = HistoryPurchase;

            List<BasePurchaseHistoryItem> listToAddBonuses = null;
            if (historyPurchaseData != null)
            {
                var withdraws = GetWithdraws(historyPurchaseData.Withdraws)?.ToList();
                var rewards = GetRewards(historyPurchaseData.Rewards)?.ToList();
                var cheques = GetCheques(historyPurchaseData.ChequeItems)?.ToList();
                if (withdraws != null && withdraws.Count > 0 && rewards != null && rewards.Count > 0)
                    listToAddBonuses = withdraws.Union(rewards).ToList();
                else if (withdraws != null && withdraws.Count > 0)
                    listToAddBonuses = withdraws.ToList();
                else if (rewards != null && rewards.Count > 0)
                    listToAddBonuses = rewards.ToList();
                // Cheque lines go after the bonus items, or make up the whole list when there were
                // none.
                if (cheques != null && cheques.Count > 0)
                    listToAddBonuses = listToAddBonuses?.Union(cheques.ToList()).ToList() ?? cheques.ToList();
            }
            else
            {
                var description = Entity.Description;
                listToAddBonuses = GetBonuses(Entity.Data, description)?.ToList();
            }

            return listToAddBonuses;
        }

        /// <summary>
        /// Chooses the item from Entity.Data: a reward record becomes a reward item, and anything
        /// else becomes a withdraw item, built from a new empty WithdrawDataModel when the data is
        /// not a withdraw record either.
        /// </summary>
        protected virtual IEnumerable<BasePurchaseHistoryItem> GetBonuses(HistoryDataModel bonus,
            string plainDescription)
        {
            IEnumerable<BasePurchaseHistoryItem> bonuses;
            if (Entity.Data is RewardDataModel rewardData)
            {
                bonuses = new List<BasePurchaseHistoryItem>
                {
                    new PurchaseHistoryBonusItem(rewardData, IsRefund, plainDescription)
                };
            }
            else
            {
                var withdrawData = Entity.Data as WithdrawDataModel ?? new WithdrawDataModel();
                bonuses = new List<BasePurchaseHistoryItem>
                {
                    new PurchaseHistoryBonusItem(withdrawData, IsRefund, plainDescription)
                };
            }

            return bonuses;
        }

        /// <summary>
        /// Returns null for a null list and otherwise a lazy projection, which GetBonuses
        /// materializes with ToList.
        /// </summary>
        protected virtual IEnumerable<BasePurchaseHistoryItem> GetCheques(List<HistoryChequeItemModel> cheques)
        {
            if (cheques == null)
                return null;
            return cheques.Select(x => new PurchaseHistoryChequeItem(x));
        }

        /// <summary>
        /// Withdraw and reward items both carry this cell's IsRefund flag.
        /// </summary>
        protected virtual IEnumerable<BasePurchaseHistoryItem> GetWithdraws(List<WithdrawDataModel> withdraws)
        {
            if (withdraws == null)
                return null;
            return withdraws.Select(x => new PurchaseHistoryBonusItem(x, IsRefund));
        }

        protected virtual IEnumerable<BasePurchaseHistoryItem> GetRewards(List<RewardDataModel> rewards)
        {
            if (rewards == null)
                return null;
            return rewards.Select(x => new PurchaseHistoryBonusItem(x, IsRefund));
        }
    }
}
