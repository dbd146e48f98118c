/*
 * Holds one menu display setting per view model as a bindable property, and SetProperty raises a
 * change notification only when an edited value differs. The values take effect when the owning
 * ObservableClientEnvironment is applied, because UpdateClientSettings makes that whole
 * environment current, nested options included.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Attributes;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    /// <summary>
    /// Editable show options for five menu view models; each holds a
    /// BindViewModelForMenuAttribute.ShowOptions value. FromOriginal copies all five from the
    /// source, so a new option needs a property here and a matching line there.
    /// </summary>
    public class ObservableShowOptions : MvxNotifyPropertyChanged,
        IShowOptions
    {
        /// <summary>
        /// The field puts Old at the end while its property ProfileCardOldViewModel puts it in the
        /// middle; both name the same value.
        /// </summary>
        private BindViewModelForMenuAttribute.ShowOptions _profileCardViewModelOld;
        private BindViewModelForMenuAttribute.ShowOptions _profileCardViewModel;
        private BindViewModelForMenuAttribute.ShowOptions _personalOffersViewModel;
        private BindViewModelForMenuAttribute.ShowOptions _personalGoodsViewModel;
        private BindViewModelForMenuAttribute.ShowOptions _favoriteGoodsViewModel;

        /// <summary>
        /// This is separate from ProfileCardViewModel, and FromOriginal copies each from the source
        /// property of the same name, so the two must not be swapped.
        /// </summary>
        public BindViewModelForMenuAttribute.ShowOptions ProfileCardOldViewModel
        {
            get => _profileCardViewModelOld;
            set => SetProperty(ref _profileCardViewModelOld, value);
        }

        public BindViewModelForMenuAttribute.ShowOptions ProfileCardViewModel
        {
            get => _profileCardViewModel;
            set => SetProperty(ref _profileCardViewModel, value);
        }

        public BindViewModelForMenuAttribute.ShowOptions PersonalOffersViewModel
        {
            get => _personalOffersViewModel;
            set => SetProperty(ref _personalOffersViewModel, value);
        }

        public BindViewModelForMenuAttribute.ShowOptions PersonalGoodsViewModel
        {
            get => _personalGoodsViewModel;
            set => SetProperty(ref _personalGoodsViewModel, value);
        }

        public BindViewModelForMenuAttribute.ShowOptions FavoriteGoodsViewModel
        {
            get => _favoriteGoodsViewModel;
            set => SetProperty(ref _favoriteGoodsViewModel, value);
        }
    }
}
