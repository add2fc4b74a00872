/*
 * Collects the details of two parties for an authorization document, keeps them in an AuthIssuer
 * and an Authorizer that the text boxes are data-bound to, and writes the result as a docx file, a
 * temporary docx preview or a pdf. The constructor must run InitializeComponent first, then fill
 * both objects, then bind them, so the boxes open showing the loaded values. Every output button
 * first runs CheckForEmptyFields and stops with a message if it reports a gap. The issuer's values
 * persist between sessions as one semicolon-separated setting, read at construction and written
 * back whenever the form closes.
 */
using KtimaStatement.Classes;
using KtimaStatement.Documents.Authorization;
using KtimaStatement.Properties;
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;


namespace KtimaStatement.UIForms
{
    public partial class frmAuthorization : Form
    {
        /// <summary>
        /// The TextBox children of each group box, in the order they were added to that group's
        /// Controls collection.
        /// </summary>
        private readonly TextBox[] _textBoxIssuerSet, _textBoxAuthorizerSet;
        private Documents.Authorization.AuthIssuer _issuer;
        private Documents.Authorization.Authorizer _authorizer;

        /// <summary>
        /// The caller's BEN is copied before an Authorizer is built from it, so edits made on this
        /// form go to the copy.
        /// </summary>
        public frmAuthorization(BEN ben)
        {
            InitializeComponent();
            _textBoxIssuerSet = grbAuthIssuer.Controls.OfType<TextBox>().ToArray();
            _textBoxAuthorizerSet = grbAuthorizer.Controls.OfType<TextBox>().ToArray();

            _issuer = new AuthIssuer();
            InitializeIssuer();
            _authorizer = new Authorizer(InitializeAuthorizerBen(ben), string.Empty);

            BindIssuerToTextBoxes();
            BindAuthorizerToTextBoxes();
        }

        /// <summary>
        /// Fills the issuer only when the setting splits into at least nine parts; anything shorter
        /// leaves it untouched. For example, "A;B;C;D;E;F;G;H;True" gives Name "A", PlaceOfSign "H"
        /// and IsMale true. Parts after the ninth are ignored, and the test is case-sensitive, so
        /// "true" sets IsMale false.
        /// </summary>
        private void InitializeIssuer()
        {
            var setting = Properties.Settings.Default.DefaultAuthorizationIssuer;
            if (!string.IsNullOrEmpty(setting))
            {
                var properties = setting.Split(';');
                if (properties.Length > 8)
                {
                    _issuer.Name = properties[0];
                    _issuer.FatherName = properties[1];
                    _issuer.City = properties[2];
                    _issuer.Address = properties[3];
                    _issuer.IdNumber = properties[4];
                    _issuer.IdIssuer = properties[5];
                    _issuer.IdDate = properties[6];
                    _issuer.PlaceOfSign = properties[7];
                    _issuer.IsMale = properties[8].Equals("True");
                }
            }
        }

        /// <summary>
        /// Only the fields listed here are carried over; any other BEN member keeps the default of
        /// a freshly created BEN.
        /// </summary>
        private BEN InitializeAuthorizerBen(BEN ben)
        {
            return new BEN
            {
                surname = ben.surname,
                name = ben.name,
                f_name = ben.f_name,
                f_surname = ben.f_surname,
                m_name = ben.m_name,
                m_surname = ben.m_surname,
                s_name = ben.s_name,
                s_surname = ben.s_surname,
                street = ben.street,
                street_num = ben.street_num,
                kinotita = ben.kinotita,
                tk = ben.tk,
                country = ben.country,
                birthdate = ben.birthdate,
                birth_place = ben.birth_place,
                id_num = ben.id_num,
                id_issuer = ben.id_issuer,
                id_date = ben.id_date,
                afm = ben.afm,
            };
        }

        /// <summary>
        /// Property names are passed as strings, so renaming a property on AuthIssuer fails only at
        /// run time. With the default update mode, typed text reaches _issuer when the box
        /// validates, usually on leaving it.
        /// </summary>
        private void BindIssuerToTextBoxes()
        {
            txbName.DataBindings.Add(new Binding("Text", _issuer, "Name"));
            txbFather.DataBindings.Add(new Binding("Text", _issuer, "FatherName"));
            txbCity.DataBindings.Add(new Binding("Text", _issuer, "City"));
            txbAddress.DataBindings.Add(new Binding("Text", _issuer, "Address"));
            txbIdNumber.DataBindings.Add(new Binding("Text", _issuer, "IdNumber"));
            txbIdDate.DataBindings.Add(new Binding("Text", _issuer, "IdDate"));
            txbIdIssuer.DataBindings.Add(new Binding("Text", _issuer, "IdIssuer"));
            txbPlaceOfSign.DataBindings.Add(new Binding("Text", _issuer, "PlaceOfSign"));
        }

        /// <summary>
        /// Same scheme as the issuer bindings, using the shorter DataBindings.Add overload that
        /// creates the Binding itself.
        /// </summary>
        private void BindAuthorizerToTextBoxes()
        {
            txbAuthorizerName.DataBindings.Add("Text", _authorizer, "Name");
            txbAuthorizerSurname.DataBindings.Add("Text", _authorizer, "Surname");
            txbAuthorizerFatherName.DataBindings.Add("Text", _authorizer, "Father");
            txbAuthorizerMotherName.DataBindings.Add("Text", _authorizer, "Mother");
            txbAuthorizerSpouseName.DataBindings.Add("Text", _authorizer, "Spouse");
            txbAuthorizerAddress.DataBindings.Add("Text", _authorizer, "Address");
            txbAuthorizerKinotitaTkCountry.DataBindings.Add("Text", _authorizer, "CityTkCountry");
            txbAuthorizerBirthdate.DataBindings.Add("Text", _authorizer, "Birthdate");
            txbAuthorizerBirthPlace.DataBindings.Add("Text", _authorizer, "BirthPlace");
            txbAuthorizerIdNumber.DataBindings.Add("Text", _authorizer, "IdNumber");
            txbAuthorizerIdIssuer.DataBindings.Add("Text", _authorizer, "IdIssuer");
            txbAuthorizerIdDate.DataBindings.Add("Text", _authorizer, "IdDate");
            txbAuthorizerAfm.DataBindings.Add("Text", _authorizer, "AFM");
            txbAuthorizerDoy.DataBindings.Add("Text", _authorizer, "Doy");
        }

        /// <summary>
        /// ToSettingString has to produce the nine-part, semicolon-separated layout that
        /// InitializeIssuer parses, or the next session starts with an empty issuer.
        /// </summary>
        private void SaveIssuerSettings()
        {
            Properties.Settings.Default.DefaultAuthorizationIssuer = _issuer.ToSettingString();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Closing raises FormClosing, so leaving through this button still saves the issuer.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The proposed file name joins its parts with underscores; for Name "Maria" and Surname
        /// "Papa" it becomes "auth_Maria_Papa". If the dialog is cancelled, doc stays null and the
        /// null-conditional call skips creation. Any exception from creating the document is shown
        /// to the user, not rethrown.
        /// </summary>
        private void btnPrintAsDocX_Click(object sender, EventArgs e)
        {
            var emptyFieldMessage = CheckForEmptyFields();
            if (emptyFieldMessage == string.Empty)
            {
                var saveDialog = MyDialog.GetSaveFileDialog(MyDialog.SAVEFILE_DIALOG_DOCX_FILES);
                saveDialog.FileName = String.Join("_", "auth", _authorizer.Name, _authorizer.Surname);
                AuthorizationDocX doc = null;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    doc = new AuthorizationDocX(_issuer, _authorizer, saveDialog.FileName);
                }
                try
                {
                    doc?.CreateDocument();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(emptyFieldMessage, "Κενό πεδίο", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// GetTempFileName creates an empty temporary file. Appending ".docx" gives a different
        /// path, and the document is written there.
        /// </summary>
        private void btnPreviewAsDocX_Click(object sender, EventArgs e)
        {
            var emptyFieldMessage = CheckForEmptyFields();
            if (emptyFieldMessage == string.Empty)
            {
                var doc = new AuthorizationDocX(_issuer, _authorizer, Path.GetTempFileName() + ".docx");
                try
                {
                    doc?.CreateDocument();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Σφάλμα", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(emptyFieldMessage, "Κενό πεδίο", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The issuer is checked first, so only the first incomplete party is reported. An empty
        /// string means both passed, and callers test for exactly that.
        /// </summary>
        private string CheckForEmptyFields()
        {
            if (!_issuer.AreDataCorrect())
            {
                return "Τα στοιχεία του εξουσιοδοτούμενου δεν είναι πλήρως συμπληρωμένα.";
            }
            else if(!_authorizer.AreDataCorrect())
            {
                return "Τα στοιχεία του εξουσιοδότη δεν είνα πλήρως συμπληρωμένα.";
            }
            return String.Empty;
        }

        /// <summary>
        /// Runs on every close, including the cancel button and the window's close box, so issuer
        /// edits are saved even when nothing was produced.
        /// </summary>
        private void frmAuthorization_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveIssuerSettings();
        }

        /// <summary>
        /// The dialog starts in the user's Personal folder when no template is stored; otherwise it
        /// starts in the stored template's folder. A chosen file is saved to settings at once.
        /// </summary>
        private void btnTemplateFilePath_Click(object sender, EventArgs e)
        {
            var initialDirectory = string.IsNullOrWhiteSpace(Settings.Default.AuthorizationTemplateDoc) ?
                Environment.GetFolderPath(Environment.SpecialFolder.Personal) :
                Path.GetDirectoryName(Settings.Default.AuthorizationTemplateDoc);

            var openDialog = MyDialog.GetOpenFileDialog("docx files (*.docx)|*.docx", "Επιλογή προτύπου", initialDirectory);
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.AuthorizationTemplateDoc = openDialog.FileName;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// The pdf builder is created before the dialog opens, but GetDocument writes a file only
        /// if the user confirms a path.
        /// </summary>
        private void btnPrintAsPdf_Click(object sender, EventArgs e)
        {
            var emptyFieldMessage = CheckForEmptyFields();
            if (emptyFieldMessage == string.Empty)
            {
                var authorizationPdf = new AuthorizationPdf(_issuer, _authorizer);
                var saveDialog = MyDialog.GetSaveFileDialog(MyDialog.SAVEFILE_DIALOG_PDF_FILES);
                saveDialog.FileName = String.Join("_", "auth", _authorizer.Name, _authorizer.Surname);
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    authorizationPdf.GetDocument(saveDialog.FileName);
                } 
            }
            else
            {
                MessageBox.Show(emptyFieldMessage, "Κενό πεδίο", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
