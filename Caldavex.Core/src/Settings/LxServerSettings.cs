using Caldavex.Core.Models;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	/// <summary>
	/// A null nullable value means the setting was not supplied; CardNumberOfDigits is not nullable
	/// and starts at CardInputData.DefaultNumberOfDigits.
	/// </summary>
	public class LxServerSettings : IServerSettings
	{
		/// <summary>
		/// Количество символов в позвонковом коде
		/// </summary>
		public int? VerifyPhoneCodeLength { get; internal set; }

		/// <summary>
		/// Отменяет возможность входа через соц. сети. 
		/// </summary>
		public bool? ForceDisableInputSocial { get; internal set; }

		/// <summary>
		/// Включена ли валидация номера карты
		/// </summary>
		public bool? CardValidationEnabled { get; internal set; }

		/// <summary>
		/// Количество символов в номере карты
		/// </summary>
		public int CardNumberOfDigits { get; internal set; } = CardInputData.DefaultNumberOfDigits;

	}
}
