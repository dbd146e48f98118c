/*
 * Drives a support chat screen: messages are loaded from the support provider into a list of cell
 * elements, new text and image messages are appended as pending cells and sent, and results are
 * mirrored into a local cache. While the view is visible, a repeating 15-second poll fetches
 * messages and adds those not already shown. Polled messages are not inserted while a send is
 * running, which the shared _isSendingMessage flag tracks. Whenever the list is replaced, messages
 * the provider still holds as pending are re-created as failed cells, so the user can retry or
 * cancel them. If reloading fails, cached messages are shown instead.
 */
using Acr.UserDialogs;
using Caldavex.Core;
using Caldavex.Core.Converters;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Implements;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.SupportService.Configs;
using Caldavex.Module.SupportService.ViewModels.Elements;
using Caldavex.Module.SupportService.ViewModels.Interfaces;
using Caldavex.Support.Contract.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.SupportService.ViewModels
{
    public class ChatSupportServiceViewModel : BaseCollectionViewModel<SupportMessageCellElement>, IChatSupportServiceViewModel
    {
        private EmptyDataSetProperties _emptyDataSetProperties;
        private string _message;
        private string _textEmpty;
        private bool _isSendingMessage;

        /// <summary>
        /// The current poll loop's token source; each ViewAppeared cancels the previous source
        /// before creating a new one, and ViewDisappeared cancels it.
        /// </summary>
        private CancellationTokenSource _serviceTokenSource;


        /// <summary>
        /// Delay between polls, returned for every iteration.
        /// </summary>
        private static TimeSpan ServiceTimeSpan => TimeSpan.FromSeconds(15);

        public IMvxCommand CallCommand => new MvxCommand(DoCallCommand);

        private IMvxCommand chooseFileCommand;
        public IMvxCommand ChooseFileCommand
        {
            get => chooseFileCommand;
            set => SetProperty(ref chooseFileCommand, value);
        }

        public IMvxCommand SendMessageCommand => new MvxAsyncCommand(DoSendMessageCommand);

        protected SupportServiceConfig Config { get; }

        /// <summary>
        /// Null when no configurator or configuration was supplied.
        /// </summary>
        private string PhoneNumber => Config?.ContactPhone;

        public string EmptyDataSetText
        {
            get => _textEmpty;
            set => SetProperty(ref _textEmpty, value);
        }

        protected ISupportProvider SupportProvider { get; }

        protected override string EmptyItemsTitle => this["ChatSupportServiceViewModel.EmptyDataSet.Title"];

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public override string Title => this["ChatSupportServiceViewModel.Title"];
        public override EmptyDataSetProperties EmptyDataSetProperties =>
            _emptyDataSetProperties ?? (_emptyDataSetProperties = new EmptyDataSetProperties());

        public ChatSupportServiceViewModel(ISupportProvider supportProvider,
            SupportServiceConfigurator configurator)
        {
            SupportProvider = supportProvider;
            Config = configurator?.Configuration;
        }

        /// <summary>
        /// Removes a failed cell from the list and its model from the provider's pending store, so
        /// SetItems does not re-create it later.
        /// </summary>
        private async Task DoCancelSendCommand(SupportMessageCellElement messageToSend, SupportMessageCreateModel model)
        {
            Items?.Remove(messageToSend);
            SupportProvider.RemovePendingMessage(model);
        }

        private async void StartServiceLoadNextMessages()
        {
            StopServiceLoadNextMessages();

            _serviceTokenSource = new CancellationTokenSource();
            // Hands Repeat.Interval the fixed delay, the load step and the token that
            // StopServiceLoadNextMessages cancels.
            await Repeat.Interval(_ =>
                {
                    return ServiceTimeSpan;
                }, DoLoadNextMessages,
                _serviceTokenSource.Token);
        }

        private void StopServiceLoadNextMessages()
        {
            _serviceTokenSource?.Cancel();
        }

        private async Task DoLoadNextMessages()
        {
            // since stays null, so every poll asks for messages without a start time.
            DateTime? since = null;
            IList<OwnedSupportMessage> list;
            try
            {
                list = await SupportProvider.GetMessages(since);
            }
            catch (Exception)
            {
                // A failed fetch becomes an empty list, so the poll only re-saves the current
                // items.
                list = new List<OwnedSupportMessage>();
            }

            // Skipped while SendMessageImpl runs, so polled messages are not added next to a cell
            // still waiting for its server message.
            if (_isSendingMessage)
                return;

            InsertToMessages(list);
            await SaveMessagesToCache();
        }

        private async Task SaveMessagesToCache()
        {
            // Only cells that have a message model and no error flag are cached.
            SupportProvider.SaveMessages(Items?.Where(x => x.MessageModel != null && !x.WithError)
                .Select(x => x.MessageModel).ToList());
        }

        private void DoCallCommand()
        {
            // The sheet has the configured number as its one option; tapping it opens the phone
            // app only if an IAppsInteractionProvider resolves and reports calls as supported.
            ActionSheetConfig configConfig = new ActionSheetConfig { Title = Localize.GetText("ChatSupportServiceViewModel.Texts.CallTitle") };
            configConfig.Add(PhoneNumber,
                () =>
                {
                    if (Mvx.IoCProvider.TryResolve(out IAppsInteractionProvider provider))
                    {
                        if (provider.IsApplicationCallSupported(Core.Enums.ExternalApplicationsEnum.Phone))
                            provider.OpenCallApplication(Core.Enums.ExternalApplicationsEnum.Phone, PhoneNumber);
                    }
                });
            configConfig.SetCancel(Localize.GetText("Dialogs.Buttons.Cancel"));
            UserDialogs.ActionSheet(configConfig);
        }

        protected virtual async Task DoSendMessageCommand()
        {
            if (string.IsNullOrWhiteSpace(Message))
                return;

            // The input is cleared before sending, so the box empties at once even if the send
            // fails; the text stays in the create model for a retry.
            SupportMessageCommentCreateModel msgCreateModel = new SupportMessageCommentCreateModel { Message = Message };
            Message = string.Empty;

            await SendMessage(msgCreateModel);
        }

        protected SupportMessageCellElement CreateSendViewModel(SupportMessageCreateModel model, bool withError = false)
        {
            // Each cell carries retry, cancel and error-alert commands bound to its own model, so
            // a failed send can be repeated without rebuilding the cell.
            SupportMessageCellElement messageToSend = new SupportMessageCellElement(model) { WithError = withError };
            messageToSend.SendAgainCommand = new MvxAsyncCommand(() => SendMessageImpl(messageToSend, model));
            messageToSend.SendAgainCancelCommand = new MvxAsyncCommand(() => DoCancelSendCommand(messageToSend, model));
            messageToSend.ErrorCommand = new MvxAsyncCommand(async () =>
            {
                const string title = "Произошла ошибка";
                // ErrorText is set only when the send threw; otherwise a fixed fallback text is
                // shown.
                string message = messageToSend.ErrorText ?? "Не удалось загрузить сообщение";

                await UserDialogs.AlertAsync(message, title);
            });

            return messageToSend;
        }

        protected override void HandleReloadingException(Exception ex)
        {
            // Falls back to the messages stored by SaveMessages, passed through SetItems so
            // pending messages are merged back in.
            IEnumerable<OwnedSupportMessage> loadMessages = SupportProvider.LoadMessages();

            SetItems(loadMessages?.Select(x => new SupportMessageCellElement(x)).ToList());

            base.HandleReloadingException(ex);
        }

        protected virtual async Task SendMessage(SupportMessageCreateModel model)
        {
            SupportMessageCellElement messageToSend = CreateSendViewModel(model);

            // Items can be null before the first load; this SetItems call also adds the provider's
            // pending messages.
            if (Items == null)
                SetItems(new List<SupportMessageCellElement>());
            Items.Add(messageToSend);

            await SendMessageImpl(messageToSend, model);
        }

        protected async Task SendMessageImpl(SupportMessageCellElement messageToSend, SupportMessageCreateModel model)
        {
            // The flag stops polled messages from being inserted and is reset after the try/catch,
            // on both success and failure.
            _isSendingMessage = true;

            messageToSend.WithError = false;
            messageToSend.Pending = true;
            try
            {
                bool success; OwnedSupportMessage item;
                // Success needs both HasResult and at least one returned message; the first one
                // replaces the cell's model.
                var result = await SupportProvider.SendMessage(model);
                (success, item) = (result.HasResult, result.ResultModel?.Data?.FirstOrDefault());
                // A result with no message marks the cell failed, so retry and cancel are shown.
                if (success && item != null)
                {
                    messageToSend.UpdateMessage(item);

                    // Runs after UpdateMessage, so the cache includes this cell with its server
                    // message.
                    await SaveMessagesToCache();
                    messageToSend.Pending = false;
                    messageToSend.WithError = false;
                    messageToSend.Sent = true;
                }
                else
                {
                    messageToSend.Pending = false;
                    messageToSend.WithError = true;
                }
            }
            catch (Exception ex)
            {
                // A thrown exception also marks the cell failed and exposes the retry and cancel
                // commands.
                messageToSend.Pending = false;
                messageToSend.ErrorText = ex.Message;
                messageToSend.WithError = true;
            }

            _isSendingMessage = false;
        }

        protected override async Task<IList<SupportMessageCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // Initial and on-demand loads fetch all messages without a start time.
            IList<OwnedSupportMessage> messages = await SupportProvider.GetMessages();
            return messages?.Select(x => new SupportMessageCellElement(x)).ToList();
        }

        protected virtual void InsertToMessages(IList<OwnedSupportMessage> msgs)
        {
            // Queued on the main thread and not awaited, so DoLoadNextMessages may save the cache
            // before these additions are made.
            AsyncDispatcher.ExecuteOnMainThreadAsync(() =>
            {
                if (Items == null) return;
                foreach (OwnedSupportMessage msg in msgs)
                {
                    // Deduplicates by message Id: a list holding Ids 1 and 2 that receives 2 and 3
                    // gains only 3.
                    if (Items.All(x => x.Id != msg.Message?.Id))
                        Items.Add(new SupportMessageCellElement(msg));
                }
            });
        }

        public async Task<bool> SendFile(byte[] bytes, string fileName = null, bool saveLocal = false)
        {
            try
            {
                // Without a name, one is built from the current local time; the content type is
                // always JPEG.
                SupportMessageAttachmentItem newFile = new SupportMessageAttachmentItem
                {
                    FileName = fileName ?? $"img_{DateTime.Now}.jpg",
                    Content = bytes,
                    ContentType = "image/jpeg"
                };

                SupportMessageAttachmentCreateModel messageModel = new SupportMessageAttachmentCreateModel
                {
                    Attachments = new List<SupportMessageAttachmentItem> { newFile }
                };

                IImageLoaderProvider imageLoader = Mvx.IoCProvider.Resolve<IImageLoaderProvider>();
                // With saveLocal, the image loader stores the bytes and the value it returns
                // replaces the file name.
                if (saveLocal)
                {
                    newFile.FileName = await imageLoader.SaveOrUpdateBitmapAsync(newFile.Content);
                }

                // SendMessage marks send failures on the cell instead of throwing, so true means a
                // cell was added, not that the server accepted it.
                await SendMessage(messageModel);
                return true;
            }
            catch (Exception)
            {
                // ignored
            }

            return false;
        }

        public override void Start()
        {
            base.Start();

            try
            {
                // Throws when offline, which skips loading pending messages; the exception text
                // then becomes the empty-list text.
                NoInternetConnectionException.CheckNetworkConnected();

                // Writes the field directly, so no property-change notification is raised.
                _textEmpty = Localize.GetText("ChatSupportServiceViewModel.EmptyDataSet.Title");

                // Pending messages are loaded only when the provider reports they are not yet
                // loaded, so later SetItems calls can merge them.
                if (!SupportProvider.IsLoadedPendingMessages)
                    SupportProvider.LoadPendingMessages();
            }
            catch (Exception e)
            {
                _textEmpty = e.Message;
            }
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // Polling runs only while the view is shown.
            StartServiceLoadNextMessages();
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            StopServiceLoadNextMessages();
        }

        protected override void SetItems(IList<SupportMessageCellElement> newItems)
        {
            // Every pending message the provider holds becomes a cell flagged with an error, which
            // exposes its retry and cancel commands.
            IEnumerable<SupportMessageCellElement> pendingList =
                // ReSharper disable once AssignNullToNotNullAttribute
                SupportProvider.PendingMessages?.Select(x => CreateSendViewModel(x.Value, true));
            // ReSharper disable once PossibleMultipleEnumeration
            IOrderedEnumerable<SupportMessageCellElement> orderedNewItems =
                newItems?.OrderBy(x => x.DateTime).ThenBy(x => x.WithError);

            // Pending cells are appended after the sorted items; with no pending messages, the
            // sorted list is passed on alone.
            base.SetItems(pendingList != null
                // ReSharper disable once HeuristicUnreachableCode
                ? (orderedNewItems != null ? orderedNewItems.Union(pendingList).ToList() : null)
                // ReSharper disable once PossibleMultipleEnumeration
                : orderedNewItems?.ToList());
        }
    }
}
