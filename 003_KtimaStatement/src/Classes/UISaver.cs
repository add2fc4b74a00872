/*
 * Saves the state of a Windows Forms control tree to an XML string and restores it from one, and
 * also keeps a typed-text history in combo boxes and builds menus that show or hide toolbars.
 * Saving walks the tree from the form down and nests one element per saved control, with each
 * container's children inside a "Controls" element. Restoring parses that XML, walks its elements
 * alongside the live controls, matching them by name, and hands each control to a setter chosen by
 * its type. List boxes, checked list boxes and combo boxes without history get their value stored
 * in Tag, and CopyControlValuesFromTag applies it later, once their items have been loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

namespace KtimaStatement.Classes
{
    internal static class UISaver
    {
        /// <summary>
        /// Tag marker that turns on the text history for a combo box; because Tag holds this
        /// marker, restored text for such a box is written to Text directly instead of going
        /// through Tag.
        /// </summary>
        const string TextBoxWithHistoryTag = "TextBoxWithHistory";

        /// <summary>
        /// Moves item to the front of a "\0"-separated list, removing a whole-entry match
        /// elsewhere. Padding both strings with "\0" makes "b" match only the entry "b", not part
        /// of "ab". Trace: items "a\0b\0c", item "b" gives "\0a\0b\0c\0" with "\0b\0" replaced by
        /// "\0", so "\0a\0c\0"; prefixing "\0b\0" to its tail gives "\0b\0a\0c\0", trimmed to
        /// "b\0a\0c". An empty item leaves the list unchanged.
        /// </summary>
        static string ComboBoxItemsAddItem(string items, string item)
        {
            if (!string.IsNullOrEmpty(item))
            {
                if (!string.IsNullOrEmpty(items))
                {
                    items = "\0" + items + "\0";
                    item = "\0" + item + "\0";
                    items = items.Replace(item, "\0");
                    items = item + items.Substring(1);
                    items = items.Substring(1, items.Length - 2);
                }
                else
                {
                    items = item;
                }
            }
            return items;
        }

        static string ComboBoxGetItems(ComboBox c)
        {
            string items = "";
            // Only the first 10 items are kept. Adding the current text afterwards gives at most
            // 11 entries, so the history cannot grow past that however often focus is lost.
            for (int i = 0; i <= c.Items.Count - 1 && i < 10; i++)
            {
                string s = c.Items[i].ToString();
                items = items + "\0" + s;
            }
            if (!string.IsNullOrEmpty(items))
                items = items.Substring(1);
            return ComboBoxItemsAddItem(items, c.Text);
        }

        static void ComboBoxSetItems(ComboBox c, string s)
        {
            // An empty string leaves the existing items unchanged instead of clearing them.
            if (!string.IsNullOrEmpty(s))
            {
                string[] items = s.Split('\0');
                c.Items.Clear();
                foreach (string item in items)
                {
                    c.Items.Add(item);
                }
            }
        }

        static void ComboBoxOnLostFocus(object sender, EventArgs e)
        {
            var c = (ComboBox)sender;
            // The Tag check means a box whose Tag was changed after registration stops recording
            // history, even though the handler stays attached.
            if (Convert.ToString(c.Tag) == TextBoxWithHistoryTag)
                ComboBoxSetItems(c, ComboBoxGetItems(c));
        }

        /// <summary>
        /// Marks each combo box for history and hooks LostFocus, so that whatever was typed moves
        /// to the top of its item list when the user leaves the box.
        /// </summary>
        public static void ComboboxSetTextBoxWithHistory(params ComboBox[] l)
        {
            foreach (ComboBox c in l)
            {
                c.Tag = TextBoxWithHistoryTag;
                c.LostFocus += ComboBoxOnLostFocus;
            }
        }

        static XmlDocument XmlDocumentLoad(string s)
        {
            var x = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities named in the
            // string.
            x.XmlResolver = null;
            try
            {
                x.LoadXml(s);
            }
            catch (XmlException)
            {
                throw;
            }
            return x;
        }

        /// <summary>
        /// Builds the element name for a control while saving. Split container panels and tool
        /// strip panels have no usable names of their own, so they get synthetic ones ("SC1"/"SC2",
        /// "C" plus their index in the parent) that GetChildByName reverses on restore.
        /// </summary>
        static string GetControlName(Control c)
        {
            if (c is SplitterPanel)
            {
                var s = (SplitContainer)c.Parent;
                return c.Equals(s.Panel1) ? "SC1" : "SC2";
            }
            else if (c is ToolStripContentPanel || c is ToolStripPanel)
            {
                int idx = c.Parent.Controls.IndexOf(c);
                return "C" + idx;
            }
            else if (!string.IsNullOrEmpty(c.Name))
                return c.Name;
            else
            {
                string additional = "";
                if (c.Parent != null)
                    additional = " in " + c.Parent.Name;
                // A control with no name cannot be matched again on restore, so saving stops with
                // an exception naming the control and its parent.
                throw new Exception(string.Format("Control {0} has no name defined!", c.ToString() + additional));
            }
        }

        /// <summary>
        /// Reverses GetControlName while restoring: "SC1" maps to Panel1 and any other name to
        /// Panel2, and for a tool strip container only the last character is read as the index, so
        /// "C3" maps to Controls[3] and indices above 9 cannot be told apart. Other controls are
        /// looked up by name and yield null when absent.
        /// </summary>
        static Control GetChildByName(Control c, string s)
        {
            if (c is SplitContainer)
            {
                var pc = (SplitContainer)c;
                if (s == "SC1")
                    return pc.Panel1;
                else
                    return pc.Panel2;
            }
            else if (c is ToolStripContainer)
            {
                var pc = (ToolStripContainer)c;
                int i = Convert.ToInt32(Strings.Right(s, 1));
                return pc.Controls[i];
            }
            else
                return c.Controls[s];
        }

        static XmlNode GetControlValue(XmlNode p, string c, string v)
        {
            XmlNode n = null;
            // An empty element name yields null, because an XML element cannot have an empty name.
            if (c != "")
            {
                n = p.OwnerDocument.CreateElement(c);
                n.InnerText = v;
            }
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, CheckBox c)
        {
            return GetControlValue(l, c.Name, Convert.ToString(c.CheckState));
        }

        /// <summary>
        /// Stores checked positions as a comma list, so items 0, 2 and 5 give "0,2,5";
        /// CopyControlValuesFromTag splits this same format.
        /// </summary>
        static XmlNode GetControlValue(XmlNode l, CheckedListBox c)
        {
            string value = "";
            foreach (int i in c.CheckedIndices)
            {
                value = value + "," + i;
            }
            if (!string.IsNullOrEmpty(value))
                value = value.Substring(1);
            return GetControlValue(l, c.Name, value);
        }

        static XmlNode GetControlValue(XmlNode l, ComboBox c)
        {
            XmlNode n = l.OwnerDocument.CreateElement(c.Name);
            n.AppendChild(GetControlValue(l, "Text", c.Text));
            // Only history boxes save their item list, as "\0"-separated text made by
            // ComboBoxGetItems, which also puts the current text first.
            if (Convert.ToString(c.Tag) == TextBoxWithHistoryTag)
                n.AppendChild(GetControlValue(l, "Items", ComboBoxGetItems(c)));
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, DataGrid c)
        {
            if (c.DataSource is DataSet)
                return GetControlValue(l, c.Name, ((DataSet)c.DataSource).GetXml());
            return null;
        }

        /// <summary>
        /// The excluded flag only suppresses the DataSet contents; column widths are saved even for
        /// a grid in the excludes list.
        /// </summary>
        static XmlNode GetControlValue(XmlNode l, DataGridView c, bool excluded)
        {
            XmlNode n = l.OwnerDocument.CreateElement(c.Name);
            if (!excluded)
                if (c.DataSource is DataSet)
                    n.AppendChild(GetControlValue(l, "Data", ((DataSet)c.DataSource).GetXml()));
            XmlNode n1 = l.OwnerDocument.CreateElement("Columns");
            n.AppendChild(n1);
            foreach (DataGridViewColumn dc in c.Columns)
            {
                // Widths are keyed by column Name, encoded as an element name; a column with no
                // Name can't be found on restore and is left out. On restore, columns that are no
                // longer present are skipped.
                if (string.IsNullOrEmpty(dc.Name))
                    continue;
                XmlNode n2 = l.OwnerDocument.CreateElement(XmlConvert.EncodeLocalName(dc.Name));
                n2.InnerText = Convert.ToString(dc.Width);
                n1.AppendChild(n2);
            }
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, DateTimePicker c)
        {
            return GetControlValue(l, c.Name, Convert.ToString(c.Value));
        }

        /// <summary>
        /// The form element is appended straight to the document, so it becomes the root; the
        /// caller appending the returned node again leaves it in the same place.
        /// </summary>
        static XmlNode GetControlValue(XmlDocument l, Form c)
        {
            XmlNode n = l.CreateElement(c.Name);
            // Size and Location are saved as separate child elements so that restore can read each
            // coordinate on its own and keep the current value for any missing one.
            l.AppendChild(n);

            n.AppendChild(GetControlValue(n, "WindowState", Convert.ToString(c.WindowState)));
            
            XmlNode n1 = l.CreateElement("Size");
            n.AppendChild(n1);
            n1.AppendChild(GetControlValue(n, "Width", Convert.ToString(c.Size.Width)));
            n1.AppendChild(GetControlValue(n, "Height", Convert.ToString(c.Size.Height)));
            
            n1 = l.CreateElement("Location");
            n.AppendChild(n1);
            n1.AppendChild(GetControlValue(n, "X", Convert.ToString(c.Location.X)));
            n1.AppendChild(GetControlValue(n, "Y", Convert.ToString(c.Location.Y)));
            
            return n;
        }

        static XmlNode GetControlValue(XmlDocument l, RightControl c)
        {
            return l.CreateElement(c.Name);
        }

        /// <summary>
        /// Selection is saved by index in the same comma format as checked list boxes, so the
        /// restored items must be in the same order.
        /// </summary>
        static XmlNode GetControlValue(XmlNode l, ListBox c)
        {
            string value = "";
            foreach (int i in c.SelectedIndices)
            {
                value = value + "," + i;
            }
            if (!string.IsNullOrEmpty(value))
                value = value.Substring(1);
            return GetControlValue(l, c.Name, value);
        }

        static XmlNode GetControlValue(XmlNode l, MaskedTextBox c)
        {
            return GetControlValue(l, c.Name, c.Text);
        }

        static XmlNode GetControlValue(XmlNode l, MonthCalendar c)
        {
            XmlElement n = l.OwnerDocument.CreateElement(c.Name);
            n.AppendChild(GetControlValue(l, "End", Convert.ToString(c.SelectionRange.End)));
            n.AppendChild(GetControlValue(l, "Start", Convert.ToString(c.SelectionRange.Start)));
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, PropertyGrid c)
        {
            XmlNode n = l.OwnerDocument.CreateElement(c.Name);
            l.AppendChild(n);

            n.AppendChild(GetControlValue(n, "PropertySort", c.PropertySort.ToString()));
            
            if (c.SelectedObject != null)
            {
                System.IO.StringWriter sw = new StringWriter();
                XmlSerializer xs = new XmlSerializer(c.SelectedObject.GetType());
                xs.Serialize(sw, c.SelectedObject);
                n.AppendChild(GetControlValue(l, "SelectedObject", sw.ToString()));
            }

            return null;
        }

        static XmlNode GetControlValue(XmlNode l, RadioButton c)
        {
            return GetControlValue(l, c.Name, Convert.ToString(c.Checked));
        }

        /// <summary>
        /// The RTF is read back with StreamReader's default UTF-8 decoding; the restoring setter
        /// writes it with a UTF-8 StreamWriter, so both sides agree.
        /// </summary>
        static XmlNode GetControlValue(XmlNode l, RichTextBox c)
        {
            MemoryStream ms = new MemoryStream();
            c.SaveFile(ms, RichTextBoxStreamType.RichText);
            ms.Position = 0;
            string content = new StreamReader(ms).ReadToEnd();
            return GetControlValue(l, c.Name, content);
        }

        static XmlNode GetControlValue(XmlNode l, SplitContainer c)
        {
            XmlElement n = l.OwnerDocument.CreateElement(c.Name);
            n.AppendChild(GetControlValue(l, "SplitterDistance", Convert.ToString(c.SplitterDistance)));
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, TabControl c)
        {
            XmlElement n = l.OwnerDocument.CreateElement(c.Name);
            n.AppendChild(GetControlValue(l, "SelectedIndex", Convert.ToString(c.SelectedIndex)));
            return n;
        }

        static XmlNode GetControlValue(XmlNode l, TextBox c)
        {
            return GetControlValue(l, c.Name, c.Text);
        }

        static XmlNode GetControlValue(XmlNode l, TrackBar c)
        {
            return GetControlValue(l, c.Name, Convert.ToString(c.Value));
        }

        static XmlNode GetControlValue(XmlNode l, UpDownBase c)
        {
            return GetControlValue(l, c.Name, c.Text);
        }

        static XmlNode GetControlValue(XmlNode l, ToolStripContainer c, System.Windows.Forms.Control[] excludes)
        {
            return l.OwnerDocument.CreateElement(GetControlName(c));
        }

        static void AppendControlValuesChildren(XmlNode m, Control c, System.Windows.Forms.Control[] excludes)
        {
            foreach (Control child in c.Controls)
            {
                var newNode = GetControlValues(m, child, excludes);
                if (newNode != null)
                    m.AppendChild(newNode);
            }
        }

        /// <summary>
        /// A null excludes array means nothing is excluded. The match is by the control instance,
        /// not by its name.
        /// </summary>
        static bool ArrayContains(Array a, object v)
        {
            if (a != null)
                return Array.IndexOf(a, v) >= 0;
            else
                return false;
        }

        /// <summary>
        /// Recursive save step. A node is created only for a form, a RightControl, a control that
        /// has children, or a DataGridView; any other control yields null and the parent does not
        /// append it. An excluded control that is not a grid yields null, so its whole subtree is
        /// skipped.
        /// </summary>
        static XmlNode GetControlValues(XmlNode l, Control c, System.Windows.Forms.Control[] excludes)
        {
            XmlNode n = null;
            bool excluded = ArrayContains(excludes, c);
            bool enterOnControls = true;
            if (!excluded)
            {
                if (c is Form)
                    n = GetControlValue((XmlDocument)l, (Form)c);
                else if (c is RightControl)
                    n = GetControlValue((XmlDocument)l, (RightControl)c);
                else if (c.Controls.Count > 0)
                    n = l.OwnerDocument.CreateElement(GetControlName(c));
            }

            // This runs after the exclusion check, so a grid's node replaces any node created
            // above it and exists even when the grid is excluded.
            if (c is DataGridView)
                n = GetControlValue(l, (DataGridView)c, excluded);

            if (n != null)
            {
                if (c.Controls.Count > 0 & enterOnControls)
                {
                    XmlNode n1 = n.OwnerDocument.CreateElement("Controls");
                    n.AppendChild(n1);
                    foreach (Control cc in c.Controls)
                    {
                        XmlNode newNode = GetControlValues(n1, cc, excludes);
                        if (newNode != null)
                            n1.AppendChild(newNode);
                    }
                }
            }
            
            return n;
        }

        /// <summary>
        /// The form's element becomes the document root, and the returned OuterXml is what the
        /// public SetControlValues expects.
        /// </summary>
        public static string GetControlValues(ContainerControl f, Control[] excludes)
        {
            XmlDocument x = new XmlDocument();
            x.AppendChild(GetControlValues(x, f, excludes));
            return x.OuterXml;
        }

        static void SetControlValue(CheckBox c, XmlNode m)
        {
            CheckState i;
            // If the text does not parse, i stays at its default, CheckState.Unchecked, so a bad
            // value clears the box instead of throwing.
            Enum.TryParse(m.InnerText, out i);
            c.CheckState = i;
        }

        /// <summary>
        /// Only stashes the comma list; the checks are applied by CopyControlValuesFromTag after
        /// the items exist.
        /// </summary>
        static void SetControlValue(CheckedListBox c, XmlNode m)
        {
            c.Tag = m.InnerText;
        }

        /// <summary>
        /// For history boxes, the saved list is merged with the items already present. The loop
        /// runs from the last item to the first, so the current items end up ahead of the saved
        /// ones in their own order. Trace: saved "x\0y", items [a, b]: adding b gives "b\0x\0y",
        /// then adding a gives "a\0b\0x\0y". The current text goes on top of that.
        /// </summary>
        static void SetControlValue(ComboBox c, XmlNode m)
        {
            XmlNode n = null;
            if (Convert.ToString(c.Tag) == TextBoxWithHistoryTag)
            {
                n = m.SelectSingleNode("Items");
                string s = "";
                if (n != null)
                    s = n.InnerText;
                for (int i = c.Items.Count - 1; i >= 0; i--)
                    s = ComboBoxItemsAddItem(s, Convert.ToString(c.Items[i]));
                if (!string.IsNullOrEmpty(c.Text))
                    s = ComboBoxItemsAddItem(s, c.Text);
                ComboBoxSetItems(c, s);
                n = m.SelectSingleNode("Text");
                c.Text = n.InnerText;
            }
            else
            {
                n = m.SelectSingleNode("Text");
                // Text for a box without history waits in Tag, because its items may not be loaded
                // yet; CopyControlValuesFromTag copies it into Text.
                c.Tag = n.InnerText;
            }
        }

        static void SetControlValue(DataGrid c, XmlNode m)
        {
            if (c.DataSource is DataSet)
                SetControlValue((DataSet)c.DataSource, m.InnerText);
        }

        static void SetControlValue(DataGridView c, XmlNode m)
        {
            XmlNode n = null;
            if (c.DataSource is DataSet)
            {
                n = m.SelectSingleNode("Data");
                if (n != null)
                    SetControlValue((DataSet)c.DataSource, n.InnerText);
            }
            n = m.SelectSingleNode("Columns");
            if (n != null)
            {
                foreach (XmlNode p in n.ChildNodes)
                {
                    DataGridViewColumn dc = c.Columns[XmlConvert.DecodeName(p.Name)];
                    if (dc != null)
                        dc.Width = Convert.ToInt32(p.InnerText);
                }
            }
        }

        /// <summary>
        /// The saved rows are read into a schema-only clone before the original is cleared and
        /// merged. This keeps the same DataSet instance, which stays bound to the grid, and the
        /// rows are read against the grid's existing schema.
        /// </summary>
        static void SetControlValue(DataSet ds, string v)
        {
            DataSet ds1 = ds.Clone();
            StringReader sr = new StringReader(v);
            ds1.ReadXml(sr);
            ds.Clear();
            ds.Merge(ds1);
        }

        static void SetControlValue(DateTimePicker c, XmlNode m)
        {
            // The saved text came from Convert.ToString in the current culture, so it parses back
            // only under the same culture settings; a failure here is caught by the dispatcher.
            c.Value = Convert.ToDateTime(m.InnerText);
        }

        static void SetControlValue(Form c, XmlNode m)
        {
            Form f = c;
            XmlNode n = m.SelectSingleNode("WindowState");
            if (n != null)
            {
                FormWindowState i;
                // A value that does not parse leaves FormWindowState.Normal, the enum's zero
                // value.
                Enum.TryParse(n.InnerText, out i);
                f.WindowState = i;
            }
            n = m.SelectSingleNode("Size");
            if (n != null)
            {
                // Starting from the current size and location means a missing Width, Height, X or
                // Y keeps the form's present value.
                Size z = f.Size;
                XmlNode n1 = n.SelectSingleNode("Width");
                if (n1 != null)
                    z.Width = Convert.ToInt32(n1.InnerText);
                n1 = n.SelectSingleNode("Height");
                if (n1 != null)
                    z.Height = Convert.ToInt32(n1.InnerText);
                f.Size = z;
            }
            n = m.SelectSingleNode("Location");
            if (n != null)
            {
                Point p = f.Location;
                XmlNode n1 = n.SelectSingleNode("X");
                if (n1 != null)
                    p.X = Convert.ToInt32(n1.InnerText);
                n1 = n.SelectSingleNode("Y");
                if (n1 != null)
                    p.Y = Convert.ToInt32(n1.InnerText);
                f.Location = p;
            }
        }

        static void SetControlValue(ListBox c, XmlNode m)
        {
            c.Tag = m.InnerText;
        }

        static void SetControlValue(MaskedTextBox c, XmlNode m)
        {
            c.Text = m.InnerText;
        }

        static void SetControlValue(MonthCalendar c, XmlNode m)
        {
            SelectionRange z = new SelectionRange();
            XmlNode n = m.SelectSingleNode("Start");
            if (n != null)
                z.Start = Convert.ToDateTime(n.InnerText);
            n = m.SelectSingleNode("End");
            if (n != null)
                z.End = Convert.ToDateTime(n.InnerText);
            c.SelectionRange = z;
        }

        static void SetControlValue(PropertyGrid c, XmlNode m)
        {
            XmlNode n = m.SelectSingleNode("PropertySort");
            c.PropertySort = (PropertySort)Enum.Parse(typeof(PropertySort), n.InnerText);
            n = m.SelectSingleNode("SelectedObject");
            if (n != null)
            {
                System.IO.StringReader sr = new StringReader(n.InnerText);
                // The type comes from the object already selected, so an object of the saved type
                // must be in the grid before restoring.
                XmlSerializer xs = new XmlSerializer(c.SelectedObject.GetType());
                c.SelectedObject = xs.Deserialize(sr);
            }

        }

        static void SetControlValue(RadioButton c, XmlNode m)
        {
            c.Checked = Convert.ToBoolean(m.InnerText);
        }

        static void SetControlValue(RichTextBox c, XmlNode m)
        {
            MemoryStream ms = new MemoryStream();
            // Written as UTF-8 to match the decoding used when the RTF was saved.
            StreamWriter sr = new StreamWriter(ms);
            sr.Write(m.InnerText);
            sr.Flush();
            ms.Position = 0;
            c.LoadFile(ms, RichTextBoxStreamType.RichText);
        }

        static void SetControlValue(SplitContainer c, XmlNode m)
        {
            XmlNode n = m.SelectSingleNode("SplitterDistance");
            if (n != null)
                c.SplitterDistance = Convert.ToInt32(n.InnerText);
        }

        static void SetControlValue(TabControl c, XmlNode m)
        {
            XmlNode n = m.SelectSingleNode("SelectedIndex");
            if (n != null)
                c.SelectedIndex = Convert.ToInt32(n.InnerText);
        }

        static void SetControlValue(TextBox c, XmlNode m)
        {
           c.Text = m.InnerText;
        }

        static void SetControlValue(TrackBar c, XmlNode m)
        {
            // A value outside the track bar's Minimum to Maximum throws, and the dispatcher
            // swallows it.
            c.Value = Convert.ToInt32(m.InnerText);
        }

        static void SetControlValue(UpDownBase c, XmlNode m)
        {
            c.Text = m.InnerText;
        }

        /// <summary>
        /// Recursive restore step. The CheckedListBox test must come before the ListBox test
        /// because it derives from ListBox, so otherwise its comma list would be applied as a
        /// selection. A null control, from a name that no longer exists, is ignored, which lets the
        /// XML hold names the form no longer has.
        /// </summary>
        static void SetControlValues(Control c, XmlNode m)
        {
            try
            {
                if (c != null)
                {
                    if (c is CheckBox)
                        SetControlValue((CheckBox)c, m);
                    else if (c is CheckedListBox)
                        SetControlValue((CheckedListBox)c, m);
                    else if (c is ComboBox)
                        SetControlValue((ComboBox)c, m);
                    else if (c is DataGrid)
                        SetControlValue((DataGrid)c, m);
                    else if (c is DataGridView)
                        SetControlValue((DataGridView)c, m);
                    else if (c is DateTimePicker)
                        SetControlValue((DateTimePicker)c, m);
                    else if (c is Form)
                        SetControlValue((Form)c, m);
                    else if (c is ListBox)
                        SetControlValue((ListBox)c, m);
                    else if (c is MonthCalendar)
                        SetControlValue((MonthCalendar)c, m);
                    else if (c is MaskedTextBox)
                        SetControlValue((MaskedTextBox)c, m);
                    else if (c is RadioButton)
                        SetControlValue((RadioButton)c, m);
                    else if (c is RichTextBox)
                        SetControlValue((RichTextBox)c, m);
                    else if (c is PropertyGrid)
                        SetControlValue((PropertyGrid)c, m);
                    else if (c is SplitContainer)
                        SetControlValue((SplitContainer)c, m);
                    else if (c is TabControl)
                        SetControlValue((TabControl)c, m);
                    else if (c is TextBox)
                        SetControlValue((TextBox)c, m);
                    else if (c is TrackBar)
                        SetControlValue((TrackBar)c, m);
                    else if (c is UpDownBase)
                        SetControlValue((UpDownBase)c, m);

                    // Only element children are followed, so whitespace and comment nodes in
                    // hand-edited XML are skipped.
                    m = m.SelectSingleNode("Controls");
                    if (m != null)
                    {
                        foreach (object i in m.ChildNodes)
                        {
                            m = (XmlNode)i;
                            if (m.NodeType == XmlNodeType.Element)
                                SetControlValues(GetChildByName(c, m.Name), m);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Malformed XML reaches the caller as an XmlException, and an empty document does nothing.
        /// After this call, CopyControlValuesFromTag is still needed for list boxes and combo boxes
        /// without history.
        /// </summary>
        public static void SetControlValues(ContainerControl f, string s)
        {
            var x = XmlDocumentLoad(s);
            if (x.DocumentElement != null)
                SetControlValues(f, x.DocumentElement);
        }

        /// <summary>
        /// Applies values that restore parked in Tag, and has to run after the items are loaded.
        /// Trace for a checked list with four items and Tag "0,2": items 0 and 2 get checked and 1
        /// and 3 unchecked. Listed indices past the item count are ignored, and an empty Tag clears
        /// every check or selection. The method recurses only through controls that are none of
        /// these three types.
        /// </summary>
        public static void CopyControlValuesFromTag(Control c)
        {
            if (c != null)
            {
                if (c is CheckedListBox)
                {
                    var clb = (CheckedListBox)c;
                    string value = Convert.ToString(clb.Tag);
                    if (!string.IsNullOrEmpty(value))
                    {
                        string[] l = value.Split(',');
                        foreach (int i in Enumerable.Range(0, clb.Items.Count))
                            clb.SetItemChecked(i, Array.IndexOf(l, Convert.ToString(i)) >= 0);
                    }
                    else
                        foreach (int i in Enumerable.Range(0, clb.Items.Count))
                            clb.SetItemChecked(i, false);
                }
                else if (c is ComboBox)
                {
                    var cb = (ComboBox)c;
                    // A history box's Tag is the marker itself, so it is skipped to avoid copying
                    // the marker into its text.
                    if (Convert.ToString(cb.Tag) != TextBoxWithHistoryTag)
                        cb.Text = Convert.ToString(cb.Tag);
                }
                else if (c is ListBox)
                {
                    var lb = (ListBox)c;
                    string value = Convert.ToString(lb.Tag);
                    if (!string.IsNullOrEmpty(value))
                    {
                        string[] l = value.Split(',');
                        foreach (int i in Enumerable.Range(0, lb.Items.Count))
                            lb.SetSelected(i, Array.IndexOf(l, Convert.ToString(i)) >= 0);
                    }
                    else
                        lb.ClearSelected();
                }
                else if (c.Controls.Count > 0)
                    foreach (Control cc in c.Controls)
                        CopyControlValuesFromTag(cc);
            }
        }

        /// <summary>
        /// Each menu item carries its ToolStrip in Tag, so checking or unchecking it shows or hides
        /// that strip.
        /// </summary>
        static void ToolStripMenuItemCheckedChangedHandler(object sender, EventArgs e)
        {
            var m = (ToolStripMenuItem)sender;
            var t = (ToolStrip)m.Tag;
            t.Visible = m.Checked;
        }

        static void ContextMenuStripAddToolStripMenus(ContextMenuStrip m, ToolStripPanel t)
        {
            foreach (ToolStrip c in t.Controls)
            {
                // A strip whose own context menu is this menu gets no item, so the menu's owner
                // cannot hide itself through it.
                if (c.ContextMenuStrip == null || !c.ContextMenuStrip.Equals(m))
                {
                    var mi = new ToolStripMenuItem(c.Text);
                    mi.Checked = c.Visible;
                    mi.CheckOnClick = true;
                    mi.Tag = c;
                    mi.CheckedChanged += ToolStripMenuItemCheckedChangedHandler;
                    m.Items.Add(mi);
                }
            }
        }

        /// <summary>
        /// Expects ts to sit in a ToolStripPanel inside a ToolStripContainer and to have a
        /// ContextMenuStrip. It adds one checkable item for every strip in each of the container's
        /// tool strip panels, and the content panel is skipped because it is not a ToolStripPanel.
        /// </summary>
        public static void ToolStripAddContextMenus(ToolStrip ts)
        {
            foreach (Control c in ((ToolStripContainer)ts.Parent.Parent).Controls)
            {
                if (c is ToolStripPanel)
                    ContextMenuStripAddToolStripMenus(ts.ContextMenuStrip, (ToolStripPanel)c);
            }
        }
    }
}
