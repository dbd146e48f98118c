/*
 * Support chat storage and sending: pending outgoing messages in a string-keyed dictionary, local
 * save and load of owned messages, and fetching from and sending to the server.
 */
using Caldavex.Core.Models;
using Caldavex.Support.Contract.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface ISupportProvider
    {
        void LoadPendingMessages();

        bool IsLoadedPendingMessages { get; }
        IDictionary<string, SupportMessageCreateModel> PendingMessages { get; }
        /// <summary>
        /// The caller passes the model here, not its dictionary key.
        /// </summary>
        void RemovePendingMessage(SupportMessageCreateModel model);

        bool SaveMessages(IList<OwnedSupportMessage> messages);
        IEnumerable<OwnedSupportMessage> LoadMessages();
        Task<IList<OwnedSupportMessage>> GetMessages(DateTime? from = null, DateTime? to = null);
        Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> SendMessage(SupportMessageCreateModel model);
    }
}
