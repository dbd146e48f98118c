/*
 * Loads a list of items for a screen into an observable collection and drives its refresh, retry
 * and empty-state behaviour. Subclasses supply the items through LoadOnDemandItems, which
 * ReloadItems runs through PollyWrapper with a cancellation token. Each load first cancels the one
 * before it, so only the newest load holds the current token source, and leaving the view cancels
 * that load. A result replaces Items. On an error, the message becomes the empty-view title, and a
 * toast with a retry action appears if items are still shown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;

namespace Caldavex.Core.ViewModels.Base
{
    public abstract class BaseCollectionViewModel<TItem> : BaseViewModel, IBaseCollectionViewModel<TItem>, IRefreshableViewModel
    {
        private ExtendedObservableCollection<TItem> _items;
        private bool _isRefreshing;

        private EmptyDataSetProperties _emptyDataSetProperties;

        private CancellationTokenSource _cancellationTokenSource;

        private ICommand _itemClickCommand;

        protected abstract Task<IList<TItem>> LoadOnDemandItems(CancellationToken ct = default);

        protected virtual string EmptyItemsTitle => EmptyDataSetProperties.DefaultEmptyItemsTitle;

        public virtual ExtendedObservableCollection<TItem> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// Created on first read. Retry clears Items so the view shows no stale list, then starts a
        /// new load.
        /// </summary>
        public virtual EmptyDataSetProperties EmptyDataSetProperties => _emptyDataSetProperties ??= new EmptyDataSetProperties
        {
            RetryButtonTitle = EmptyDataSetProperties.DefaultRetryButtonTitle,
            RetryButtonAction = () =>
            {
                Items = null;
                LoadItemsInBackground();
            }
        };

        protected virtual bool LoadItemsOnInitialize => true;

        public virtual ICommand ItemClickCommand
        {
            get => _itemClickCommand ??= new MvxAsyncCommand<TItem>(DoItemClickCommand);
            set => _itemClickCommand = value;
        }

        /// <summary>
        /// A new command is built on each read; it can't run while a refresh is in progress.
        /// </summary>
        public ICommand RefreshCommand => new MvxAsyncCommand(DoRefreshCommand, () => !IsRefreshing);

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            DestroyCancellationToken();
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // A first load that leaving the view cancelled starts again when the view is back.
            if (Items == null && _cancellationTokenSource == null && LoadItemsOnInitialize)
                LoadItemsInBackground();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            if (LoadItemsOnInitialize)
                LoadItemsInBackground();
        }

        protected Task ReloadItems() => ReloadItems(CreateCancellationToken());

        /// <summary>
        /// Each load catches its own errors, so callers that do not wait for it see no exception.
        /// </summary>
        protected virtual async Task ReloadItems(CancellationToken cancellationToken)
        {
            try {
                var reloadItems = await PollyWrapper.Execute(LoadOnDemandItems, cancellationToken: cancellationToken);

                SetReloadItems(reloadItems);
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested) {
                // A newer load or leaving the view cancelled this one; nothing failed. A load that
                // ran out of its time is a failed connection.
                if (_cancellationTokenSource?.Token == cancellationToken)
                    HandleReloadingException(new NoInternetConnectionException());
            }
            catch (Exception ex) {
                HandleReloadingException(ex);
            }
        }

        protected void SetReloadItems(IList<TItem> reloadItems)
        {
            // A null or empty result sets the "no items" title; SetItems turns null into an empty
            // collection.
            if (reloadItems is null || reloadItems.Count == 0)
                EmptyDataSetProperties.Title = EmptyItemsTitle;

            SetItems(reloadItems);
        }

        protected virtual void HandleReloadingException(Exception ex)
        {
            // Logs the inner exception's message when there is one, else the outer message.
            Logger?.Log(Microsoft.Extensions.Logging.LogLevel.Trace, ex.InnerException?.Message ?? ex.Message);
            EmptyDataSetProperties.Title = ex.Message ?? EmptyDataSetProperties.Title;

            // Rebuilds Items from itself, so a null Items becomes an empty collection and the
            // count check below can read it.
            SetItems(Items);

            // With an empty list the empty view shows the error title, so the toast only appears
            // when earlier items are still on screen.
            if (Items.Count > 0) {
                ShowExceptionToast();
            }
        }

        protected virtual void SetItems(IList<TItem> newItems)
        {
            Items = newItems == null ? new ExtendedObservableCollection<TItem>() : new ExtendedObservableCollection<TItem>(newItems);
        }

        protected virtual CancellationToken CreateCancellationToken()
        {
            // Cancels and disposes any running load's source before making the new one, so at most
            // one source is held.
            DestroyCancellationToken();
            _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();

            return _cancellationTokenSource.Token;
        }

        protected virtual void DestroyCancellationToken()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }

        protected void ShowExceptionToast()
        {
            var toastConfig = new ToastConfig(EmptyDataSetProperties.Title) {
                Action = new ToastAction {
                    Text = EmptyDataSetProperties.RetryButtonTitle,
                    Action = EmptyDataSetProperties.RetryButtonAction
                }
            };

            UserDialogs.Toast(toastConfig);
        }

        protected virtual async Task DoRefreshCommand()
        {
            // Setting the flag first stops RefreshCommand from running again until this load ends.
            IsRefreshing = true;
            await ReloadItems(CreateCancellationToken());
            IsRefreshing = false;
        }
        protected virtual async Task DoItemClickCommand(TItem item)
        {
        }

        /// <summary>
        /// The caller does not wait; ReloadItems handles its own errors.
        /// </summary>
        protected async void LoadItemsInBackground() => await ReloadItems(CreateCancellationToken());
    }
}
