/*
 * Gateway card operations: listing cards, QR codes, setting a card, emitting virtual cards,
 * blocking, attaching with a confirm code, and replacing. Every method except GetCardQrCode has
 * CheckAuth false and MaxRetryCount 0.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
  public interface IGatewayCardsService
  {
    #region Card Info
    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModelOfListOfCardInfo>> GetCards(ApiMethodContext context = null);

    /// <summary>
    /// GetCardQrCode is the only method here without a Service attribute.
    /// </summary>
    Task<ResultWrapper<ResultModelOfQrCodeModel>> GetCardQrCode(int cardId, ApiMethodContext context = null);
    #endregion

    #region SetCard
    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModel>> SetCard(string cardNumber, ApiMethodContext context = null);
    #endregion

		#region EmitVirtualCard
		/// <summary>
		/// EmitVirtualCardInfo returns an info model, while EmitVirtualCard returns only an Int32
		/// result.
		/// </summary>
		[Service(CheckAuth = false, MaxRetryCount = 0)]
		Task<ResultWrapper<ResultModelOfEmitVirtualCardInfoModel>> EmitVirtualCardInfo(ApiMethodContext context = null);

		[Service(CheckAuth = false, MaxRetryCount = 0)]
		Task<ResultWrapper<ResultModelOfInt32>> EmitVirtualCard(ApiMethodContext context = null);
    #endregion

    #region BlockCard
    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModelOfSetCardActionInfoModel>> GetSetCardInfo(ApiMethodContext context = null);

    /// <summary>
    /// ChangeBlockState takes only a card id and a password, so the call itself names no target
    /// state.
    /// </summary>
    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModel>> ChangeBlockState(int cardId, string password, ApiMethodContext context = null);
    #endregion

    #region AttachCard
    /// <summary>
    /// Attaching spans several calls: AttachCard takes a number and password and returns a
    /// begin-attach result, and the send-code, confirm, cancel and state calls below take no card
    /// arguments.
    /// </summary>
    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModelOfBeginAttachCardResultModel>> AttachCard(string cardNumber, string password, ApiMethodContext context = null);

    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModel>> AttachCardCancel(ApiMethodContext context = null);

    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModel>> AttachCardConfirm(string confirmCode, ApiMethodContext context = null);

    [Service(CheckAuth = false, MaxRetryCount = 0)]
    Task<ResultWrapper<ResultModel>> AttachCardSendConfirmCode(ApiMethodContext context = null);

    [Service(CheckAuth = false, MaxRetryCount = 0)]
		Task<ResultWrapper<ResultModelOfAttachCardState>> AttachCardState(ApiMethodContext context = null);
    #endregion

		#region ReplaceCard
		/// <summary>
		/// ReplaceCard takes two passwords, password and cardPassword, in addition to a card id and
		/// a card number.
		/// </summary>
		[Service(CheckAuth = false, MaxRetryCount = 0)]
		Task<ResultWrapper<ResultModelOfReplaceCardResult>> ReplaceCard(int cardId, string cardNumber,
				string password, string cardPassword, ApiMethodContext context = null);

		#endregion
	}
}
