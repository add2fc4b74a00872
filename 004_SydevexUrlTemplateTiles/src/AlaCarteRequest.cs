/*
 * Turns a user template containing {x}, {y} and {z} into a composite format string and produces
 * one URI per tile from it. Subclasses can supply their own validator and replacer delegates. The
 * constructor must store both delegates before assigning Template, because the setter calls them.
 * A null template becomes empty, fails validation and throws UriFormatException.
 */
using System;
using System.Globalization;
using BruTile;
using BruTile.Web;

namespace Sydevex.UrlTemplateTiles
{
    class AlaCarteRequest : IRequest
    {
        protected internal static readonly CultureInfo FormatProvider = CultureInfo.InvariantCulture;
        protected internal const string TILE_COL = "{x}";
        protected internal const string TILE_ROW = "{y}";
        protected internal const string TILE_LEVEL = "{z}";

        protected internal string _urlFormatString;
        private Func<string, bool> _isTemplateValid;
        private Func<string, string> _replaceTemplateTags;
  
        /// <summary>
        /// Null delegates fall back to the XYZ validator and the XYZ replacer.
        /// </summary>
        internal AlaCarteRequest(string userDefinedUrlTemplate, Func<string, bool> isTemplateValid = null, Func<string, string> replaceTemplateTags = null)
        {
            _isTemplateValid = isTemplateValid ?? IsXyzTemplate;
            _replaceTemplateTags = replaceTemplateTags ?? ReplaceTemplateTags;
            Template = userDefinedUrlTemplate ?? string.Empty;
        }

        protected internal string Template
        {
            get { return _urlFormatString; }
            // Validation runs on the raw user text, but the rewritten format string is what gets
            // stored. The getter therefore returns the format string, not the input.
            protected set
            {
                if (_isTemplateValid(value))
                {
                    value = _replaceTemplateTags(value);            
                }
                else
                {
                    throw new UriFormatException("Url template is not correct. " + value);
                }
                _urlFormatString = value;
            }
        }

        public virtual Uri GetUri(TileInfo tileInfo)
        {
            TileIndex idx = tileInfo.Index;
            return new Uri(string.Format(FormatProvider, Template, idx.Col, idx.Row, idx.Level));
        }
        
        internal static bool IsXyzTemplate(string template)
        {
            return !string.IsNullOrEmpty(template) && template.Contains(TILE_ROW) && template.Contains(TILE_COL) && template.Contains(TILE_LEVEL); 
        }

        /// <summary>
        /// Only affects later Template assignments; a template already stored is not reprocessed.
        /// </summary>
        internal void SetTagReplacement(Func<string,string> replacementMethod)
        {
            _replaceTemplateTags = replacementMethod;
        }

        internal void SetTemplateValidation(Func<string,bool> validationMethod)
        {
            _isTemplateValid = validationMethod;
        }

        private string ReplaceTemplateTags(string template)
        {
            // Every other brace is doubled so that string.Format keeps it as a literal.
            return template.Replace("{", "{{").Replace("}", "}}").Replace("{" + TILE_COL + "}", "{0}").Replace("{" + TILE_ROW + "}", "{1}").Replace("{" + TILE_LEVEL + "}", "{2}");
        }
    }
}
