/*
 * The COM interface, under a fixed GUID, through which callers reach three B2011 operations; each
 * takes a URL, proxy host and port, a read timeout and request XML, and returns answer XML.
 */
namespace EvdeVia
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("7C2E5B1A-4F3D-4E8B-9A61-2D0F8C3B5E47")]
    public interface IEvdeViaProxy
    {
        string UpdateInventory(string url, string proxyServer, int proxyPort, int readTimeout, string xml, int maxUpdatePerRequest);

        string GetBooking(string url, string proxyServer, int proxyPort, int readTimeout, string xml);

        string ConfirmBooking(string url, string proxyServer, int proxyPort, int readTimeout, string xml);
    }
}
