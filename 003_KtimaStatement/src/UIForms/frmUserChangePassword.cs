/*
 * Checks and applies a password change for an existing, active user, and stores a new salted hash
 * through the entity context passed in. The OK handler runs five checks in a short-circuited
 * chain. Each one shows its own message and returns false, so a later check runs only when every
 * earlier one passed. IsPersonInDataBase must run first because it supplies the PERSON the other
 * steps use. Every check trims its text boxes in place before comparing. The dialog closes only
 * after a successful save; otherwise it stays open so the user can correct the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GallaLia;

namespace KtimaStatement.UIForms
{
    /// <summary>
    /// Αλλάζει τον κωδικό ενός χρήστη
    /// </summary>
    public partial class frmUserChangePassword : Form
    {
        /// <summary>
        /// Δημιουργεί το παράθυρο αλλαγής κωδικού και τις απαιτούμενες παραμέτρους.
        /// </summary>
        /// <param name="context">Το context της βάσης δεδομένων.</param>
        public frmUserChangePassword(KtimaStatementEntities context)
        {
            InitializeComponent();
            _context = context;
        }

        /// <summary>
        /// The context comes from the caller, and this form never disposes it. Entity edits made
        /// here are written through the caller's context when it is saved.
        /// </summary>
        private readonly KtimaStatementEntities _context;

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            PERSON person;
            // Because && short-circuits, a null person from a failed lookup never reaches the
            // later checks. The new password is also trimmed before IsNewPasswordNotCurrent hashes
            // it.
            if (IsPersonInDataBase(out person) &&
                DoLoginNameAndOldPasswordMatch(person) &&
                AreNewPasswordAndConfirmationEqual() &&
                IsNewPasswordNotCurrent(person) &&
                SendPasswordToDataBase(person))
            {
                MessageBox.Show(@"H αλλαγή του κωδικού έγινε με επιτυχία", @"Επιτυχής αλλαγή κωδικού");
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ελέγχει αν υπαρχει η δεδομένη ονομασία χρήστη.
        /// </summary>
        /// <returns>
        /// True: Eπιστρέφει τον χρήστη της βάσης δεδομένων.
        /// False: Δεν επιστρέφει κάποιον χρήστη της βάσης δεδομένων.
        /// </returns>
        /// <param name="person">Χρήστης που βρέθηκε στη βάση δεδομένων.</param>
        private bool IsPersonInDataBase(out PERSON person)
        {
            // An out parameter must be assigned on every path, so callers get null whenever this
            // returns false.
            person = null;
            if (IsTextBoxEmpty(txbLoginName))
            {
                return false;
            }

            // The text is trimmed and written back before the query, so "  admin " is looked up as
            // "admin". If several rows share a login, the first one returned is used.
            RemoveTrailingSpacesFromTextBox(txbLoginName);
            person =
                _context.PERSON.Where(p => p.login_name.Equals(txbLoginName.Text))
                    .FirstOrDefault();

            if (person == null)
            {
                ShowErrorMessageBox($@"O χρήστης {txbLoginName.Text} δεν βρέθηκε.", @"Έλεγχος ονόματος");
                return false;
            }

            // An inactive account is refused here, even if the old password given later would be
            // correct.
            if (!person.is_active)
            {
                ShowErrorMessageBox($@"O χρήστης {txbLoginName.Text} δεν έχει ενεργοποιηθεί.", @"Μη ενεργός χρήστης");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Eλέγχει αν ο κωδικός που θα δώσει ο χρήστης είναι ο παλιός του κωδικός.
        /// </summary>
        /// <param name="person">Ο χρήστης της εφαρμογής.</param>
        /// <returns>True: αν δώσει ο χρήστης τον ίδιο του τον κωδικό true διαφορετικά false.</returns>
        private bool DoLoginNameAndOldPasswordMatch(PERSON person)
        {
            if (IsTextBoxEmpty(txbOldPassword))
            {
                return false;
            }

            // Both here and in the new-password fields, surrounding whitespace is never part of a
            // password. Stored passwords are therefore compared against trimmed input.
            RemoveTrailingSpacesFromTextBox(txbOldPassword);
            // The check is given the stored hash, the stored salt and the typed text. A single
            // message covers both a wrong name and a wrong password.
            if (!GeoEncryption.ArePasswordsEqual(person.pwd, person.salt, txbOldPassword.Text))
            {
                ShowErrorMessageBox(@"Ο συνδιασμός ονόματος και κωδικού είναι λανθασμένος",
                    @"Λάθος διαπιστευτήρια");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ελέγχει αν ο νέος κωδικός είναι μονοσήμαντος.
        /// </summary>
        /// <returns>True: Αν ο κωδικός είναι ο ίδιος με την επανάληψη false διαφορετικά.</returns>
        private bool AreNewPasswordAndConfirmationEqual()
        {
            // With ||, the confirmation box is checked only when the new-password box is filled,
            // so at most one empty-field message appears.
            if (IsTextBoxEmpty(txbNewPassword) || IsTextBoxEmpty(txbConfirmationPassword))
            {
                return false;
            }

            RemoveTrailingSpacesFromTextBox(txbNewPassword, txbConfirmationPassword);
            if (txbConfirmationPassword.Text.Equals(txbNewPassword.Text, StringComparison.InvariantCulture))
            {
                return true;
            }
            MessageBox.Show(@"Ό νέος κωδικός και ο κωδικός επιβεβαίωσης διάφέρουν");
            // Both boxes are cleared so the user retypes both, rather than fixing only one.
            txbNewPassword.Clear();
            txbConfirmationPassword.Clear();
            return false;
        }

        /// <summary>
        /// Ελέγχει αν ο νέος κωδικός διαφέρει από τον τρέχοντα κωδικό του χρήστη (όχι από τους κωδικούς
        /// των άλλων χρηστών, που δεν αποκαλύπτονται).
        /// </summary>
        /// <param name="person">Ο χρήστης της εφαρμογής.</param>
        /// <returns>
        /// True: Αν ο κωδικός δεν είναι ο τρέχων κωδικός του χρήστη.
        /// False: Αν ο κωδικός χρησιμοποιείται ήδη από τον χρήστη.
        /// </returns>
        private bool IsNewPasswordNotCurrent(PERSON person)
        {
            // The only entry is this user's salt mapped to their stored hash, so the new password
            // is compared against the current password alone.
            var credentials = new Dictionary<string, byte[]> { { person.salt, person.pwd } };

            var isNewPassword = GeoEncryption.IsPasswordUnique(credentials, txbNewPassword.Text);
            if(!isNewPassword)
            {
                ShowErrorMessageBox(@"Ο κωδικός χρησιμοποιείται ήδη, παρακαλώ εισάγετε νέο.", @"Μη μοναδικός κωδικός");
            }
            return isNewPassword;
        }

        /// <summary>
        /// Αποθηκεύει το salt και το hash του νέου κωδικού στη βάση δεδομένων.
        /// </summary>
        /// <param name="person">Ο χρήστης της εφαρμογής.</param>
        /// <returns>True: αν η αποθήκευση του νέου κωδικού ήταν επιτυχής false διαφορετικά</returns>
        private bool SendPasswordToDataBase(PERSON person)
        {
            // The text was already trimmed in AreNewPasswordAndConfirmationEqual, so within the
            // chain this changes nothing. It keeps the stored hash based on trimmed text even if
            // this method is called on its own.
            RemoveTrailingSpacesFromTextBox(txbNewPassword);
             
            #region Old password And Salt For Recovery

            // These copies are kept so the entity can be put back if the save fails.
            var oldPassword = person.pwd;
            var oldSalt = person.salt;
            var oldText = person.plain_text_password;

            #endregion

            #region Get new Hash

            // A fresh GUID acts as the salt. Its bytes feed the hash, and its string form is what
            // gets stored in salt.
            var saltGuid = GeoEncryption.GetGuid();
            person.pwd = GeoEncryption.Hash(txbNewPassword.Text, saltGuid.ToByteArray());
            person.salt = saltGuid.ToString();
            // A successful change always leaves the plain-text column empty.
            person.plain_text_password = string.Empty;

            #endregion

            #region Update Db

            var isSaveSuccessful = Classes.Utils.SaveContext(_context);
            if (!isSaveSuccessful)
            {
                #region Recover Old Password

                // The tracked entity is restored to the values it had before the change. A later
                // save through the shared context then cannot write these rejected credentials.
                person.pwd = oldPassword;
                person.salt = oldSalt;
                person.plain_text_password = oldText;

                #endregion

                ShowErrorMessageBox(@"Σφάλμα κατά την αλλαγή του κωδικού", "Σφάλμα");
            }

            #endregion
            return isSaveSuccessful;
        }

        #region Logic Function

        /// <summary>
        /// Ελέγχει αν το πλαίσιο εισαγωγής κειμένου είναι κενό.
        /// </summary>
        /// <param name="txb">Το πλαίσιο εισαγωγής κειμένου.</param>
        /// <returns>True: αν το πλαίσιο εισαγωγής κειμένου είναι κενό false διαφορετικά.</returns>
        private bool IsTextBoxEmpty(TextBox txb)
        {
            // Text that is only whitespace counts as empty. The field's Tag supplies its name for
            // the message, so every box checked here must hold a string Tag; the designer sets
            // these.
            if (string.IsNullOrEmpty(txb.Text.Trim()))
            {
                ShowErrorMessageBox(@"Το πεδίο " + (string) txb.Tag + @" είναι κενό", @"Κενό πεδίο");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Καθαρίζει τα κενά στην αρχή και στο τέλος του κειμένου από το πλαίσιο εισαγωγής κειμένου.
        /// </summary>
        /// <param name="textBoxes">Πλαίσια εισαγωγής κειμένου καθαρίζει το κείμενο τους από κενά στο τέλος και στην
        /// αρχή.</param>
        private void RemoveTrailingSpacesFromTextBox(params TextBox[] textBoxes)
        {
            foreach (TextBox textBox in textBoxes)
            {
                // The trimmed text is written back into the box, so every later read of Text sees
                // the trimmed value.
                textBox.Text = textBox.Text.Trim();
            }
        }

        /// <summary>
        /// Εμφανίζει το παράθυρο μηνύματος με τα δεδομένα message και title.
        /// </summary>
        /// <param name="message">Το μήνυμα που θα εμφανιστεί στο παράθυρο μηνύματος.</param>
        /// <param name="title">Η επικεφαλίδα του παραθύρου μηνύματος.</param>
        private void ShowErrorMessageBox(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
