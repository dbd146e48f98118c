/*
 * Stores support chat messages locally through the repository and sends new ones through the
 * gateway support service. An outgoing message is first recorded as pending, both in an in-memory
 * dictionary keyed by a fresh GUID and as a repository record. It is removed from both once the
 * service returns non-empty data, and LoadPendingMessages can restore the ones still stored.
 * Models are persisted as JSON together with their assembly-qualified type name, which lets
 * deserialization rebuild the runtime subtype.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Repository.Interfaces;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using Caldavex.Support.Contract.Models;
using Newtonsoft.Json;
using Realms;

namespace Caldavex.Core.Providers
{
	public class SupportProvider : ISupportProvider
	{
		private IDictionary<string, SupportMessageCreateModel> _pendingMessages;

		public SupportProvider(IGatewaySupportService supportService, IRepository repository)
		{
			this.SupportService = supportService;
			Repository = repository;
		}

		protected IGatewaySupportService SupportService { get; }
		protected IRepository Repository { get; }

		public IDictionary<string, SupportMessageCreateModel> PendingMessages
		{
			// Created empty on first read, so callers see an empty dictionary rather than null
			// before loading.
			get => _pendingMessages ?? (_pendingMessages = new Dictionary<string, SupportMessageCreateModel>());
			private set => _pendingMessages = value;
		}

		public bool IsLoadedPendingMessages { get; private set; }

		public void LoadPendingMessages()
		{
			var pendingMessages = Repository.All<PengingMessage>();
			// Replaces the whole in-memory set with the stored records, keyed by their stored ids;
			// a null repository result yields an empty dictionary.
			PendingMessages = pendingMessages?
                .ToDictionary(x => x.Id, x => ToModel(x)) ?? new Dictionary<string, SupportMessageCreateModel>();
            IsLoadedPendingMessages = true;
		}

		public IEnumerable<OwnedSupportMessage> LoadMessages()
		{
			return Repository.All<Message>()
                .Select(x => ToModel(x));
		}

		public bool SaveMessages(IList<OwnedSupportMessage> messages)
		{
			// Returns false for null or empty input, and true once every message has been handed
			// to the repository.
			if (messages == null || !messages.Any())
			{
				return false;
			}

			foreach (var ownedSupportMessage in messages)
			{
				Repository.Add(ToDbo(ownedSupportMessage));
			}
			
			return true;
		}

		public void RemovePendingMessage(SupportMessageCreateModel model)
		{
			// Matches by Equals on the model value, then removes that first match from memory and
			// from the repository under its key.
			var pendingMessage = PendingMessages.FirstOrDefault(x => x.Value.Equals(model));
			PendingMessages.Remove(pendingMessage);
			Repository.Remove<PengingMessage>(pendingMessage.Key);
		}

		public async Task<IList<OwnedSupportMessage>> GetMessages(DateTime? from = null, DateTime? to = null)
		{
			var filter = new SupportFilter {FromDate = from, ToDate = to};
			
			var supportMessageResult = await SupportService.GetMessages(filter);

			// Entries without a Message are dropped and the rest are sorted by message time,
			// oldest first; null Data gives null.
			return supportMessageResult.ResultModel.Data?.Where(x => x.Message != null).OrderBy(x => x.Message.DateTime).ToList();
		}

		public async Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> SendMessage(SupportMessageCreateModel newMessage)
		{
			// A default pair with a null Value means no equal model is pending, so re-sending an
			// equal message reuses the existing entry instead of storing a second one.
			var existPending = PendingMessages.FirstOrDefault(x => x.Value.Equals(newMessage));
			if (existPending.Value == null)
			{
				AddPendingMessages(newMessage);
			}

			var resultWrapper = await SupportService.AddMessage(newMessage);

			var data = resultWrapper.ResultModel.Data;
			// Only a non-empty response clears the pending record; otherwise it stays in memory
			// and in the repository.
			if (data != null && data.Any())
			{
				RemovePendingMessage(newMessage);
			}

			return resultWrapper;
		}

		protected void AddPendingMessages(SupportMessageCreateModel model)
		{
			var dboPending = ToDbo(model);
			PendingMessages.Add(dboPending.Id, model);
			Repository.Add(dboPending);
		}

        protected string GetId(OwnedSupportMessage item)
        {
            // Derived from the server message id, so saving the same message again targets the
            // same primary key.
            return "support-message-" + item.Message.Id;
        }

        protected string GetPendingId()
        {
            return Guid.NewGuid().ToString();
        }

        protected SupportMessageCreateModel ToModel(PengingMessage pengingMessage)
        {
            var json = pengingMessage.Content;
            var typeName = pengingMessage.TypeName;
            // Type.GetType resolves the stored assembly-qualified name; if the result is not a
            // SupportMessageCreateModel, the as cast gives null.
            var modelPending = JsonConvert.DeserializeObject(json, Type.GetType(typeName)) as SupportMessageCreateModel;
            return modelPending;
        }
 
        protected PengingMessage ToDbo(SupportMessageCreateModel newSupportMessageModel)
        {
            return new PengingMessage
            {
                Id = GetPendingId(),
                Content = JsonConvert.SerializeObject(newSupportMessageModel),
                TypeName = newSupportMessageModel.GetType().AssemblyQualifiedName
            };
        }

        protected OwnedSupportMessage ToModel(Message pengingMessage)
        {
            var json = pengingMessage.Content;
            var typeName = pengingMessage.ContentTypeName;
            var ownedSupportMessageModel = new OwnedSupportMessage
            {
                IsUserMessage = pengingMessage.IsUserMessage,
                Message = JsonConvert.DeserializeObject(json, Type.GetType(typeName)) as SupportMessage
            };
            return ownedSupportMessageModel;
        }

        protected Message ToDbo(OwnedSupportMessage ownedSupportMessageModel)
        {
            return new Message
            {
                Id = GetId(ownedSupportMessageModel), 
                IsUserMessage = ownedSupportMessageModel.IsUserMessage,
                Content = JsonConvert.SerializeObject(ownedSupportMessageModel.Message),
                ContentTypeName = ownedSupportMessageModel.Message.GetType().AssemblyQualifiedName
            };
        }

        /// <summary>
        /// Preserve keeps all members from being stripped by the linker, so the properties Realm
        /// maps survive linking.
        /// </summary>
        [Preserve(AllMembers = true)]
        public class PengingMessage : RealmObject
        {
            [PrimaryKey]
            public string Id { get; set; }

            public string Content { get; set; }

            public string TypeName { get; set; }
        }

        [Preserve(AllMembers = true)]
        public class Message : RealmObject
        {
            [PrimaryKey]
            public string Id { get; set; }

            public bool IsUserMessage { get; set; }

            public string Content { get; set; }

            public string ContentTypeName { get; set; }
        }
    }
}
