#if KTIMA
using System;
using System.Linq;
using System.Windows.Forms;
using GallaLia;
using KtimaStatement;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.Accounts
{
    public class LoginTests
    {
        private static PERSON AddUser(KtimaStatementEntities db, string name, string password, bool active)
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
    }
}
#endif
