/*
 * Profile card view model whose balance list holds one cell per non-deleted currency in the
 * detailed balance and always includes the main balance currency when both sources are present.
 * The list is rebuilt from DetailedBalance and BalanceInfo on every read of the property, each
 * item wrapped in a MultiAccountCellElement for binding.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.ViewModels;
using Caldavex.Module.Profile.ViewModels.Elements;
using System.Collections.Generic;
using System.Linq;

namespace Lormenix.Core.ViewModels
{
    public class MagProfileCardViewModel : ProfileCardOldViewModel
    {
        public MagProfileCardViewModel(ICurrentUserContext userContext, IAppSettings appSettings, IBrightnessService brightnessHelper, ProfileConfigurator configurator, IGatewayCardsService gatewayCardsService, IBarCodeScannerHelper codeScanner, IUserProvider userProvider) : base(userContext, appSettings, brightnessHelper, configurator, gatewayCardsService, codeScanner, userProvider)
        {
        }

        public override ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems
        {
            get
            {
                var detailedBalanceIems = DetailedBalance?.Items.FindAll(x => !x.Currency.IsDeleted.Value);
                // If no remaining item carries the main currency's name, an item built from
                // BalanceInfo is put first with empty lifetime lists. Example: items A and B with
                // main currency C give C, A, B; with main currency A nothing is added; if every
                // item was filtered out, All is true on the empty list and C becomes the only
                // item.
                if (detailedBalanceIems != null && BalanceInfo != null && detailedBalanceIems.All(x => x.Currency.Name != BalanceInfo.Balance.CurrencyInfo.Name))
                {
                    detailedBalanceIems.Insert(0, new Caldavex.PublicApi.SDK.DetailedBalanceItemViewModel()
                    {
                        Currency = BalanceInfo.Balance.CurrencyInfo,
                        Amount = BalanceInfo.Balance.Amount,
                        NotActivatedAmount = BalanceInfo.NotActivated.Amount,
                        LifeTimesByPeriod = new List<Caldavex.PublicApi.SDK.DetailedBalanceLifeTimeByPeriodViewModel>(),
                        LifeTimesByTime = new List<Caldavex.PublicApi.SDK.DetailedBalanceLifeTimeByTimeViewModel>(),
                    });
                }
                // Blanks the description of every item's currency, the inserted one included,
                // before the cells are built.
                detailedBalanceIems?.ForEach(x => x.Currency.Description = string.Empty);

                List<MultiAccountCellElement> bindableItems = new List<MultiAccountCellElement>();
                // A null DetailedBalance leaves the list null, so the loop runs over an empty list
                // and the property returns an empty collection.
                foreach (var detailedBalanceItem in detailedBalanceIems ?? new List<Caldavex.PublicApi.SDK.DetailedBalanceItemViewModel>())
                {
                    bindableItems.Add(new MultiAccountCellElement(detailedBalanceItem));
                }
                return new ExtendedObservableCollection<MultiAccountCellElement>(bindableItems);
            }
        }
    }
}
