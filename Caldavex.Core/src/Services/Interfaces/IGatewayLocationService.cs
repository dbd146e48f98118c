/*
 * Reads the last MvvmCross location synchronously, sends a location to the server, and starts the
 * service.
 */
using MvvmCross.Plugin.Location;
using System.Threading.Tasks;
using Caldavex.Core.Services.Models;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayLocationService
    {
        MvxGeoLocation GetLastLocation();

        Task SendLocationToServer(MvxGeoLocation location, ApiMethodContext context = null);

        void Start();
    }
}
