using System;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.LayerClasses;

namespace KtimaStatement.UIForms
{
    /// <summary>
    /// Προτείνει το εμβαδόν του ακινήτου από τη γεωμετρία της θέσης του (σχεδιασμένο πολύγωνο, dxf
    /// ή kml/kmz). Με την αποδοχή επιστρέφει DialogResult.OK και το επιλεγμένο εμβαδόν στο Area.
    /// </summary>
    public partial class frmAreaAutocomplete : Form
    {
        private readonly PROP _prop;

        /// <summary>
        /// Το εμβαδόν που αποδέχτηκε ο χρήστης, σε τ.μ.
        /// </summary>
        public double Area { get; private set; }

        public frmAreaAutocomplete(PROP prop)
        {
            InitializeComponent();
            _prop = prop;
            SetAreaOption(rdbPolygon, LayerNames.POLYGON);
            SetAreaOption(rdbDxf, LayerNames.DXF);
            SetAreaOption(rdbKml, LayerNames.KML_KMZ_ELEMENT);
            btnOK.Enabled = grbSource.Controls.OfType<RadioButton>().Any(r => r.Checked);
            lblNoGeometry.Visible = !btnOK.Enabled;
        }

        /// <summary>
        /// Γράφει το εμβαδόν της πηγής δίπλα στην επιλογή της. Μια πηγή χωρίς γεωμετρία (ή που δεν
        /// διαβάζεται) δίνει 0 και μένει ανενεργή· η πρώτη πηγή με εμβαδόν επιλέγεται.
        /// </summary>
        private void SetAreaOption(RadioButton option, LayerNames layerName)
        {
            double area = 0;
            try
            {
                area = _prop.CalculateArea(layerName);
            }
            catch (Exception)
            {
                // Ένα αρχείο που δεν διαβάζεται δεν δίνει εμβαδόν.
            }
            option.Tag = area;
            option.Text += string.Format(": {0:F3} τ.μ.", area);
            option.Enabled = area > 0;
            option.Checked = option.Enabled && !grbSource.Controls.OfType<RadioButton>().Any(r => r.Checked);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var selected = grbSource.Controls.OfType<RadioButton>().First(r => r.Checked);
            Area = (double)selected.Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
