/*
 * Hosts a UrlManagerControl in which the user edits a list of XYZ tile URL templates and loads one
 * as the background layer. The constructor fills the control from the user setting string. Both
 * ways out, cancel and load, write the control's current list back to the settings before closing,
 * so edits are kept whichever way the dialog ends. Only load sets SelectedLayer and returns OK.
 * The deletion hook refuses to remove the default OSM entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sydevex.UrlTemplateTiles;
using KtimaStatement.Classes;
using KtimaStatement.Properties;
using SharpMap.Layers;

namespace KtimaStatement.UIForms
{
    /// <summary>
    /// Διαχειρίζεται τα XYZ layers για την προβολή της εφαρμογής.
    /// </summary>
    public partial class frmXyzBackgroundManager : Form
    {
        /// <summary>
        /// The control is built in code rather than in the designer, then added to Controls and
        /// wired to handlers in the constructor.
        /// </summary>
        private UrlManagerControl _userControl;

        /// <summary>
        /// Επιστρέφει το επιλεγμένο layer από το χρήστη.
        /// </summary>
        public TileLayer SelectedLayer { get; private set; }
        public List<UrlEntry> UrlEntries { get; private set; }

        public frmXyzBackgroundManager()
        {
            InitializeComponent();
            _userControl = new UrlManagerControl(true, "");
            // The stored setting string is parsed into items that have LayerName and Template.
            // Each item becomes a UrlEntry of name and template for the control's binding source.
            var userSelectedTemplates = Utils.UserSettingToXyzBackgrounds(Settings.Default.UserXyzBackgrounds);
            var uEntries = new List<UrlEntry>();
            foreach (var userSelectedTemplate in userSelectedTemplates)
            {
                var urlEntry = new UrlEntry(userSelectedTemplate.LayerName, userSelectedTemplate.Template);
                uEntries.Add(urlEntry);
            }
            _userControl.PopulateBindingSource(uEntries);

            Controls.Add(_userControl);
            _userControl.Parent = this;
            // The form is sized to the control, plus 10 px of height, and that size becomes the
            // minimum. Anchoring on all four sides then stretches the control as the window grows.
            Size = new System.Drawing.Size(_userControl.Size.Width, _userControl.Size.Height + 10);
            MinimumSize = Size;
            _userControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _userControl.CancelButtonClick += CloseDialog;
            _userControl.LoadButtonClick += SetSelectedLayer;
            _userControl.UrlDeleted += UrlDeleted;
        }

        /// <summary>
        /// Ελέγχει αν το Url μπορεί να διαγραφεί.
        /// </summary>
        /// <param name="sender">Ο αποστολέας του γεγονότος.</param>
        /// <param name="args">Το UrlEntry που πρέπει να ελεγχθεί αν μπορεί να διαγραφεί.</param>
        /// <returns>True: Αν μπορεί διαγραφεί το Url.
        /// False: Αν δεν μπορεί να διαγραφεί το Url..</returns>
        private bool UrlDeleted(object sender, UrlManagerControl.UrlEntryArgs args)
        {
            // Both comparisons are ordinal, and both must match for a veto. For example, a copy of
            // the default template saved under another name can still be deleted.
            var isUrlDefault = args.UrlEntry.Template.Equals(UrlManagerControl.DefaultOsmUrl.Template, StringComparison.Ordinal);
            var isUrlNameDefault = args.UrlEntry.Name.Equals(UrlManagerControl.DefaultOsmUrl.Name, StringComparison.Ordinal);
            if (isUrlNameDefault&&isUrlDefault)
            {
                MessageBox.Show(@"Το πρότυπο OSM δεν μπορεί να διαγραφεί", @"Μη επιτρεπτή ενέργεια",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            // The return value tells the control whether to go ahead: false keeps the entry in the
            // list.
            return !(isUrlDefault && isUrlNameDefault);
        }

        /// <summary>
        /// Ανανεώνει την λίστα των προτύπων του χρήστη και κλείνει το παράθυρο διαλόγου.
        /// </summary>
        /// <param name="sender">Ο αποστολέας του γεγονότος.</param>
        /// <param name="args">Τα ορίσματα.</param>
        private void CloseDialog(object sender, EventArgs args)
        {
            // The list is saved even on cancel, so additions and deletions made before cancelling
            // persist.
            AddUrlEntriesInUserSettings(_userControl.UrlEntries);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Ανανεώνει την λίστα προτύπων του χρήστη και ορίζει το επιλεγμένο πρότυπο ως επιλεγμένο layer.
        /// </summary>
        /// <param name="sender">O αποστολέας του γεγονότος.</param>
        /// <param name="args">Το επιλεγμένο πρότυπο.</param>
        private void SetSelectedLayer(object sender, UrlManagerControl.UrlTemplateEventArgs args)
        {
            AddUrlEntriesInUserSettings(_userControl.UrlEntries);
            // The layer is read from the control's SelectedTemplate; the event arguments are not
            // used.
            SelectedLayer = _userControl.SelectedTemplate;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Προσθέτει τα Url στας ρυθμίσεις του χρήστη.
        /// </summary>
        /// <param name="urlEntries">Τα url που θέλουμε να προσθέσουμε στις ρυθμίσεις του χρήστη.</param>
        private void AddUrlEntriesInUserSettings(List<UrlEntry> urlEntries)
        {
            // A null list leaves the stored setting unchanged. Otherwise the whole list replaces
            // it and is saved at once with Settings.Default.Save.
            if (urlEntries != null)
            {
                Settings.Default.UserXyzBackgrounds = Utils.ListOfBackgroundsToString(urlEntries);
                Settings.Default.Save();
            }
        }
    }
}
