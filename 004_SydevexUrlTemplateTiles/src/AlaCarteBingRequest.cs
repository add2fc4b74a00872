/*
 * Builds tile URIs for Bing-style templates by encoding each tile's column, row and level as a
 * quadkey string. The constructor hands this class's own validator and tag replacer to the base
 * class, so the template is checked and rewritten once, when it is stored. GetUri then fills the
 * template's single placeholder.
 */
using System;
using System.Text;
using BruTile;

namespace Sydevex.UrlTemplateTiles
{
    class AlaCarteBingRequest : AlaCarteRequest
    {
        private const string VIRTUAL_EARTH_TAG = "virtualearth";
        private const string QUAD_KEY_TAG = "{quadkey}";

        internal AlaCarteBingRequest(string userDefinedUrlTemplate)
            : base(userDefinedUrlTemplate, IsBingTemplate, ReplaceTemplateTags)
        {
        }

        /// <summary>
        /// Emits one digit per level, reading bits from the highest down; each digit is the x bit
        /// plus twice the y bit. For example, x=3, y=5, level 3 gives '2', '1', '3', so "213".
        /// Level 0 yields an empty string.
        /// </summary>
        private static string TileXyToQuadKey(int tileX, int tileY, int levelOfDetail)
        {
            var quadKey = new StringBuilder();
            for (int i = levelOfDetail; i > 0; i--)
            {
                char digit = '0';
                int mask = 1 << (i - 1);
                if ((tileX & mask) != 0)
                {
                    digit++;
                }
                if ((tileY & mask) != 0)
                {
                    digit++;
                    digit++;
                }
                quadKey.Append(digit);
            }
            return quadKey.ToString();
        }

        /// <summary>
        /// After doubling, {quadkey} reads {{quadkey}}, which is exactly the string matched and
        /// turned into {0}.
        /// </summary>
        private static string ReplaceTemplateTags(string template)
        {
            // The replacement feeds string.Format, so every other brace is doubled to stay a literal.
            return template.Replace("{", "{{").Replace("}", "}}").Replace("{" + QUAD_KEY_TAG + "}", "{0}");
        }

        public override Uri GetUri(TileInfo tileInfo)
        {
            TileIndex idx = tileInfo.Index;
            return new Uri(string.Format(FormatProvider, Template, TileXyToQuadKey(idx.Col, idx.Row, idx.Level)));
        }

        /// <summary>
        /// Both substrings are matched case-sensitively, and null or empty input is rejected.
        /// </summary>
        internal static bool IsBingTemplate(string template)
        {
            return !string.IsNullOrEmpty(template) && template.Contains(QUAD_KEY_TAG) && template.Contains(VIRTUAL_EARTH_TAG);
        }
    }
}
