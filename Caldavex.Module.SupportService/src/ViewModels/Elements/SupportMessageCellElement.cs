/*
 * Holds one support chat message as a cell that raises property change notifications for binding.
 * A cell is built either from a server message, which is marked as sent and filled through
 * UpdateMessage, or from a message the user is composing, which is marked as the user's and
 * stamped with the current local time. UpdateMessage can be called again later to refresh the same
 * cell from a newer server model. The sending state (Sent, Pending, WithError, ErrorText) and the
 * retry and error commands have setters but are not changed by this class itself.
 */
using System;
using System.Linq;
using Caldavex.Support.Contract.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.SupportService.ViewModels.Elements
{
    public class SupportMessageCellElement : MvxNotifyPropertyChanged
    {
        private string _id;
        private bool _sent;
        private bool _pending;
        private bool _withError;
        private string _errorText;
        private DateTime _dateTime;
        private string _message;
        private string _fileName;
        private bool _isUserMessage;
        /// <summary>
        /// Two-digit day, month and year, then the 24-hour time with a dot between hours and
        /// minutes, all inside brackets.
        /// </summary>
        public readonly string DateTimeFormat = "dd.MM.yy (HH.mm)";

        /// <summary>
        /// Leaves every field at its default value: not sent, not the user's, with no text, file or
        /// time.
        /// </summary>
        internal SupportMessageCellElement()
        {
        }

        /// <summary>
        /// Инициализация сообщения с сервера
        /// </summary>
        public SupportMessageCellElement(OwnedSupportMessage messageModel)
        {
            // A server message is already delivered, so Sent is set here, and UpdateMessage does
            // not touch it.
            _sent = true;
            UpdateMessage(messageModel);
        }

        /// <summary>
        /// Создание сообщения пользователем
        /// </summary>
        public SupportMessageCellElement(SupportMessageCreateModel newMessage)
        {
            IsUserMessage = true;
            DateTime = DateTime.Now;
            
            // Only the first attachment is kept and Message stays null; First throws if the
            // attachment list is empty.
            if (newMessage is SupportMessageAttachmentCreateModel attachment)
            {
                SupportMessageAttachmentItem attach = attachment.Attachments.First();
                AttachmentBytes = attach.Content;
                FileName = attach.FileName;
            }
            else
            {
                // Any input that is not an attachment is treated as a comment model; a null input
                // leaves Message null.
                Message = ((SupportMessageCommentCreateModel)newMessage)?.Message;
            }
        }

        public OwnedSupportMessage MessageModel { get; private set; }

        /// <summary>
        /// Идентификатор сообщения
        /// </summary>
        public string Id
        {
            get => _id;
            protected set => SetProperty(ref _id, value);
        }

        /// <summary>
        /// Название файла
        /// </summary>
        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string Message
        {
            get => _message;
            protected set => SetProperty(ref _message, value);
        }

        /// <summary>
        /// Сообщение от пользователя
        /// </summary>
        public bool IsUserMessage
        {
            get => _isUserMessage;
            protected set => SetProperty(ref _isUserMessage, value);
        }

        /// <summary>
        /// Логин пользователя отправителя
        /// </summary>
        public virtual string UserLogin => IsUserMessage ? null : Core.Localize.GetText("SupportService.Title");

        /// <summary>
        /// Полное вложение
        /// </summary>
        public byte[] AttachmentBytes { get; set; }

        /// <summary>
        /// Уменьшенное вложение
        /// </summary>
        public byte[] AttachmentReducedBytes { get; set; }

        /// <summary>
        /// Строковое представление даты
        /// </summary>
        public string DateTimeString => DateTime.ToString(DateTimeFormat);

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime DateTime
        {
            get => _dateTime;
            // DateTimeString is computed from DateTime, so its change is raised here too; without
            // that, a bound date label would keep showing the old text.
            protected set
            {
                SetProperty(ref _dateTime, value);
                RaisePropertyChanged(() => DateTimeString);
            }
        }

        public bool Sent
        {
            get => _sent;
            set => SetProperty(ref _sent, value);
        }

        public bool Pending
        {
            get => _pending;
            set => SetProperty(ref _pending, value);
        }

        /// <summary>
        /// The internal setter means only code in this assembly can flag a cell as failed, while
        /// the text in ErrorText can be set from anywhere.
        /// </summary>
        public bool WithError
        {
            get => _withError;
            internal set => SetProperty(ref _withError, value);
        }

        public string ErrorText
        {
            get => _errorText;
            set => SetProperty(ref _errorText, value);
        }

        public IMvxCommand SendAgainCommand { get; set; }

        public IMvxCommand SendAgainCancelCommand { get; set; }

        public IMvxCommand ErrorCommand { get; set; }

        /// <summary>
        /// Overwrites the model, sender flag, id, text, file name and time from the server copy,
        /// but leaves AttachmentBytes, AttachmentReducedBytes and the sending flags unchanged. A
        /// comment message fills Message and nulls FileName, an attachment does the opposite, and
        /// any other message type nulls both.
        /// </summary>
        public void UpdateMessage(OwnedSupportMessage messageModel)
        {
            MessageModel = messageModel;

            IsUserMessage = messageModel.IsUserMessage;
            Id = messageModel.Message.Id;
            Message = (messageModel.Message as SupportMessageComment)?.Message;
            FileName = (messageModel.Message as SupportMessageAttachment)?.FileName;

            DateTimeOffset date = messageModel.Message.DateTime;
            // The offset is honoured: a time already in the device's offset is kept as is, and
            // any other is converted, e.g. 10:00 UTC shows as 13:00 on a device at UTC+3.
            DateTime = date.LocalDateTime;
        }
    }
}
