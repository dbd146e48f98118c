namespace Caldavex.Core.Navigation
{
    // How a web page is opened: in the external browser or in the app with a title.
    public class WebBrowserProperies
    {
        public bool IsExternalWebBrowser { get; set; }

        public string Title { get; set; }
    }
}
