/*
 * Two abstract view-model bases, one without and one with a navigation result type, each load
 * password rules from IPasswordRequirementsService and check the typed new password against them.
 * Initialize loads the rules at once when the device has Internet access, or otherwise waits for
 * connectivity events and unsubscribes after the first successful load. Loaded rules become
 * CellElement rows whose DetailText is a regex pattern. Each NewPasswordText change re-ticks the
 * rows and re-raises SubmitEnable. A single cancellation source per instance is replaced before
 * each request and cancelled when the view disappears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Binding.Bindings;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.Helpers;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using MvvmCross;
using System.Text.RegularExpressions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.Services.Models;

namespace Caldavex.Core.ViewModels.Base
{
    public abstract class BasePasswordViewModel<TParameter> : BaseViewModel<TParameter>, INewPasswordViewModel 
        where TParameter : class
    {
        /// <summary>
        /// Null until the first successful load, and then replaced as a whole by each later load
        /// rather than edited in place.
        /// </summary>
        private IList _items;
        private string _newPasswordText = string.Empty;
        private string _confirmPasswordText = string.Empty;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Source of the rule list, set once by the constructor.
        /// </summary>
        readonly IPasswordRequirementsService PasswordRequirements;

        public virtual IList Items
        {
            get => _items;
            private set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the regex check never runs on a null or empty
        /// password. Note that this only checks both fields are filled and that the rules pass.
        /// </summary>
        public virtual bool SubmitEnable => !string.IsNullOrEmpty(NewPasswordText) && !string.IsNullOrEmpty(ConfirmPasswordText) && PasswordRequirementsComplered();

        /// <summary>
        /// Returns true when Items holds no rule collection yet or the collection is empty. Each
        /// DetailText is used as an unanchored pattern, so a pattern such as [0-9] passes for
        /// "abc1". Any single failing rule stops the loop with false.
        /// </summary>
        private bool PasswordRequirementsComplered()
        {
            if (Items is ExtendedObservableCollection<CellElement> requirements)
            {
                foreach (var item in requirements)
                {
                    var result = Regex.Match(NewPasswordText, item.DetailText);
                    if (!result.Success)
                        return false;
                }
            }
            return true;
        }

        public virtual string NewPasswordText
        {
            get => _newPasswordText;
            set
            {
                // Rows are updated before the value is stored, so the UI ticks and the stored text
                // change together. Once rules are loaded, the value must not be null, since
                // Regex.Match throws on a null input.
                if (Items is ExtendedObservableCollection<CellElement> requirements)
                {
                    foreach (var item in requirements)
                    {
                        var result = Regex.Match(value, item.DetailText);
                        item.IsChecked = result.Success;
                    }
                }

                SetProperty(ref _newPasswordText, value);
                // SubmitEnable is computed and has no setter, so its change has to be raised by
                // hand.
                RaisePropertyChanged(() => SubmitEnable);
            }
        }

        public virtual string ConfirmPasswordText
        {
            get => _confirmPasswordText;
            set
            {
                SetProperty(ref _confirmPasswordText, value);
                // Raised here too because SubmitEnable also depends on ConfirmPasswordText being
                // non-empty.
                RaisePropertyChanged(() => SubmitEnable);
            }
        }

        public BasePasswordViewModel(IPasswordRequirementsService passwordRequirements)
        {
            PasswordRequirements = passwordRequirements;
        }

        /// <summary>
        /// Every row starts unchecked whatever text is already typed. Ticks only catch up on the
        /// next NewPasswordText assignment.
        /// </summary>
        protected virtual void ReloadRequirements(IList<PasswordRequirementViewModel> requirements)
        {
            ExtendedObservableCollection<CellElement> items = new ExtendedObservableCollection<CellElement>();           

            foreach (var item in requirements)
            {
                items.Add(new CellElement
                {
                    Text = item.Description,
                    IsChecked = false,
                    DetailText = item.Expression
                });
            }
            // Going through the private setter raises the change notification for Items.
            Items = items;
        }

        /// <summary>
        /// Returns true only when the rules were fetched and loaded. A null Data list makes the
        /// loop in ReloadRequirements throw, and the catch turns that into false. HideLoading runs
        /// in finally, so the loading state is cleared on both paths.
        /// </summary>
        protected virtual async Task<bool> GetRequirements()
        {
            bool result = false;
            try
            {
                ShowLoading();
                // CreateCancellationToken cancels any earlier request before this one starts.
                var response = await PollyWrapper.Execute(PasswordRequirements.GetRequirements, CreateCancellationToken(), 3);
                List<PasswordRequirementViewModel> requirements = response.ResultModel.Data;
                ReloadRequirements(requirements);
                result = true;
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            finally
            {
                HideLoading();
            }

            return result;
        }

        /// <summary>
        /// This is async void, so the catch inside GetRequirements is the only thing guarding it.
        /// If the service cannot be resolved, the null check skips loading. The handler stays
        /// subscribed after a failed load, so every later connectivity change retries until one
        /// succeeds.
        /// </summary>
        protected virtual async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Mvx.IoCProvider.TryResolve(out IConnectivity connectivity);
            var isSuccessComplete = false;
            if (connectivity?.NetworkAccess == NetworkAccess.Internet)
                isSuccessComplete = await GetRequirements();

            if (isSuccessComplete)
                connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            var connectivity = Mvx.IoCProvider.Resolve<IConnectivity>();
            // When online, the load runs once. If that load fails, no handler is attached, so it
            // is not retried.
            if (connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                await GetRequirements();
            }
            else
            {
                // Detached by the handler itself after a successful load.
                connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            }
        }

        /// <summary>
        /// Keeps at most one live source per instance. The old one is cancelled and disposed before
        /// ApiMethodContext supplies a new one.
        /// </summary>
        protected virtual CancellationToken CreateCancellationToken()
        {
            DestroyCancellationToken();
            _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc.Invoke();
            return _cancellationTokenSource.Token;
        }

        protected virtual void DestroyCancellationToken()
        {
            // Cancel comes before Dispose so that a pending call sees the cancellation. Setting
            // the field to null makes repeated calls do nothing.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Cancels any pending rule request. If the awaited call then throws, GetRequirements
            // catches it and returns false.
            DestroyCancellationToken();
        }
    }

    /// <summary>
    /// Same rule loading, ticking and cancellation logic as the single-parameter base, for views
    /// that also return a TResult.
    /// </summary>
    public abstract class BasePasswordViewModel<TParameter, TResult> : BaseViewModel<TParameter, TResult>, INewPasswordViewModel<TParameter, TResult>
        where TParameter : class
        where TResult : class
    {
        private IList _items;
        private string _newPasswordText = string.Empty;
        private string _confirmPasswordText = string.Empty;
        private CancellationTokenSource _cancellationTokenSource;
        readonly IPasswordRequirementsService PasswordRequirements;

        public virtual IList Items
        {
            get => _items;
            private set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// Stays false until both fields are non-empty and every loaded pattern matches the new
        /// password.
        /// </summary>
        public virtual bool SubmitEnable => !string.IsNullOrEmpty(NewPasswordText) && !string.IsNullOrEmpty(ConfirmPasswordText) && PasswordRequirementsComplered();

        private bool PasswordRequirementsComplered()
        {
            if (Items is ExtendedObservableCollection<CellElement> requirements)
            {
                foreach (var item in requirements)
                {
                    var result = Regex.Match(NewPasswordText, item.DetailText);
                    if (!result.Success)
                        return false;
                }
            }
            return true;
        }

        public virtual string NewPasswordText
        {
            get => _newPasswordText;
            set
            {
                // Each row's tick is recomputed from the incoming value before it is stored.
                if (Items is ExtendedObservableCollection<CellElement> requirements)
                {
                    foreach (var item in requirements)
                    {
                        var result = Regex.Match(value, item.DetailText);
                        item.IsChecked = result.Success;
                    }
                }

                SetProperty(ref _newPasswordText, value);
                RaisePropertyChanged(() => SubmitEnable);
            }
        }

        public virtual string ConfirmPasswordText
        {
            get => _confirmPasswordText;
            set
            {
                SetProperty(ref _confirmPasswordText, value);
                RaisePropertyChanged(() => SubmitEnable);
            }
        }

        public BasePasswordViewModel(IPasswordRequirementsService passwordRequirements)
        {
            PasswordRequirements = passwordRequirements;
        }

        protected virtual void ReloadRequirements(IList<PasswordRequirementViewModel> requirements)
        {
            ExtendedObservableCollection<CellElement> items = new ExtendedObservableCollection<CellElement>();

            foreach (var item in requirements)
            {
                items.Add(new CellElement
                {
                    Text = item.Description,
                    IsChecked = false,
                    DetailText = item.Expression
                });
            }
            Items = items;
        }

        protected virtual async Task<bool> GetRequirements()
        {
            bool result = false;
            try
            {
                ShowLoading();
                // Retrieved with a fresh token, and any earlier request is cancelled first.
                var response = await PollyWrapper.Execute(PasswordRequirements.GetRequirements, CreateCancellationToken(), 3);
                var requirements = response.ResultModel.Data;
                ReloadRequirements(requirements);
                result = true;
            }
            catch (Exception ex)
            {
                App.SendException(ex);
            }
            finally
            {
                HideLoading();
            }

            return result;
        }

        protected virtual async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Mvx.IoCProvider.TryResolve(out IConnectivity connectivity);
            var isSuccessComplete = false;
            if (connectivity?.NetworkAccess == NetworkAccess.Internet)
                isSuccessComplete = await GetRequirements();

            // The handler unsubscribes only after a successful load, so failures keep it attached
            // for the next change.
            if (isSuccessComplete)
                connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            var connectivity = Mvx.IoCProvider.Resolve<IConnectivity>();
            if (connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                await GetRequirements();
            }
            else
            {
                // Defers loading until a connectivity change reports Internet access.
                connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            }
        }

        protected virtual CancellationToken CreateCancellationToken()
        {
            DestroyCancellationToken();
            _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc.Invoke();
            return _cancellationTokenSource.Token;
        }

        protected virtual void DestroyCancellationToken()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Stops any rule request still pending for this view.
            DestroyCancellationToken();
        }
    }
}
