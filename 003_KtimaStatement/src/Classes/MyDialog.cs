/*
 * Builds preconfigured Windows Forms file and folder dialogs and holds filter and title strings
 * for callers to pass into them. Every factory method returns a new dialog that has not been shown
 * yet and shares nothing with other calls. The caller owns it: it calls ShowDialog, reads the
 * chosen path and disposes it. The shape, dxf and kml dialogs fix their own filter and extension,
 * while the generic open and save dialogs take their filter from the caller, for example one of
 * the constants here.
 */
using System.Windows.Forms;

namespace KtimaStatement.Classes {
    public class MyDialog {
        /// <summary>
        /// A filter is a "description|patterns" pair with semicolon-separated patterns, so this one
        /// offers a single entry covering pdf, jpg and tif files.
        /// </summary>
        public const string SCANNED_DOC_DIALOG_FILTER = "Αρχεία (*.pdf;*.tif;*.jpg)|*.pdf;*.jpg;*.tif";
        public const string SCANNED_DOC_DIALOG_TITLE = "Εισαγωγή διαδρομής σκαναρισμένου τίτλου";
        public const string SAVEFILE_DIALOG_PDF_FILES = "pdf files (*.pdf)|*.pdf";
        public const string SAVEFILE_DIALOG_DOCX_FILES = "docx files (*.docx)|*.docx";

        public static OpenFileDialog GetShapeDialog() {
            return new OpenFileDialog() {
                CheckFileExists = true,
                CheckPathExists = true,
                ValidateNames = true,
                DefaultExt = "shp",
                Filter = "shape files (*.shp)|*.shp",
                Title = "Επιλέξτε το αρχείο index.shp"
            };
        }

        public static OpenFileDialog GetDxfDialog() {
            return new OpenFileDialog() {
                CheckFileExists = true,
                CheckPathExists = true,
                ValidateNames = true,
                DefaultExt = "dxf",
                Filter = "dxf files (*.dxf)|*.dxf",
                Title = "Επιλέξτε το αρχείο index.dxf"
            };
        }

        public static OpenFileDialog GetKmlDialog() {
            return new OpenFileDialog() {
                CheckFileExists = true,
                CheckPathExists = true,
                ValidateNames = true,
                DefaultExt = "kml",
                Filter = "files (*.kml;*.kmz)|*.kml;*.kmz",
                Title = "Επιλέξτε το αρχείο index.kml ή index.kmz"
            };
        }

        /// <summary>
        /// RestoreDirectory puts the process's current directory back after the dialog closes, and
        /// AddExtension appends the filter's extension when the typed name has none.
        /// </summary>
        public static SaveFileDialog GetSaveFileDialog(string filter) {
            return new SaveFileDialog() {
                Filter = filter,
                RestoreDirectory = true,
                AddExtension = true
            };
        }

        public static OpenFileDialog GetOpenFileDialog(string filter, string title, string initialDirectroty="") {
            var dialog = new OpenFileDialog() {
                Filter = filter,
                RestoreDirectory = true,
                Multiselect = false,
                Title = title,
                CheckFileExists = true,
                AddExtension = true,
                ValidateNames =true
            };

            // A null or empty argument keeps the dialog's default starting folder rather than
            // setting an empty path.
            if (!string.IsNullOrEmpty(initialDirectroty)){
                dialog.InitialDirectory = initialDirectroty;
            }

            return dialog;
        }

        /// <summary>
        /// SelectedPath opens the browser at the given folder and, after OK, holds the folder the
        /// user picked.
        /// </summary>
        public static FolderBrowserDialog GetFolderDialog(string descripion, string userLastUsedPath)
        {
            return new FolderBrowserDialog()
            {
                ShowNewFolderButton = true,
                Description = descripion,
                SelectedPath = userLastUsedPath
            };
        }
    }
}
