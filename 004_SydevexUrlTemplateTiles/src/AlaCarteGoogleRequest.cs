/*
 * Recognises Google tile templates. Only validation differs from the base class, which still does
 * the {x}/{y}/{z} rewriting and formatting.
 */
using System;

namespace Sydevex.UrlTemplateTiles
{
    class AlaCarteGoogleRequest : AlaCarteRequest
    {
        /// <summary>
        /// The factory sets these on every Google tile HTTP request.
        /// </summary>
        internal const string USER_AGENT = "Mozilla/5.0 (Windows; U; Windows NT 6.0; en-US; rv:1.9.1.7) Gecko/20091221 Firefox/3.5.7";
        internal const string REFERER = "http://maps.google.com/";
        private const string GOOGLE_TAG = "google";

        internal AlaCarteGoogleRequest(string userDefinedUrlTemplate)
            : base(userDefinedUrlTemplate, IsGoogleTemplate)
        {
        }

        /// <summary>
        /// Needs "google" plus all three placeholders.
        /// </summary>
        internal static bool IsGoogleTemplate(string template)
        {
            return !string.IsNullOrEmpty(template) && template.Contains(GOOGLE_TAG) && template.Contains(TILE_ROW) && template.Contains(TILE_COL) && template.Contains(TILE_LEVEL); 
        }
    }
}
