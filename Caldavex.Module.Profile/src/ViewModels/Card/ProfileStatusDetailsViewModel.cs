/*
 * A status details screen built from a StatusCellElement. Prepare stores the element as Model and
 * fills Items with one row per status, shifting thresholds along the list. The text and number
 * properties all read from Model and fall back to empty, null or zero while it is unset. Two
 * commands open the status rules screen and, if a route exists, the support screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using Caldavex.Core.Implements;

namespace Caldavex.Module.Profile.ViewModels.Card
{
    public class ProfileStatusDetailsViewModel : BaseViewModel<StatusCellElement>,
        IProfileStatusDetailsViewModel
    {
        public IMvxCommand SupportCommand =>
            _supportCommand ??= new MvxAsyncCommand(DoSupportCommand);

        public MvxAsyncCommand _supportCommand;
        private ExtendedObservableCollection<StatusDetailsCellElement> _items;

        public IMvxCommand ProfileStatusRulesCommand =>
            new MvxAsyncCommand(async () =>
            {
                await NavigationService.Navigate<ProfileStatusRulesViewModel>();
            });

        public override string Title => Model?.StatusName ?? string.Empty;

        public StatusCellElement Model { get; set; }

        /// <summary>
        /// Picks the first status whose threshold is null or above the current value. For example,
        /// with thresholds 0, 100 and 500 and a current value of 250, it picks the 500 status; at
        /// 600 it returns null.
        /// </summary>
        public StatusViewModel NextStatusViewModel => 
            Model?.Statuses?.FirstOrDefault(x =>
            {
                if (x.Threshold != null) return x.Threshold > Model?.CurrentValue;
                return true;
            });
        
        public string DiscountName => Model?.DiscountName;

        public string Discount => Model?.Discount;

        public string Status => Model?.Status;

        /// <summary>
        /// When Model is null, both parts are null and the concatenation yields an empty string. A
        /// requirement "X" with next status 3 gives "X: 3".
        /// </summary>
        public string NextStatusText => Model?.NextStatusRequirement + (Model?.NextStatus != null
                                            ? $": {Model?.NextStatus}"
                                            : string.Empty);

        public string UpdateDate => "Дата обновления: 01.01.2021"; 

        /// <summary>
        /// Puts the text for the "Of" key before the next threshold. When no next status exists, it
        /// uses the last non-null threshold, so 600 against 0, 100 and 500 shows 500.
        /// </summary>
        public string RequiredProgressText => 
            $"{this[$"{nameof(ProfileStatusDetailsViewModel)}.Texts.Of"]} {NextStatusViewModel?.Threshold ?? Model?.Statuses?.LastOrDefault(x => x.Threshold != null)?.Threshold}";

        /// <summary>
        /// A missing Model or value yields 0.
        /// </summary>
        public float CurrentValue => (float?) Model?.CurrentValue ?? default;

        public float NextStatus => (float?) Model?.NextStatus ?? default;

        public ExtendedObservableCollection<StatusDetailsCellElement> Items =>
            _items ??= new ExtendedObservableCollection<StatusDetailsCellElement>();

        private async Task DoSupportCommand()
        {
            // The route is built from a view model name string, so the check below keeps
            // navigation from running when nothing is registered under that name.
            string path = Caldavex.Core.Navigation.NavigationScheme.ViewModelBuilder.For("CardIntroSupportServiceViewModel").BuildAsString();

            if (await NavigationService.CanNavigate(path))
            {
                await NavigationService.Navigate(path);
            }
        }

        /// <summary>
        /// Items is never cleared here, so a second call appends a second set of rows.
        /// </summary>
        public override void Prepare(StatusCellElement parameter)
        {
            Model = parameter;

            var statusList = new List<StatusDetailsCellElement>();

            // The count check matters, because the statusList[0] write below would throw on an
            // empty list.
            if (Model?.Statuses != null && Model.Statuses.Count > 0)
            {
                foreach (var status in Model.Statuses)
                {
                    // Every row gets the same fixed preferences text and the overall current value
                    // as its progress.
                    statusList.Add(new StatusDetailsCellElement
                    {
                        Name = status.Name,
                        Threshold = status.Threshold,
                        Preferences = "Скидка 5 % при любом количестве покупок",
                        StatusProgress = Model.CurrentValue
                    });
                }

                // Moves each threshold one row down, so a row shows the previous status's
                // threshold. The loop runs from the end so each value is read before it is
                // overwritten. Thresholds 100, 500 and 1000 become 100, 100 and 500 here. A
                // forward loop would copy 100 into every row.
                for (var i = statusList.Count - 2; i >= 0; i--)
                {
                    statusList[i + 1].Threshold = statusList[i].Threshold;
                }

                // The first row has no predecessor, so it is cleared; the example ends as default,
                // 100 and 500.
                statusList[0].Threshold = default;
            }

            Items.AddRange(statusList);
        }
    }
}
