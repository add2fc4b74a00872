#if KTIMA
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.PartialEntitiesClasses;
using Tests.Helpers;

namespace Tests.Statement
{
    /// <summary>A statement made as frmMain makes it, and frmSecondary opened on it as frmMain opens it.</summary>
    static class StatementKit
    {
        static readonly List<string> Files = new List<string>();

        static StatementKit() => AppDomain.CurrentDomain.DomainUnload += (s, e) => Files.ForEach(File.Delete);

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

        /// <summary>Closes the form as its close box does; a failing validation would keep it open.</summary>
        public static void Close(Form form)
        {
            form.Close();
            Xunit.Assert.True(form.IsDisposed, "the form did not close");
        }

        public static T F<T>(object owner, string name) => Dialogs.Field<T>(owner, name);

        public static RightControl Right(frmSecondary form, int index = 0) => form.RightControlList[index];

        /// <summary>
        /// Answers Mono's open-file dialog with the file, as its Open button does (its own form is left alone: it may
        /// be showing a message of its own about the last folder used).
        /// </summary>
        public static DialogResult PickFile(Form dialog, string path)
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            var owner = dialog.GetType().GetField("owner", Private).GetValue(dialog);
            typeof(FileDialog).GetField("fileNames", Private).SetValue(owner, new[] { path });
            typeof(FileDialog).GetField("disable_form_closed_event", Private).SetValue(owner, true); // closing is not Cancel
            return DialogResult.OK;
        }

        public static string TempFile(string name)
        {
            var path = Path.Combine(Path.GetTempPath(), "ktima-sec-" + Guid.NewGuid().ToString("N").Substring(0, 8) + name);
            File.WriteAllText(path, "scan");
            Files.Add(path);
            return path;
        }
    }
}
#endif
