/*
 * Exposes the API client's card operations: listing cards, QR codes, binding by number, issuing a
 * virtual card, blocking, attaching with a confirmation code, and replacement. Each method builds
 * any request model from its arguments inside a lambda and passes it to SendApiMethod together
 * with the caller's context and its method name. The attach flow is split across AttachCard,
 * AttachCardSendConfirmCode, AttachCardConfirm, AttachCardCancel and AttachCardState. The class
 * keeps no state between these calls, so their order is up to callers and the server.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
	public class GatewayCardsService : BaseService, IGatewayCardsService
	{
		public GatewayCardsService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
			: base(appSettings, serviceDecorator)
		{
		}

		public Task<ResultWrapper<ResultModelOfListOfCardInfo>> GetCards(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_GetCardsAsync(),
				context,
				nameof(GetCards));
		}

		public Task<ResultWrapper<ResultModelOfQrCodeModel>> GetCardQrCode(int cardId, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_GetQrCodeAsync(cardId),
				context,
				nameof(GetCardQrCode));
		}

		/// <summary>
		/// Only CardNumber is set on SetCardModel; its other fields keep their defaults.
		/// </summary>
		public Task<ResultWrapper<ResultModel>> SetCard(string cardNumber, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_SetCardAsync(new SetCardModel { CardNumber = cardNumber }),
				context,
				nameof(SetCard));
		}

		public Task<ResultWrapper<ResultModelOfInt32>> EmitVirtualCard(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_EmitVirtualCardAsync(),
				context,
				nameof(EmitVirtualCard));
		}

		/// <summary>
		/// This is the only method in the class whose context defaults to null, so callers may
		/// leave it out.
		/// </summary>
		public Task<ResultWrapper<ResultModelOfEmitVirtualCardInfoModel>> EmitVirtualCardInfo(ApiMethodContext context = null)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_EmitVirtualCardInfoAsync(),
				context,
				nameof(EmitVirtualCardInfo));
		}

		public Task<ResultWrapper<ResultModelOfSetCardActionInfoModel>> GetSetCardInfo(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_SetCardInfoAsync(),
				context,
				nameof(GetSetCardInfo));
		}

		/// <summary>
		/// The card password goes in as the second argument, and null is passed as the third.
		/// </summary>
		public Task<ResultWrapper<ResultModel>> ChangeBlockState(int cardId, string password, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_ChangeBlockStateAsync(cardId, password, null),
				context,
				nameof(ChangeBlockState));
		}

		/// <summary>
		/// This starts the attach flow and returns its begin result; the confirm, cancel and state
		/// calls below take no card arguments.
		/// </summary>
		public Task<ResultWrapper<ResultModelOfBeginAttachCardResultModel>> AttachCard(string cardNumber, string password,
			ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_AttachCardAsync(new AttachCardModel { CardNumber = cardNumber, Password = password }),
				context,
				nameof(AttachCard));
		}

		public Task<ResultWrapper<ResultModel>> AttachCardCancel(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_AttachCardCancelAsync(),
				context,
				nameof(AttachCardCancel));
		}

		/// <summary>
		/// The confirmation code is passed as it is, with no checks for empty or null values.
		/// </summary>
		public Task<ResultWrapper<ResultModel>> AttachCardConfirm(string confirmCode, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_AttachCardConfirmAsync(confirmCode),
				context,
				nameof(AttachCardConfirm));
		}

		public Task<ResultWrapper<ResultModel>> AttachCardSendConfirmCode(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_AttachCardSendConfirmCodeAsync(),
				context,
				nameof(AttachCardSendConfirmCode));
		}

		public Task<ResultWrapper<ResultModelOfAttachCardState>> AttachCardState(ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_AttachCardStateAsync(),
				context,
				nameof(AttachCardState));
		}

		/// <summary>
		/// cardId is passed as its own argument, while the new card number and the two passwords go
		/// into separate ReplaceCardModel fields.
		/// </summary>
		public Task<ResultWrapper<ResultModelOfReplaceCardResult>> ReplaceCard(int cardId, string cardNumber,
			string password, string cardPassword, ApiMethodContext context)
		{
			return SendApiMethod(
				() => AppSettings.Client.Card_ReplaceCardAsync(cardId, new ReplaceCardModel
				{
					CardNumber = cardNumber,
					Password = password,
					CardPassword = cardPassword
				}),
				context,
				nameof(ReplaceCard));
		}
	}
}
