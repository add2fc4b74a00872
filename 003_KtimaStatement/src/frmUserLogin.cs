using System;
using System.Linq;
using System.Windows.Forms;
using GallaLia;

namespace KtimaStatement
{
    /// <summary>
    /// Είσοδος χρήστη με όνομα και κωδικό. Με επιτυχή είσοδο επιστρέφει DialogResult.OK και τον χρήστη.
    /// </summary>
    public partial class frmUserLogin : Form
    {
        private readonly KtimaStatementEntities _context;

        /// <summary>
        /// Ο χρήστης που συνδέθηκε (null μέχρι την επιτυχή είσοδο).
        /// </summary>
        public PERSON ReturnUser { get; private set; }

        public frmUserLogin(KtimaStatementEntities context)
        {
            InitializeComponent();
            _context = context;
        }

        /// <summary>
        /// Ο κωδικός ελέγχεται πριν από την κατάσταση του χρήστη, ώστε ένας μη ενεργός λογαριασμός να
        /// φανερώνεται μόνο σε όποιον ξέρει τον κωδικό του. Άγνωστο όνομα και λάθος κωδικός δίνουν
        /// το ίδιο μήνυμα.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            var loginName = txbLoginName.Text.Trim();
            // Οι κωδικοί αποθηκεύονται χωρίς κενά στην αρχή και στο τέλος (frmUserChangePassword).
            var password = txbPassword.Text.Trim();
            if (loginName.Length == 0 || password.Length == 0)
            {
                ShowErrorMessageBox(@"Συμπληρώστε όνομα χρήστη και κωδικό.", @"Κενό πεδίο");
                return;
            }

            var person = _context.PERSON.FirstOrDefault(p => p.login_name == loginName);
            if (person == null || !GeoEncryption.ArePasswordsEqual(person.pwd, person.salt, password))
            {
                ShowErrorMessageBox(@"Ο συνδυασμός ονόματος και κωδικού είναι λανθασμένος", @"Λάθος διαπιστευτήρια");
                txbPassword.Clear();
                return;
            }

            if (!person.is_active)
            {
                ShowErrorMessageBox($@"O χρήστης {loginName} δεν έχει ενεργοποιηθεί.", @"Μη ενεργός χρήστης");
                return;
            }

            ReturnUser = person;
            DialogResult = DialogResult.OK;
        }

        private void lnkChangePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var frm = new UIForms.frmUserChangePassword(_context))
            {
                frm.ShowDialog(this);
            }
        }

        private void ShowErrorMessageBox(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
