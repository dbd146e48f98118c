using Caldavex.Core.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IWebBrowserTaskHelper
    {
        /// <summary>
        /// Open WebPage in browser 
        /// </summary>
        /// <param name="uri">specified URL (web link)</param>
        bool ShowWebPage(string uri, WebBrowserProperies properties = null);

        /// <summary>
        /// Overload that takes an MvvmCross navigation request instead of a raw URI; returns
        /// whether the page was shown.
        /// </summary>
        bool ShowWebPage(MvxViewModelRequest request);
    }
}
