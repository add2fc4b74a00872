namespace Sydevex.UrlTemplateTiles
{
    using System;
    using System.IO;
    using System.Net;

    /// <summary>
    /// Sends a prepared tile request, so headers set by the request factory (user agent, referer)
    /// go out with it.
    /// </summary>
    internal static class MyRequestHelper
    {
        /// <summary>
        /// Returns the body of the response, or null when the server answers with something that
        /// is not an image. Network and HTTP errors are thrown as WebException.
        /// </summary>
        internal static byte[] FetchImage(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            {
                if (response.ContentType == null || !response.ContentType.StartsWith("image", StringComparison.OrdinalIgnoreCase))
                    return null;
                using (Stream stream = response.GetResponseStream())
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }
    }
}
