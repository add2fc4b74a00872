/*
 * Shows modal Windows Forms message boxes with fixed Greek captions and texts for the program's
 * errors, warnings and confirmations. Each member is a static method that calls MessageBox.Show
 * once, so callers need no instance or setup. Most take an optional string that is appended after
 * the fixed text; with the default empty string only the fixed text appears. Only the two
 * confirmation methods return the user's choice, and the rest return nothing, so a caller cannot
 * tell how those boxes were closed.
 */
using System.Windows.Forms;

namespace KtimaStatement.Classes
{
    public class Messages
    {
        /// <summary>
        /// The caller's text starts on the line after the fixed text, so an exception message shows
        /// below it.
        /// </summary>
        public static void FileError(string errorMessage = "")
        {
            MessageBox.Show("Σφάλμα κατά την φόρτωση του αρχείου:\n" + errorMessage, "Σφάλμα Φόρτωσης", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the raw DialogResult of a Yes/No box, so the caller compares it with
        /// DialogResult.Yes before deleting anything.
        /// </summary>
        public static DialogResult DeleteWarning(string warning)
        {
            return MessageBox.Show("Επιβεβαίωση διαγραφής", "Ειδοποίηση", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The caller's text is the whole message body, so with the default empty string the box
        /// shows only its caption and icon.
        /// </summary>
        public static void GenericError(string errorMessage = "")
        {
            MessageBox.Show(errorMessage, " Γενικό Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ImageSaveError(string errorMessage = "")
        {
            MessageBox.Show("Σφάλμα κατά την δημιουργία του χάρτη\n\n" + errorMessage, "Σφάλμα Χάρτη", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void DocumentSaveError(string errorMessage = "")
        {
            MessageBox.Show("Σφάλμα κατά την αποθήκευση του εγγράφου\n\n"+ errorMessage, "Σφάλμα Εγγράφου", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void BenNotInDataBaseError(string errorMessage = "")
        {
            MessageBox.Show("Ο δικαιούχος δεν είναι καταχωρημένος στη βάση\n\n."+ errorMessage, "Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void DataBaseConnectionError(string errorMessage = "")
        {
            MessageBox.Show("Πρόβλημα στη σύνδεση με τη βάση δεδομένων\n\n."+ errorMessage, "Σφάλμα Σύνδεσης", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void OtaWarning(string errorMessage = "")
        {
            MessageBox.Show("Δεν έχετε επιλέξει Δήμο ή/και κοινότητα\n\n."+ errorMessage, "Ελλιπή στοιχεία", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void NoCoordinatesFoundForPrinting(string message = "")
        {
            MessageBox.Show("Δεν βρέθηκαν συντεταγμένες προς εκτύπωση " + message, "Δεν βρέθηκαν συντεταγμένες", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The caller's text starts on the line after the fixed heading, so a list the caller
        /// builds appears underneath it.
        /// </summary>
        public static void DuplicateUserNamesFound(string message = "")
        {
            MessageBox.Show("Βρέθηκαν διπλές ονομασίες:\n" + message, "Διπλές ονομασίες", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ErrorCreatingCustomBackground(string message = "")
        {
            MessageBox.Show("Σφάλμα κατά τη δημιουργία υποβάθρου\n" + message, "Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ErrorOpeningScannedImage(string message = "")
        {
            MessageBox.Show("Σφάλμα κατά το άνοιγμα της εικόνας\n" + message, "Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Blocks until the user answers and returns true only for Yes; No or any other result
        /// gives false.
        /// </summary>
        public static bool TrialUserConfirmation()
        {
            return MessageBox.Show("Κατά την διάρκεια της δοκιμαστικής χρήσης του προγράμματος, τα δεδομένα που καταχωρείτε είναι ορατά και προσβάσιμα από όλους τους χρήστες της δοκιμαστικής έκδοσης, γιαυτό και θα πρέπει να αφορούν μόνο δοκιμαστικές καταχωρήσεις.\n\nΑν συμφωνείτε, πατήστε Yes για να συνεχίσετε με την δοκιμαστική χρήση, αλλιώς πατήστε NO για έξοδο από το πρόγραμμα."
                , "Επιβεβαίωση δοκιμαστικής χρήσης KtimaLog"
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Warning) == DialogResult.Yes ? true : false;
        }

        /// <summary>
        /// The method only informs the user and does not stop the program itself, so ending the
        /// program is left to the caller after it returns.
        /// </summary>
        public static void LicenseNotFound() {
            MessageBox.Show("Δεν βρέθηκε η απαραίτητη άδεια χρήσης και το λογισμικό θα τερματιστεί"
                , "Άδεια χρήσης"
                , MessageBoxButtons.OK
                , MessageBoxIcon.Information);
        }
    }
}
