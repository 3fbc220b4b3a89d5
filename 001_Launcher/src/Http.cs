/*
 * Thin wrappers over WebClient for form-encoded POST and plain GET requests. Each call uses its
 * own WebClient and disposes it afterwards, and network errors reach the caller as exceptions.
 */
using System;
using System.Text;
using System.Net;
using System.Collections.Specialized;

namespace Launcher
{
    public static class Http
    {
        public static byte[] Post(string uri, NameValueCollection data)
        {
            using (WebClient wb = new WebClient())
            {
                return wb.UploadValues(uri, "POST", data);
            }
        }

        public static String Post(string uri, NameValueCollection data, Encoding encoding)
        {
            // The text overload decodes the raw response bytes with the caller's encoding.
            return encoding.GetString(Post(uri, data));
        }

        public static String Get(String uri)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(uri);
            }
        }
    }
}
