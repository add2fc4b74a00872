// Stand-in for Sydevex.WinForm.LanguageManager (the maker's translation helper): texts and
// messages read from an embedded .resources for one culture.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Sydevex.WinForm.LanguageManager
{
    public class LanguageResourceManager
    {
        private readonly ResourceManager _resources;
        private readonly CultureInfo _culture;

        /// <param name="manifestName">Base name of the resource, e.g. "Namespace.Folder.File".</param>
        /// <param name="culture">Culture name such as "el-GR"; falls back to the neutral resource.</param>
        public LanguageResourceManager(string manifestName, Assembly assembly, string culture)
        {
            _resources = new ResourceManager(manifestName, assembly);
            _culture = CultureInfo.GetCultureInfo(culture);
        }

        /// <summary>The text for the key, or the key itself when the resource has none.</summary>
        public string GetString(string key) => _resources.GetString(key, _culture) ?? key;

        internal string Find(string key) => string.IsNullOrEmpty(key) ? null : _resources.GetString(key, _culture);
    }

    public static class LanguageExtensions
    {
        /// <summary>
        /// Sets the Text of the control and of every child control, and the HeaderText of grid
        /// columns, whose Name is a key of the resource; the others keep their text.
        /// </summary>
        public static void SetControlsText(this Control control, LanguageResourceManager manager)
        {
            var text = manager.Find(control.Name);
            if (text != null) control.Text = text;
            if (control is DataGridView grid)
                foreach (DataGridViewColumn column in grid.Columns)
                    column.HeaderText = manager.Find(column.Name) ?? column.HeaderText;
            foreach (Control child in control.Controls)
                child.SetControlsText(manager);
        }
    }
}
