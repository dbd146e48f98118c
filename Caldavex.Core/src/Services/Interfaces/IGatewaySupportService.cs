/*
 * Declares the support-message gateway: one call reads messages selected by a filter, the other
 * posts a new message.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.Support.Contract.Models;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewaySupportService
    {
        Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> GetMessages(SupportFilter filter, ApiMethodContext context = null);

        /// <summary>
        /// Returns the same wrapped message-list type as GetMessages, not a single message.
        /// </summary>
        Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> AddMessage(SupportMessageCreateModel messageModel, ApiMethodContext context = null);
    }
}
