/*
 * Requests a reCAPTCHA for a site key and returns a string.
 */
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    public interface ICaptchaService
    {
        Task<string> RequestRecaptcha(string siteKey);
    }
}
