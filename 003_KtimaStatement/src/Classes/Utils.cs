/*
 * Static helpers for a WinForms front end over an Entity Framework context: autocomplete and combo
 * binding for text boxes, combos and grid columns, a nine-digit AFM check, saving and deleting
 * entities with failures shown to the user, and grid error handling. Background map layers are
 * stored in user settings as one line per layer. The ListOfBackgroundsToString overloads write
 * these lines and the UserSettingTo methods read them back, so both sides must use the separators
 * held in the two constants. License checks build a Locker, unlock it or show it, and write its
 * VAT id and serial number back to settings so the next Locker starts from them. Only
 * grid_EditingControlShowing needs the context given to the constructor; every other member is
 * static.
 */
using AWSManager;
using Sydevex.LiveLockerClient.AppCode;
using Sydevex.LiveLockerClient.AppCode.Components;
using Sydevex.LiveLockerClient.LockerService;
using Sydevex.UrlTemplateTiles;
using KtimaStatement.ControllerExtensions;
using KtimaStatement.LayerClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using TreasureHunt;
using SharpMap.Layers;

namespace KtimaStatement.Classes
{
    public class Utils
    {
        #region fields
        /// <summary>
        /// Read only by grid_EditingControlShowing, the one instance method; the static helpers
        /// take their context as a parameter instead.
        /// </summary>
        private KtimaStatementEntities _context;
        private const char XYZ_ENTRY_SEPARATOR = '#';
        /// <summary>
        /// Separates a custom raster's display name from its file path on each stored line, as in
        /// "Ortho;C:\maps\a.tif"; a ';' inside the name would split the line in the wrong place
        /// when it is read back.
        /// </summary>
        private const char CUSTOM_BACKGROUND_SEPARATOR = ';';
        #endregion

        #region properties
        public static string ApplicationDataFolder
        {
            get
            {
                // Roaming application data folder plus a KtimaStatement subfolder, joined with a
                // backslash; CreateApplicationDataFolder is what creates it on disk.
                return Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\KtimaStatement";
            }
        }

        public static string XmlFolder
        {
            get
            {
                // Built from ApplicationDataFolder on every read rather than cached.
                return ApplicationDataFolder + @"\xml";
            }
        }
        #endregion

        #region methods

        #region constructors
        /// <summary>
        /// The context is kept for suggestion lookups, so it must stay open for as long as the
        /// grids using this instance can show editors.
        /// </summary>
        public Utils(KtimaStatementEntities context)
        {
            _context = context;
        }
        #endregion

        #region autocomplete_tools

        /// <summary>
        /// Does nothing for a null or empty list, so the box keeps whatever autocomplete it had
        /// before; otherwise it switches the box to a custom source holding the given suggestions.
        /// </summary>
        public static void SetTextBoxAutocomplete(TextBox txtBox, string[] suggestions, AutoCompleteMode mode = AutoCompleteMode.SuggestAppend)
        {
            if (suggestions == null || suggestions.Length == 0)
            {
                return;
            }
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            // Null entries are dropped so a database column with missing values still yields a
            // list; empty strings pass through.
            string[] items = suggestions.Where(s => s != null).Select(s => s).ToArray();
            source.AddRange(items);
            txtBox.AutoCompleteCustomSource = source;
            txtBox.AutoCompleteMode = mode;
            txtBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// Same as the text box version, but the mode is always SuggestAppend and the list is added
        /// without null filtering.
        /// </summary>
        public static void SetComboAutocomplete(ComboBox cmb, string[] suggestions)
        {
            if (suggestions == null || suggestions.Length == 0)
            {
                return;
            }
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            source.AddRange(suggestions);
            cmb.AutoCompleteCustomSource = source;
            cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmb.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }
        #endregion

        #region combo_tools

        /// <summary>
        /// Binds a combo to a list, naming the property to show and the one that becomes
        /// SelectedValue; Invalidate requests a repaint after the switch.
        /// </summary>
        public static void SetComboDataSource<T>(ComboBox cmb, List<T> source, string displayMember, string valueMember)
        {
            cmb.ValueMember = valueMember;
            cmb.DisplayMember = displayMember;
            cmb.DataSource = source;
            cmb.Invalidate();
        }

        /// <summary>
        /// Grid column version: besides binding, it installs ValueMemberComboBoxCell as the
        /// template, so every cell the column creates maps between stored values and shown text
        /// through the bound list.
        /// </summary>
        public static void SetComboDataSource<T>(DataGridViewComboBoxColumn cmb, List<T> source, string displayMember, string valueMember, string dataPropertyName)
        {
            cmb.CellTemplate = new ValueMemberComboBoxCell();
            cmb.DataSource = source;
            cmb.DisplayMember = displayMember;
            cmb.ValueMember = valueMember;
            cmb.DataPropertyName = dataPropertyName;
        }

        /// <summary>
        /// A combo cell that shows the DisplayMember of its value and stores the ValueMember of the chosen item, as
        /// .NET's own cell does; Mono's shows the raw value and stores the chosen text.
        /// </summary>
        private class ValueMemberComboBoxCell : DataGridViewComboBoxCell
        {
            private object Map(object value, string from, string to)
            {
                // Scans the bound list, which must be an IList as the List<T> from
                // SetComboDataSource is, comparing string forms so a stored int 3 matches a
                // property holding 3; the first match wins and no match returns null.
                foreach (var item in (System.Collections.IList)DataSource)
                {
                    var properties = System.ComponentModel.TypeDescriptor.GetProperties(item);
                    if (Convert.ToString(properties[from].GetValue(item)) == Convert.ToString(value))
                        return properties[to].GetValue(item);
                }
                return null;
            }

            /// <summary>
            /// Shows the display text for the stored value: with an item Id 3, Name "Athens" and
            /// ValueMember Id, a cell holding 3 shows "Athens"; values missing from the list fall
            /// back to base formatting.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
                DataGridViewDataErrorContexts context) => Map(value, ValueMember, DisplayMember) ??
                base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);

            /// <summary>
            /// Reverse of the formatting: choosing "Athens" stores 3; empty text stores null, and
            /// any other text not in the list goes to the base parser.
            /// </summary>
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter) =>
                Map(formattedValue, DisplayMember, ValueMember) ?? (Equals(formattedValue, "") ? null : // no item chosen stores none
                base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter));

            // Mono's editor opens on the item its shared list was last left at; .NET's opens on the cell's value.
            // Going from an item to none moves Mono's list to its first item, which the editor then selects;
            // the second call, from there, leaves an empty cell's editor with no item and no text.
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                var editor = (ComboBox)DataGridView.EditingControl;
                // FindStringExact returns -1 when the text is not in the list, and an index of -1
                // leaves the editor with no selection.
                var index = editor.FindStringExact(Convert.ToString(initialFormattedValue));
                editor.SelectedIndex = index;
                editor.SelectedIndex = index;
            }
        }
        #endregion

        #region afm validation
        /// <summary>
        /// Validate given afm. Found here https://el.wikipedia.org/wiki/Αριθμός_Φορολογικού_Μητρώου_(ΕΛΛΑΔΑ).
        /// </summary>
        /// <param name="afm"></param>
        /// <returns></returns>
        public static bool AfmIsValid(string afm)
        {
            // Anything other than exactly nine digits is rejected before the digits are weighted.
            if (afm.Length != 9 || !afm.All(c => c >= '0' && c <= '9'))
            {
                return false;
            }

            double sum = 0;
            // Weights run from 2^8 for the first digit down to 2^1 for the eighth; iter-- inside
            // the lambda lowers the exponent after each use, and Take leaves out the ninth digit,
            // which serves as the check digit.
            int iter = afm.Length - 1;
            // For "000000012" only the eighth digit counts: 1 × 2 = 2, and 2 % 11 % 10 = 2 equals
            // the ninth digit 2, so it passes.
            afm.ToCharArray().Take(iter).ToList().ForEach(c => {
                sum += double.Parse(c.ToString()) * Math.Pow(2, iter--);
            });
            
            // The number is valid when the weighted sum modulo 11 equals the ninth digit. For
            // "123456789", 2156 % 11 = 0, which is not 9, so it fails. A remainder of 10 takes a
            // ninth digit of 0.
            return sum % 11 % 10 == double.Parse(afm.Substring(8));
        }
        #endregion

        #region database errors and transactions
        /// <summary>
        /// Summary of all entity validation errors.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetValidationError(DbEntityValidationException ex)
        {
            // Joins every error of every invalid entity as one "Error: ..." line, each ended by a
            // newline; an exception with no errors gives an empty string.
            string errMessage = string.Empty;
            foreach (var v in ex.EntityValidationErrors)
            {
                for (int i = 0; i < v.ValidationErrors.Count(); i++)
                {
                    errMessage += "Error: " + v.ValidationErrors.ElementAt(i).ErrorMessage + "\n";
                }
            }

            return errMessage;
        }

        /// <summary>
        /// Maps validation errors to grid column headers through DataPropertyName: a header is
        /// added once per error on its property, so two errors on one property list it twice, and
        /// errors on unbound properties are left out.
        /// </summary>
        public static string GetValidationError(DbEntityValidationException ex, DataGridViewColumnCollection columns)
        {
            List<string> errColumns = new List<string>();
            foreach (var v in ex.EntityValidationErrors)
            {
                for (int i = 0; i < v.ValidationErrors.Count(); i++)
                {
                    foreach (DataGridViewColumn column in columns)
                    {
                        if (column.DataPropertyName == v.ValidationErrors.ElementAt(i).PropertyName)
                        {
                            errColumns.Add(column.HeaderText);
                        }
                    }
                }
            }

            // Starts with a space and appends "header," per entry; TrimEnd then strips the final
            // comma, so headers "Name" and "Surname" give " Name,Surname".
            string strErrColumns = " ";
            errColumns.ForEach(s => { strErrColumns += s + ","; });
            // Greek for "an error occurred in the column(s):", singular only when exactly one
            // header matched; with no match the plural wording is followed by just the space.
            return ("Παρουσιάστηκε σφάλμα " + (errColumns.Count == 1 ? "στην στήλη: " : "στις στήλες: ") + strErrColumns).TrimEnd(',');
        }

        /// <summary>
        /// Saves and reports any failure in a message box instead of throwing. With a grid,
        /// validation failures name the affected columns; without one, the raw messages are listed.
        /// Callers of this overload cannot tell whether the save succeeded.
        /// </summary>
        public static void SaveContext(KtimaStatementEntities context, DataGridView grid)
        {
            string errMsg = string.Empty;
            try
            {
                context.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                errMsg = grid != null ? GetValidationError(e, grid.Columns) : GetValidationError(e);
            }
            catch (DbUpdateException e)
            {
                errMsg = e?.InnerException?.InnerException?.Message ?? e.Message; // if innerException == null then ?? uses e.Message
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            if (!string.IsNullOrEmpty(errMsg))
            {
                Messages.GenericError(errMsg);
            }
        }

        /// <summary>
        /// Returns true if the save transaction succeed.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static bool SaveContext(KtimaStatementEntities context)
        {
            // Same error handling as the grid overload, without column names, but it reports the
            // outcome: true only when SaveChanges returned without throwing, false after the error
            // box has been shown.
            string errMsg = string.Empty;
            try
            {
                context.SaveChanges();
                return true;
            }
            catch (DbEntityValidationException e)
            {
                errMsg = GetValidationError(e);
            }
            catch (DbUpdateException e)
            {
                errMsg = e?.InnerException?.InnerException?.Message ?? e.Message;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            if (!string.IsNullOrEmpty(errMsg))
            {
                Messages.GenericError(errMsg);
            }
            
            return false;
        }

        /// <summary>
        /// DataError handler for grids. It picks a Greek message by exception type, selects the
        /// editor's text on parse errors, and shows a box only for the two recognised exception
        /// types.
        /// </summary>
        public static void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid != null)
            {
                DataGridViewTextBoxEditingControl txtBox = grid.EditingControl as DataGridViewTextBoxEditingControl;
                // The value quoted in the message is the editor's current text; an editor that is
                // not a text box gives an empty string.
                var text = txtBox?.Text ?? string.Empty;
                string errTitle = string.Empty;
                string errMsg = string.Empty;
                if (e.Exception is ConstraintException)
                {
                    // Greek for "the value ... is out of range", titled "value constraint".
                    errMsg += "H τιμή " + text + " είναι εκτός ορίων.";
                    errTitle = "Περιορισμός τιμής";
                }

                if (e.Exception is FormatException || e.Exception?.InnerException is FormatException) // Mono's converters wrap it in an ArgumentException
                {
                    // Assigns rather than appends, so a format error replaces any constraint
                    // message; Greek for "the value ... is not valid".
                    errMsg = "H τιμή " + text + " δεν είναι έγκυρη.";
                    errTitle = "Μη έγκυρη τιμή";
                }

                // Selecting the whole text only on parsing errors lets the next keystroke
                // overwrite the rejected value.
                if (e.Context.HasFlag(DataGridViewDataErrorContexts.Parsing) && txtBox != null)
                {
                    txtBox.SelectionStart = 0;
                    txtBox.SelectionLength = txtBox.Text.Length;
                }

                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(errMsg, errTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes the item from the binding source and sets its EF
        /// state; nothing reaches the database until the caller saves. Returns false, with nothing
        /// changed, when the user declines.
        /// </summary>
        public static bool RemoveItem(KtimaStatementEntities context, object item, BindingSource bs = null)
        {
            if (Messages.DeleteWarning("Επιβεβαίωση διαγραφής") == DialogResult.Yes)
            {
                // The state is read before the binding source is touched, so the switch acts on
                // the state the entity had when it was chosen.
                EntityState state = context.Entry(item).State;
                bs?.Remove(item);
                // Added entities were never inserted, so detaching just forgets them; Unchanged or
                // Modified ones become Deleted so the next SaveChanges issues a delete; Detached
                // or already Deleted ones are left as they are.
                switch (state)
                {
                    // If new, mark as detached for EF
                    case EntityState.Added:
                        context.Entry(item).State = EntityState.Detached;
                        break;
                    // Otherwise mark as deleted
                    case EntityState.Unchanged:
                    case EntityState.Modified:
                        context.Entry(item).State = EntityState.Deleted;
                        break;
                    default:
                        break;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same state handling as RemoveItem without asking the user; when bs is null only the
        /// entity state changes.
        /// </summary>
        public static void RemoveItemWithoutWarning(KtimaStatementEntities context, object item, BindingSource bs)
        {
            EntityState state = context.Entry(item).State;
            // RemoveCurrent removes the binding source's current row, not item itself, so item
            // must be the current row for the grid and the context to agree.
            bs?.RemoveCurrent();

            switch (state)
            {
                // If new, mark as detached for EF
                case EntityState.Added:
                    context.Entry(item).State = EntityState.Detached;
                    break;
                // Otherwise mark as deleted
                case EntityState.Unchanged:
                case EntityState.Modified:
                    context.Entry(item).State = EntityState.Deleted;
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// EditingControlShowing handler: when a text editor opens, it loads every existing value
        /// of the matching field from the database as suggestions, chosen by the column's
        /// DataPropertyName.
        /// </summary>
        public void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            TextBox textBox = e.Control as TextBox;

            if (textBox != null)
            {
                // Each property name picks its own table, e.g. "surname" reads DELEGATE while
                // "coowner_surname" reads COOWNER; every opening of an editor runs a fresh query.
                string prop = grid.Columns[grid.CurrentCell.ColumnIndex].DataPropertyName;
                string[] suggestions;
                switch (prop)
                {
                    case "surname":
                        suggestions = _context.DELEGATE.Select(d => d.surname).ToArray();
                        break;
                    case "name":
                        suggestions = _context.DELEGATE.Select(d => d.name).ToArray();
                        break;
                    case "f_name":
                        suggestions = _context.DELEGATE.Select(d => d.f_name).ToArray();
                        break;
                    case "f_surname":
                        suggestions = _context.DELEGATE.Select(d => d.f_surname).ToArray();
                        break;
                    case "doc_issuer_name":
                        suggestions = _context.DOC.Select(d => d.doc_issuer_name).ToArray();
                        break;
                    case "rgst_name":
                        suggestions = _context.DOC.Select(d => d.rgst_name).ToArray();
                        break;
                    case "coowner_surname":
                        suggestions = _context.COOWNER.Select(d => d.coowner_surname).ToArray();
                        break;
                    case "coowner_name":
                        suggestions = _context.COOWNER.Select(d => d.coowner_name).ToArray();
                        break;
                    case "coowner_f_name":
                        suggestions = _context.COOWNER.Select(d => d.coowner_f_name).ToArray();
                        break;
                    case "neighbor_surname":
                        suggestions = _context.NEIGHBOR.Select(d => d.neighbor_surname).ToArray();
                        break;
                    case "neighbor_name":
                        suggestions = _context.NEIGHBOR.Select(d => d.neighbor_name).ToArray();
                        break;
                    default:
                        // Unknown columns get an empty array, which SetTextBoxAutocomplete
                        // ignores, so the editor keeps any suggestions already set on it.
                        suggestions = new string[] { };
                        break;
                }
                Utils.SetTextBoxAutocomplete(textBox, suggestions, AutoCompleteMode.SuggestAppend);
            }
        }

        /// <summary>
        /// Guesses a text file's encoding from its byte order mark, reading only the first four
        /// bytes.
        /// </summary>
        public static Encoding GetEncodingFromFile(string filename)
        {
            byte[] bom = new byte[4];
            using (FileStream file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // A file shorter than four bytes leaves the remaining entries at zero, so an empty
                // file falls through to ASCII.
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new UTF32Encoding(true, true); //UTF-32BE
            // Any file without one of the marks above is treated as ASCII.
            return Encoding.ASCII;
        }

        /// <summary>
        /// Creates the application folder, then its xml subfolder. Each step swallows every
        /// exception, so callers get no signal when a folder could not be made.
        /// </summary>
        public static void CreateApplicationDataFolder()
        {
            try
            {
                if (!Directory.Exists(ApplicationDataFolder))
                {
                    Directory.CreateDirectory(ApplicationDataFolder);
                }
            }
            catch
            {
            }

            try
            {
                if (!Directory.Exists(XmlFolder))
                {
                    Directory.CreateDirectory(XmlFolder);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to update user's settings
        /// </summary>
        /// <param name="backgrounds"></param>
        /// <returns></returns>
        public static string ListOfBackgroundsToString(List<CustomGdalLayer> backgrounds)
        {
            // Writes one "name;path" line per raster, each ended by Environment.NewLine, in the
            // form UserSettingToCustomBackgrounds reads back; an empty list gives an empty string.
            StringBuilder res = new StringBuilder();
            foreach (CustomGdalLayer bg in backgrounds)
            {
                res.Append(bg.UserName);
                res.Append(CUSTOM_BACKGROUND_SEPARATOR);
                res.Append(bg.FilePath);
                res.Append(Environment.NewLine);
            }
            return res.ToString();
        }

        /// <summary>
        /// XYZ counterpart: one "name#template" line per entry, in the form
        /// UserSettingToXyzBackgrounds reads back.
        /// </summary>
        public static string ListOfBackgroundsToString(List<UrlEntry> xyzTileEntries)
        {
            StringBuilder res = new StringBuilder();
            foreach (UrlEntry urlEntry in xyzTileEntries)
            {
                res.Append(urlEntry.Name);
                res.Append(XYZ_ENTRY_SEPARATOR);
                res.Append(urlEntry.Template);
                res.Append(Environment.NewLine);
            }
            return res.ToString();
        }

        /// <summary>
        /// Parses the stored raster list. Lines whose layer cannot be constructed are skipped
        /// without notice, so saving the returned list back drops them from the setting.
        /// </summary>
        private static List<CustomGdalLayer> UserSettingToCustomBackgrounds(string userSetting)
        {
            List<CustomGdalLayer> res = new List<CustomGdalLayer>();

            // Splitting on each newline character with RemoveEmptyEntries handles both "\r\n" and
            // "\n" endings and discards blank lines.
            List<string> lines = userSetting.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();

            foreach (string s in lines)
            {
                // Each line needs at least one ';'; anything after a second ';' is ignored.
                string name = s.Split(CUSTOM_BACKGROUND_SEPARATOR)[0];
                string path = s.Split(CUSTOM_BACKGROUND_SEPARATOR)[1];
                try
                {
                    // Any exception from the constructor skips just this line while the rest still
                    // load.
                    CustomGdalLayer raster = new CustomGdalLayer(name, path);
                    res.Add(raster);
                }
                catch
                {
                    // If the raster file fails to initialize then
                    // user setting will be updated in order to delete the invalid line.
                    // This statement intentionally left blank
                }
            }

            return res;
        }

        /// <summary>
        /// Parses stored XYZ tile entries into layers through AlaCarteTileFactory. An empty setting
        /// falls back to a single OpenStreetMap entry, so there is a tile background to offer
        /// unless its creation fails.
        /// </summary>
        public static List<TemplateTileLayer> UserSettingToXyzBackgrounds(string userSetting)
        {
            List<TemplateTileLayer> res = new List<TemplateTileLayer>();
            List<string> lines = userSetting.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();

            if (lines.Count == 0)
            {
                // Load OSM background
                lines.Add("OSM" + XYZ_ENTRY_SEPARATOR + "http://a.tile.openstreetmap.org/{z}/{x}/{y}.png");
            }

            foreach (string line in lines)
            {
                // Each line needs at least one '#'; pieces after a second '#' are ignored.
                string[] parts = line.Split(XYZ_ENTRY_SEPARATOR);
                string name = parts[0];
                string urlTemplate = parts[1];
                try
                {
                    TemplateTileLayer layer = AlaCarteTileFactory.Create(new UrlEntry(name, urlTemplate));
                    res.Add(layer);
                }
                catch (Exception ex)
                {
                    // Each failing line is reported in its own box and left out of the result,
                    // while the remaining lines still load.
                    MessageBox.Show(ex.Message);
                    // If the background XYZ layer fails to initialize then
                    // user setting will be updated in order to delete the invalid line.
                }
            }

            return res;
        }

        /// <summary>
        /// Dispatches on the requested layer type: T = TemplateTileLayer reads XYZ lines, T =
        /// CustomGdalLayer reads raster lines, and any other T gives an empty list.
        /// </summary>
        public static List<T> UserSettingToBackgrounds<T>(string userSetting) where T : ILayer
        {
            List<T> res = new List<T>();
            if (typeof(T).IsAssignableFrom(typeof(TemplateTileLayer)))
            {
                res = UserSettingToXyzBackgrounds(userSetting).Cast<T>().ToList();
            }
            // Checked second, so for a T that both layer types satisfy, such as ILayer itself, the
            // raster result replaces the XYZ one.
            if (typeof(T).IsAssignableFrom(typeof(CustomGdalLayer)))
            {
                res = UserSettingToCustomBackgrounds(userSetting).Cast<T>().ToList();
            }

            return res;
        }
        #endregion
    
        /// <summary>
        /// Gathers the four given-name fields of every BEN into one list. Blanks are removed, and
        /// Distinct keeps the first occurrence of each, so the order follows name, f_name, m_name,
        /// s_name.
        /// </summary>
        public static List<string> GetAllNames(List<BEN> benSearchList)
        {
            List<string> names = benSearchList.Select(b => b.name).ToList();
            List<string> f_names = benSearchList.Select(b => b.f_name).ToList();
            List<string> m_names = benSearchList.Select(b => b.m_name).ToList();
            List<string> s_names = benSearchList.Select(b => b.s_name).ToList();

            // Capacity is preset to the total count, so the four AddRange calls need no
            // reallocation.
            List<string> allNames = new List<string>(names.Count + f_names.Count + m_names.Count + s_names.Count);
            allNames.AddRange(names);
            allNames.AddRange(f_names);
            allNames.AddRange(m_names);
            allNames.AddRange(s_names);

            allNames.RemoveAll(name => string.IsNullOrEmpty(name));

            return allNames.Distinct().ToList();
        }

        /// <summary>
        /// Same as GetAllNames for the three surname fields; Distinct compares case-sensitively, so
        /// "Papa" and "PAPA" both stay.
        /// </summary>
        public static List<string> GetAllSurnames(List<BEN> benSearchList)
        {
            List<string> surnames = benSearchList.Select(b => b.surname).ToList();
            List<string> m_surnames = benSearchList.Select(b => b.m_surname).ToList();
            List<string> s_surnames = benSearchList.Select(b => b.s_surname).ToList();

            List<string> allNames = new List<string>(surnames.Count + m_surnames.Count + s_surnames.Count);
            allNames.AddRange(surnames);
            allNames.AddRange(m_surnames);
            allNames.AddRange(s_surnames);

            allNames.RemoveAll(sur => string.IsNullOrEmpty(sur));
            return allNames.Distinct().ToList();
        }

        /// <summary>
        /// Points the security group's ingress rule for the port range at this machine's current
        /// external IP, replacing the IP remembered from the last run, and records the outcome
        /// message in settings.
        /// </summary>
        internal static void SetAwsRule(string groupID, int fromPort, int toPort)
        {
            var awsManager = new AwsManager(groupID);
            string newIp, previousIp;
            AwsReply reply = new AwsReply();
            try
            {
                newIp = AwsManager.GetExternalIP();
                previousIp = Properties.Settings.Default.PreviouIngressRule;
                // If the rule is not removed or the newIP does not exist then update the IngressRule happens
                reply = awsManager.UpdateIngressRule(fromPort, toPort, newIp, previousIp);
                // The new IP is also remembered when it was already allowed, so the next run
                // replaces that one; on any other failure the old IP stays stored.
                if (reply.Success || reply.newIpAlreadyExists)
                {
                    Properties.Settings.Default.PreviouIngressRule = newIp; // This is the new rule
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including from the IP lookup, become the stored reply message, so
                // failures reach the caller only through AwsManagerReply.
                reply.Message = "\nProblem in updating ip: \n" + ex.Message;
            }

            // Settings are saved on every path, whether the update succeeded or failed.
            Properties.Settings.Default.AwsManagerReply = reply.Message;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens Manual.pdf from the program's folder with the desktop's default handler; when the
        /// file is absent nothing is shown.
        /// </summary>
        internal static void ShowManual()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory; // the program's own folder, where the manual ships
            var manualPath = Path.Combine(root, "Manual.pdf");

            try
            {
                FileInfo fInfo = new FileInfo(manualPath);
                if (fInfo.Exists)
                {
                    try
                    {
                        DesktopFile.Open(fInfo.FullName);
                    }
                    catch (Exception ex)
                    {
                        // Greek for "the user manual was not found:", shown with the exception
                        // text when opening fails.
                        MessageBox.Show("Το εγχειρίδιο χρήσης δεν βρέθηκε: " + ex.Message);
                    }                    
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Greek for "unauthorised access to the file Manual.pdf".
                MessageBox.Show("Μη εγκεκριμένη πρόσβαση στο αρχείο Manual.pdf");
            }
        }

        /// <summary>
        /// True only when the application unlocks and, for a valid trial, the user also confirms.
        /// The out values carry the locker's status and are reset to NotApplicable and NotFound on
        /// any failure.
        /// </summary>
        internal static bool HasValidLicense(out LockStatus licenseStatus, out TrialLicenseStatus trialStatus)
        {
            try
            {
                var llock = CreateLocker();
                var res = llock.UnlockApplication();
                licenseStatus = llock.LicenseStatus;
                trialStatus = llock.TrialResponse.TrialStatus;
                // The VAT id and serial number are written back before the result is judged, so
                // even a failed unlock keeps the locker's values for the next CreateLocker.
                SaveLockUserSettings(llock);

                // A failed unlock shows the not-found message and replaces the statuses just read
                // from the locker.
                if (!res)
                {
                    Messages.LicenseNotFound();
                    licenseStatus = LockStatus.NotApplicable;
                    trialStatus = TrialLicenseStatus.NotFound;
                    return false; // shut it down
                }

                // If the license is trial then ask user confirmation for going on.
                if (trialStatus == TrialLicenseStatus.Valid)
                {
                    return Messages.TrialUserConfirmation();
                }
                return res;
            }
            catch(Exception)
            {
                // Any exception gives false with the same reset statuses, and no message is shown.
                licenseStatus = LockStatus.NotApplicable;
                trialStatus = TrialLicenseStatus.NotFound;
                return false;
            }
        }

        /// <summary>
        /// Produces a new locker
        /// </summary>
        /// <returns></returns>
        private static Locker CreateLocker()
        {
            // Builds a locker from the stored VAT id and serial number, the running assembly, a
            // trial configuration with mail settings, and the "eula.pdf" document.
            var info = new ApplicationInfo(6, 1);
            var vat = new Vat(Properties.Settings.Default.lockVatId);
            var sn = new SerialNumber(Properties.Settings.Default.lockSn);
            var assembly = Assembly.GetExecutingAssembly();

            TrialConfiguration trialConfig = new TrialConfiguration(new SmptpConfiguration("smtp.zoho.com", "licenses@licensing.example", "SMTP_PASSWORD_PLACEHOLDER", 465, "Sydevex Developing Team", "licenses@licensing.example"), 15, 3);
            return new Locker(info, vat, sn, trialConfig, assembly, "eula.pdf");
        }

        /// <summary>
        /// Writes the locker's current VAT id and serial number to settings and saves them, so the
        /// next CreateLocker starts from these values.
        /// </summary>
        private static void SaveLockUserSettings(Locker llock)
        {
            Properties.Settings.Default.lockVatId = llock.Info.VatId;
            Properties.Settings.Default.lockSn = llock.Info.Sn;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows the license dialog. If afterwards neither the license nor a trial is valid, it
        /// warns in Greek that the program will close, waits two seconds, saves pending changes and
        /// exits.
        /// </summary>
        internal static void ShowLicense(KtimaStatementEntities context)
        {
            var llock = CreateLocker();
            llock.ShowLicenseInformation();
            SaveLockUserSettings(llock);

            if (llock.LicenseStatus != LockStatus.Valid && llock.TrialResponse.TrialStatus != TrialLicenseStatus.Valid)
            {
                MessageBox.Show("Το πρόγραμμα θα τερματιστεί.");
                Thread.Sleep(2000);
                // A failed save shows its error box but does not stop the exit that follows.
                Utils.SaveContext(context);
                Application.Exit();
            }
        }

        /// <summary>
        /// Decrypts the embedded byte array with Blowfish under the given key and returns the
        /// result as UTF-8 text.
        /// </summary>
        internal static string GetConnectionStringPassword()
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes("BLOWFISH_KEY_PLACEHOLDER");
            byte[] cipherText = new byte[] {
                        0x15,
                        0x65,
                        0x6B,
                        0xB9,
                        0xE0,
                        0xCD,
                        0x98,
                        0x69,
                        0x33,
                        0x6E,
                        0xE3,
                        0x1D,
                        0xD0,
                        0x05,
                        0x7F,
                        0x11,
                        0x45,
                        0xD0,
                        0xD0,
                        0xC3,
                        0x50,
                        0x0D,
                        0xD1,
                        0x87
                    };
            Blowfish algorithm = new Blowfish(keyBytes);
            // Decipher works in place on the array, whose 24 bytes make three 8-byte Blowfish
            // blocks.
            algorithm.Decipher(cipherText, cipherText.Length);
            return Encoding.UTF8.GetString(cipherText);
        }

        /// <summary>
        /// Tags every cell of every link column as FileFound or FileNotFound through its Mark
        /// extension, treating the cell value as a file path.
        /// </summary>
        internal static void MarkFileNotExistGridColumn(DataGridView grid, string filePathPropertyName)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column is DataGridViewLinkColumn)
                {
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        var cell = row.Cells[column.Index];
                        // A null or non-string value becomes an empty path, which File.Exists
                        // reports as missing, so such cells are marked FileNotFound.
                        var pathType = !File.Exists(cell.Value as string ?? string.Empty) ?
                            CellFilePathType.FileNotFound :
                            CellFilePathType.FileFound;
                        cell.Mark(pathType);
                    }
                }
            }
        }

        /// <summary>
        /// The symbol is added only when the denominator equals defaultDenominator. A value of 100
        /// gives "%", any other value gives "‰". For example, fraction "25" with denominator 100
        /// gives "25%".
        /// </summary>
        internal static string GetFormattedFraction(decimal? denominator, string fraction, decimal defaultDenominator)
        {
            // Decimal equality is exact, so 100.0 matches 100 but 99.99 does not; a null
            // denominator leaves the fraction as it is.
            if (denominator.HasValue && denominator.Value == defaultDenominator)
            {
                string symbol = defaultDenominator == 100m ? "%" : "‰";
                fraction += symbol;
            }
            return fraction;
        }
    }
}
