/*
 * Fills the about dialog from the executing assembly's attributes once its controls have been
 * created.
 */
using System.Reflection;
using System.Windows.Forms;

namespace KtimaStatement.UIForms
{
    /// <summary>
    /// Περί του προγράμματος: όνομα, έκδοση, πνευματικά δικαιώματα και περιγραφή από τα attributes
    /// του assembly (Properties/AssemblyInfo.cs).
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because the labels and text box it creates are null before this
            // call.
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            // Without a product attribute, the assembly's simple name is used for both the title
            // and the label.
            var product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
            Text = "Περί " + product;
            lblProductName.Text = product;
            lblVersion.Text = "Έκδοση " + assembly.GetName().Version;
            // A missing attribute leaves the control empty instead of null.
            lblCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
            txbDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? string.Empty;
        }
    }
}
