#if KTIMA
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GallaLia;
using KtimaStatement;
using KtimaStatement.UIForms;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.Accounts
{
    public class LoginTests
    {
        internal static PERSON AddUser(KtimaStatementEntities db, string name, string password, bool active)
        {
            var salt = GeoEncryption.GetGuid();
            var person = db.PERSON.Add(new PERSON
            {
                group_id = db.GROUPS.First().group_id, login_name = name, is_active = active,
                pwd = GeoEncryption.Hash(password, salt.ToByteArray()), salt = salt.ToString(),
                date = DateTime.Now, modify_date = DateTime.Now, modified_by = "test", plain_text_password = ""
            });
            db.SaveChanges();
            return person;
        }

        private static frmUserLogin Login(KtimaStatementEntities db, string name, string password)
        {
            var form = new frmUserLogin(db);
            Dialogs.Field<TextBox>(form, "txbLoginName").Text = name;
            Dialogs.Field<TextBox>(form, "txbPassword").Text = password;
            Dialogs.Invoke(form, "btnLogin_Click", null, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void ActiveUserWithRightPasswordLogsIn()
        {
            using (var db = TestDb.NewContext())
            {
                var user = AddUser(db, "maria", "s3cret", true);
                var form = Login(db, "maria", "s3cret");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Same(user, form.ReturnUser);
            }
        }

        [Theory]
        [InlineData("maria", "wrong", "λανθασμένος")]
        [InlineData("nobody", "s3cret", "λανθασμένος")]
        [InlineData("olduser", "s3cret", "δεν έχει ενεργοποιηθεί")]
        public void LoginIsRefusedWithAMessage(string name, string password, string message)
        {
            using (var db = TestDb.NewContext())
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                AddUser(db, "maria", "s3cret", true);
                AddUser(db, "olduser", "s3cret", false);
                var form = Login(db, name, password);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Null(form.ReturnUser);
                Assert.Contains(dialogs.Texts, t => t.Contains(message));
            }
        }

        private static void FillPasswordChange(Form form, string name, string oldPassword, string newPassword, string confirmation)
        {
            foreach (var (box, text) in new[] { ("txbLoginName", name), ("txbOldPassword", oldPassword),
                ("txbNewPassword", newPassword), ("txbConfirmationPassword", confirmation) })
                Dialogs.Field<TextBox>(form, box).Text = text;
        }

        [Fact]
        public void PasswordChangedFromTheLoginFormLogsIn()
        {
            var file = TestDb.Create();
            var texts = new List<string>();
            using (var db = TestDb.Open(file))
            using (new Dialogs(f =>
            {
                // The change form's message box comes while this timer's tick is busy: a second one answers it.
                if (f is frmUserChangePassword)
                    using (var inner = new Dialogs(DialogResult.OK))
                    {
                        FillPasswordChange(f, "maria", "s3cret", " n3w-pass ", "n3w-pass");
                        Dialogs.Invoke(f, "btnChangePassword_Click", null, EventArgs.Empty);
                        texts.AddRange(inner.Texts);
                    }
                return DialogResult.OK;
            }))
            {
                AddUser(db, "maria", "s3cret", true);
                AddUser(db, "nikos", "n3w-pass", true);   // another account's password is no bar, and is not told
                Dialogs.Invoke(new frmUserLogin(db), "lnkChangePassword_LinkClicked", null, null);
                Assert.Contains("H αλλαγή του κωδικού έγινε με επιτυχία", texts);
            }
            using (var db = TestDb.Open(file))
            using (new Dialogs(DialogResult.OK))
            {
                Assert.Equal(DialogResult.OK, Login(db, "maria", "n3w-pass").DialogResult);
                Assert.Null(Login(db, "maria", "s3cret").ReturnUser);
            }
        }

        /// <summary>The name must be an active user's, the old password right, the new one confirmed and not the user's own.</summary>
        [Theory]
        [InlineData("nobody", "s3cret", "n3w-pass", "n3w-pass", "δεν βρέθηκε")]
        [InlineData("olduser", "0ld-pass", "n3w-pass", "n3w-pass", "δεν έχει ενεργοποιηθεί")]
        [InlineData("maria", "wrong", "n3w-pass", "n3w-pass", "λανθασμένος")]
        [InlineData("maria", "s3cret", "n3w-pass", "n3w-pas", "διάφέρουν")]
        [InlineData("maria", "s3cret", "s3cret", "s3cret", "χρησιμοποιείται ήδη")]
        [InlineData("maria", "s3cret", " ", "n3w-pass", "Το πεδίο νέος κωδικός είναι κενό")]
        public void PasswordChangeIsRefusedWithAMessage(string name, string oldPassword, string newPassword, string confirmation, string message)
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                AddUser(db, "maria", "s3cret", true);
                AddUser(db, "olduser", "0ld-pass", false);
                var form = new frmUserChangePassword(db);
                FillPasswordChange(form, name, oldPassword, newPassword, confirmation);
                Dialogs.Invoke(form, "btnChangePassword_Click", null, EventArgs.Empty);
                Assert.Contains(message, Assert.Single(dialogs.Texts));
            }
            using (var db = TestDb.Open(file))
            {
                var maria = db.PERSON.Single(p => p.login_name == "maria");
                Assert.True(GeoEncryption.ArePasswordsEqual(maria.pwd, maria.salt, "s3cret"));
            }
        }
    }
}
#endif
