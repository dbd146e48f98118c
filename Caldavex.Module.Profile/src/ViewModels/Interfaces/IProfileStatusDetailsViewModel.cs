/*
 * The contract behind ProfileStatusDetailsViewModel. It exposes the status model, discount and
 * status texts, progress values, the rows for each status, and commands for support and status
 * rules.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileStatusDetailsViewModel : IBaseViewModel
    {
		
        StatusCellElement Model { get; }
        string DiscountName { get; }

        string Discount { get; }

        string Status { get; }

        string NextStatusText { get; }

        string UpdateDate { get; }

        string RequiredProgressText { get; }

        float CurrentValue { get; }

        float NextStatus { get; }

        ExtendedObservableCollection<StatusDetailsCellElement> Items { get; }
        
        IMvxCommand SupportCommand { get; }
        
        IMvxCommand ProfileStatusRulesCommand { get; }
    }
}
