/*
 * Lets the user list, add, delete and pick custom backgrounds. The constructor loads them once
 * from the setting into _backgrounds, and the list view is only ever rebuilt from that list. Every
 * add or delete rewrites and saves the whole setting, then refills the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;
using KtimaStatement.LayerClasses;
using KtimaStatement.Properties;

namespace KtimaStatement
{
    /// <summary>
    /// Διαχειρίζεται τα custom υπόβαθρα (αρχεία index.shp) του χρήστη, που φυλάσσονται στη ρύθμιση
    /// UserCustomBackgroundsFilePaths ως γραμμές "όνομα;διαδρομή". Επιστρέφει DialogResult.OK όταν
    /// άλλαξε η λίστα και SelectedBackground όταν ο χρήστης φόρτωσε ένα υπόβαθρο.
    /// </summary>
    public partial class frmCustomBackgroundManager : Form
    {
        /// <summary>
        /// Holds the same objects that each list item carries in its Tag, so Remove on the selected
        /// item removes that exact instance.
        /// </summary>
        private readonly List<CustomGdalLayer> _backgrounds;
        /// <summary>
        /// Set by any save and never cleared, so an add followed by a delete still closes with OK.
        /// </summary>
        private bool _listChanged;

        /// <summary>
        /// Το υπόβαθρο που επέλεξε ο χρήστης για φόρτωση (null αν δεν επέλεξε).
        /// </summary>
        public CustomGdalLayer SelectedBackground { get; private set; }

        public frmCustomBackgroundManager()
        {
            InitializeComponent();
            // Όσα υπόβαθρα δεν ανοίγουν πια παραλείπονται, οπότε η επόμενη αποθήκευση τα διαγράφει.
            _backgrounds = Utils.UserSettingToBackgrounds<CustomGdalLayer>(Settings.Default.UserCustomBackgroundsFilePaths ?? string.Empty);
            FillList();
        }

        private void FillList()
        {
            lvwBackgrounds.Items.Clear();
            foreach (var background in _backgrounds)
            {
                lvwBackgrounds.Items.Add(new ListViewItem(new[] { background.UserName, background.FilePath }) { Tag = background });
            }
        }

        private CustomGdalLayer SelectedItem
        {
            // MultiSelect is off, so the first selected item is the only one. With no selection
            // this returns null.
            get { return lvwBackgrounds.SelectedItems.Count == 0 ? null : lvwBackgrounds.SelectedItems[0].Tag as CustomGdalLayer; }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var name = txbName.Text.Trim();
            // The check runs on trimmed text, so a name of only spaces counts as empty. It happens
            // before the file dialog opens.
            if (name.Length == 0 || name.Contains(';'))
            {
                MessageBox.Show(@"Δώστε όνομα για το υπόβαθρο (χωρίς τον χαρακτήρα ';').", @"Κενό πεδίο", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Names are compared ordinally, so two names that differ only in letter case can both
            // exist.
            if (_backgrounds.Any(b => string.Equals(b.UserName, name, StringComparison.Ordinal)))
            {
                Messages.DuplicateUserNamesFound(name);
                return;
            }
            using (var dialog = MyDialog.GetShapeDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddBackground(name, dialog.FileName);
                }
            }
        }

        private void AddBackground(string name, string filePath)
        {
            try
            {
                // If the constructor throws, nothing is added or saved, and the typed name stays
                // in the box.
                _backgrounds.Add(new CustomGdalLayer(name, filePath));
            }
            catch (Exception exception)
            {
                Messages.ErrorCreatingCustomBackground(exception.Message);
                return;
            }
            txbName.Clear();
            SaveBackgrounds();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var background = SelectedItem;
            if (background != null && Messages.DeleteWarning(background.UserName) == DialogResult.Yes)
            {
                _backgrounds.Remove(background);
                SaveBackgrounds();
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Double-clicking the list runs this too. With nothing selected, SelectedBackground
            // becomes null and the dialog stays open.
            SelectedBackground = SelectedItem;
            if (SelectedBackground != null)
            {
                CloseDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        private void SaveBackgrounds()
        {
            // Saves at once, so the stored list is current even if the caller ignores the dialog
            // result.
            Settings.Default.UserCustomBackgroundsFilePaths = Utils.ListOfBackgroundsToString(_backgrounds);
            Settings.Default.Save();
            _listChanged = true;
            FillList();
        }

        private void CloseDialog()
        {
            DialogResult = _listChanged ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
