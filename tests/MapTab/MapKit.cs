#if KTIMA
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.LayerClasses;
using KtimaStatement.PartialEntitiesClasses;
using KtimaStatement.Properties;
using NetTopologySuite.Geometries;
using Tests.Data;
using Tests.Helpers;

namespace Tests.MapTab
{
    /// <summary>
    /// A property's map tab as the program shows it: a statement on a fresh database opened in frmSecondary (behind the
    /// licence check), its RightControl and MyMapBox; menu items clicked, mouse clicks raised as the map box receives
    /// them, file dialogs answered by typing the file name and pressing Open/Save.
    /// </summary>
    sealed class MapKit : IDisposable
    {
        public static readonly string Osm = "http://a.tile.openstreetmap.org/{z}/{x}/{y}.png", Topo = "http://tile.example.org/{z}/{x}/{y}.png";
        readonly string _file;
        readonly int _statementId;
        KtimaStatementEntities _context;
        public frmSecondary Form;
        public RightControl Right;
        public MyMapBox Map;
        public PROP Prop;

        public static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gis", "data", name);

        /// <param name="setup">Fills the saved property (and the background settings) before the statement is opened.</param>
        public MapKit(Action<PROP> setup = null)
        {
            Settings.Default.UserXyzBackgrounds = Settings.Default.UserCustomBackgroundsFilePaths = "";
            _file = TestDb.Create();
            using (var context = TestDb.Open(_file))
            {
                var ben = new BEN(context.PERSON.First()) { surname = "Παπαδόπουλος" };
                context.BEN.Add(ben);
                context.SaveChanges();
                // The location is set as frmMain copies it from an earlier statement of the owner.
                var statement = new STATEMENT(ben) { LUT_PERIF_EN = context.LUT_PERIF_EN.First() };
                context.STATEMENT.Add(statement);
                context.SaveChanges();
                var prop = new PROP(statement);
                context.PROP.Add(prop);
                context.SaveChanges();
                setup?.Invoke(prop);
                context.SaveChanges();
                _statementId = statement.statement_id;
            }
            Open();
        }

        /// <summary>Opens the statement again, in a new context and form.</summary>
        public void Open()
        {
            Dispose();
            _context = TestDb.Open(_file);
            EntityListLoader.GetInstance(_context);
            var statement = _context.STATEMENT.Single(s => s.statement_id == _statementId);
            Form = new frmSecondary(statement, _context);
            Form.Show();
            Application.DoEvents();
            Right = Form.RightControlList.Single();
            Map = Dialogs.Field<MyMapBox>(Right, "_mapBox");
            Prop = statement.PROP.Single();
        }

        public void Dispose()
        {
            Form?.Dispose();
            _context?.Dispose();
        }

        public void Save() => Dialogs.Invoke(Form, "btnSave_Click", null, EventArgs.Empty);

        public void Click(string menuItem) => Item(menuItem).PerformClick();

        public ToolStripMenuItem Item(string name) =>
            Dialogs.Field<ToolStripDropDownButton>(Right, "dropdownMapBackground").DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == name)
            ?? Dialogs.Field<ToolStripMenuItem>(Right, name);

        public string[] Layers => Map.Map.Layers.Select(l => l.LayerName).ToArray();

        /// <summary>A click at image point (x, y) as the map box receives it; twice makes it a double click.</summary>
        public void Mouse(MouseButtons button, int x, int y, bool twice = false)
        {
            var steps = new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" };
            if (twice)
                steps = steps.Concat(new[] { "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp" }).ToArray();
            foreach (var step in steps)
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Map, new object[] { new MouseEventArgs(button, twice ? 2 : 1, x, y, 0) });
        }

        /// <summary>The Greek grid point under image point (x, y) of a map shown over an XYZ (web mercator) background.</summary>
        public Coordinate Egsa(int x, int y) =>
            Transformations.GetInstance.GoogleMercator2Egsa.MathTransform.Transform(Map.Map.ImageToWorld(new PointF(x, y)));

        /// <summary>Answers file dialogs with the paths in turn and every message box with Yes.</summary>
        public static Dialogs Answer(params string[] paths)
        {
            var next = new Queue<string>(paths);
            return new Dialogs(f => PickFile(f, next));
        }

        static DialogResult PickFile(Form dialog, Queue<string> paths)
        {
            var name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return DialogResult.Yes;
            name.Text = paths.Dequeue();
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return DialogResult.OK;
        }

        /// <summary>
        /// Runs an action inside a modal form that opens dialogs of its own (the shared helper's timer waits on the
        /// form): those are answered like Answer does. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Inside(Form owner, Action action, params string[] paths)
        {
            var texts = new List<string>();
            var next = new Queue<string>(paths);
            using (var timer = new Timer { Interval = 30 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != owner).ToList())
                    {
                        texts.Add(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string);
                        dialog.DialogResult = PickFile(dialog, next);
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>The share of the map image that is not blank.</summary>
        public double Drawn()
        {
            using (var image = (Bitmap)Map.Map.GetMap())
            {
                int drawn = 0, all = 0;
                for (int x = 0; x < image.Width; x += 10)
                    for (int y = 0; y < image.Height; y += 10, all++)
                        drawn += image.GetPixel(x, y).ToArgb() == Color.White.ToArgb() ? 0 : 1;
                return (double)drawn / all;
            }
        }
    }
}
#endif
