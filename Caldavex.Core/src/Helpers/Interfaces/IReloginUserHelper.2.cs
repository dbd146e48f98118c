using System.Threading.Tasks;
using Caldavex.Core.Models;

namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
	/// Представляет контракт хелпера повторного входа пользователя в систему.
	/// </summary>
	public interface IReloginUserHelper
    {
        /// <summary>
		/// Пытается выполнить повторный вход.
		/// </summary>
		/// <returns>Результат попытки в виде объекта класса <see cref="AuthResultModel"/></returns>
		Task<AuthResultModel> TryReloginUser(CaldavexUser user);
    }
}
