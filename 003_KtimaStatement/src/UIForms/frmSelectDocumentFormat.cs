/*
 * Dialog that records on a caller-supplied statement object which of the two declaration types was
 * chosen. The object is changed in place, so the caller reads IsD1Type after the dialog closes. It
 * is set only when OK is pressed; on cancel the statement keeps its previous value.
 */
using System;
using System.Windows.Forms;

namespace KtimaStatement.UIForms
{
    /// <summary>
    /// Επιλέγει Δ1 ή Δ2 τύπο δήλωσης.
    /// </summary>
    public partial class frmSelectDocumentFormat : Form
    {
        /// <summary>
        /// Ορίζει τις παρεμέτρους της δήλωσης.
        /// </summary>
        /// <param name="newStatement">Η νέα δήλωση.</param>
        public frmSelectDocumentFormat(STATEMENT newStatement)
        {
            InitializeComponent();
            // Defaults to the first option, so IsD1Type ends up true unless the user switches to
            // the second.
            rdbD1.Checked = true;
            rdbD2.Checked = false;
            _newStatement = newStatement;
        }

        private STATEMENT _newStatement;

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            SetStatementFormat();
            Close();
        }

        /// <summary>
        /// Καθορίζει αν είναι 'Δ1'
        /// </summary>
        private void SetStatementFormat()
        {
            _newStatement.IsD1Type = rdbD1.Checked;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
