using System.Threading.Tasks;

namespace Caldavex.Core.AppStarts.Handlers
{
    /// <summary>
	///     <see cref="IAppStartNavHandler"/> contract implementation.
	/// </summary>
	public interface IAppStartNavHandler
    {
        /// <summary>
        /// Returns true when this handler performed the navigation for the given hint, false when
        /// it left the hint to another handler.
        /// </summary>
        Task<bool> TryNavigate(object hint);
    }
}
