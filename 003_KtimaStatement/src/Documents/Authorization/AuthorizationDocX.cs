/*
 * Produces the Word version of the authorization. It loads a template, replaces each known
 * bracketed token with the signer's and issuer's details, saves the result to the path given at
 * construction and opens it. CreateDocument runs these steps in order. GetDocumentFilePath picks
 * the template and copies a shipped one into the default folder on first use. IO failures are
 * rethrown as exceptions with Greek messages for the user.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xceed.Words.NET;

namespace KtimaStatement.Documents.Authorization
{
    public class AuthorizationDocX
    {
        /// <summary>
        /// Personal is the user's Documents folder, so the default template lives under
        /// KtimaLog\Doc there.
        /// </summary>
        public static string DefaultDocumentFolderPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "KtimaLog", "Doc");
        public static string DefaultDocumentFilePath => Path.Combine(DefaultDocumentFolderPath, "authorization.docx");

        private readonly AuthIssuer _issuer;
        private readonly Authorizer _authorizer;
        private readonly string _saveFilePath;

        public AuthorizationDocX(AuthIssuer issuer, Authorizer authorizer, string saveFilePath)
        {
            _issuer = issuer;
            _authorizer = authorizer;
            _saveFilePath = saveFilePath;
        }

        public void CreateDocument()
        {
            // The loaded document is disposed when the block ends, after the save and open steps.
            using (var doc = GetDocument())
            {
                if (doc != null)
                {
                    ReplacePlaceHolders(doc);
                    SaveDoc(doc);
                    ShowDoc();
                }
            }
        }

        private DocX GetDocument()
        {
            DocX doc = null;
            try
            {
                doc = DocX.Load(GetDocumentFilePath());
            }
            catch (IOException ex)
            {
                // FileNotFoundException derives from IOException, so it is tested inside this
                // handler. Any other IOException, such as a sharing violation, is reported as the
                // template being open.
                if (ex is FileNotFoundException)
                {
                    throw new Exception("Το πρώτυπο έγγραφο δεν βρέθηκε.");
                }
                else
                {
                    throw new Exception("Το πρώτυπο έγγραφο είναι ανοικτό. Κλείστε και ξαναπροσπαθήστε.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return doc;
        }

        private void SaveDoc(DocX doc)
        {
            try
            {
                doc.SaveAs(_saveFilePath);
            }
            catch (IOException)
            {
                // Any IOException during the save is reported as the output file being open, named
                // without its extension.
                var filename = Path.GetFileNameWithoutExtension(_saveFilePath);
                throw new Exception($"To έγγραφο {filename} είναι ανοικτό. Κλείστε και ξαναπροσπαθήστε.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ShowDoc()
        {
            if (File.Exists(_saveFilePath))
            {
                try
                {
                    Classes.DesktopFile.Open(_saveFilePath);
                }
                catch (IOException)
                {
                    var filename = Path.GetFileNameWithoutExtension(_saveFilePath);
                    throw new Exception($"To έγγραφο {filename} είναι ανοικτό. Κλείστε και ξαναπροσπαθήστε.");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void ReplacePlaceHolders(DocX doc)
        {
            var placeHolder = new AuthPlaceHolders(_issuer, _authorizer);
            foreach (string key in placeHolder.GetPlaceHolders())
            {
                // Tokens without a dictionary entry are skipped rather than replaced with empty
                // text.
                if (placeHolder.PlaceHoldersDictionary.TryGetValue(key, out var value))
                {
                    // RegexOptions.IgnoreCase lets a token match regardless of letter case in the
                    // template.
                    doc.ReplaceText(key, value, false, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace,
                        null, null, MatchFormattingOptions.SubsetMatch, true, false, true);
                }
            }
        }

        private string GetDocumentFilePath()
        {
            // On first use the template shipped in data\ beside the program becomes the default one.
            var shipped = Path.Combine(Path.GetDirectoryName(typeof(AuthorizationDocX).Assembly.Location), "data", "authorization.docx");
            // The copy happens only when no custom template is set and the default file is
            // missing, so File.Copy never overwrites. If the shipped file is missing too, the
            // default path is still returned, and loading it raises the not-found message.
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.AuthorizationTemplateDoc) && !File.Exists(DefaultDocumentFilePath) && File.Exists(shipped))
            {
                Directory.CreateDirectory(DefaultDocumentFolderPath);
                File.Copy(shipped, DefaultDocumentFilePath);
            }
            return string.IsNullOrWhiteSpace(Properties.Settings.Default.AuthorizationTemplateDoc)
                ? DefaultDocumentFilePath
                : Properties.Settings.Default.AuthorizationTemplateDoc;
        }
    }
}
