/*
 * Mutable name and URL template pair, bound to the management grid and saved per line.
 */
namespace Sydevex.UrlTemplateTiles
{
    using System;

    public sealed class UrlEntry
    {
        public UrlEntry(String name, String template)
        {
            Name = name;
            Template = template;
        }
        public String Name { get; set; } = String.Empty;

        public String Template { get; set; } = String.Empty;
    }
}
