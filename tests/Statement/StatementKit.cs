#if KTIMA
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.PartialEntitiesClasses;
using Tests.Helpers;

namespace Tests.Statement
{
    /// <summary>A statement made as frmMain makes it, and frmSecondary opened on it as frmMain opens it.</summary>
    static class StatementKit
    {
        public static STATEMENT NewStatement(KtimaStatementEntities db, bool d1 = false)
        {
            var ben = db.BEN.Add(new BEN(db.PERSON.First()) { surname = "ΠΑΠΑΔΟΠΟΥΛΟΣ", name = "ΓΙΩΡΓΟΣ" });
            db.SaveChanges();
            var statement = db.STATEMENT.Add(new STATEMENT(ben) { IsD1Type = d1 });
            db.SaveChanges();
            db.PROP.Add(new PROP(statement));
            db.SaveChanges();
            return statement;
        }

        public static frmSecondary Open(KtimaStatementEntities db, STATEMENT statement)
        {
            EntityListLoader.GetInstance(db);
            var form = new frmSecondary(statement, db);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T F<T>(object owner, string name) => Dialogs.Field<T>(owner, name);

        public static RightControl Right(frmSecondary form, int index = 0) => form.RightControlList[index];

        /// <summary>Fills the file name of Mono's open-file dialog and presses its Open button.</summary>
        public static DialogResult PickFile(Form dialog, string path)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            return DialogResult.OK;
        }

        public static string TempFile(string name)
        {
            var path = Path.Combine(Path.GetTempPath(), "ktima-sec-" + Guid.NewGuid().ToString("N").Substring(0, 8) + name);
            File.WriteAllText(path, "scan");
            return path;
        }
    }
}
#endif
