#if KTIMA
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.Classes;
using Tests.Data;
using Tests.Helpers;
using Xunit;
using static Tests.Statement.StatementKit;

namespace Tests.Statement
{
    /// <summary>
    /// Runs code in a second application domain under el-GR, the culture the program is written for: the date
    /// converter and the decimal box read the culture once, when first used.
    /// </summary>
    public sealed class Greek : MarshalByRefObject
    {
        static readonly Lazy<Greek> Domain = new Lazy<Greek>(() => (Greek)AppDomain
            .CreateDomain("el-GR", null, AppDomain.CurrentDomain.SetupInformation)
            .CreateInstanceAndUnwrap(typeof(Greek).Assembly.FullName, typeof(Greek).FullName));

        public static TResult Run<T, TResult>(Func<T, TResult> code, T arg) => (TResult)Domain.Value.Call(code, arg);

        public object Call(Delegate code, object arg)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("el-GR");
            return code.DynamicInvoke(arg);
        }
    }

    public class StatementRuleTests
    {
        [Theory]
        [InlineData("1/3", 1, 3, "1/3")]
        [InlineData("25", 25, 100, "25")]     // a plain number is a share of the default 100
        [InlineData("50/100", 50, 100, "50")] // over the default denominator: shown as the plain number
        [InlineData("1/0", null, null, "")]   // zero denominator: no share
        [InlineData("x/2", null, null, "")]
        [InlineData(null, null, null, "")]
        public void FractionTextBecomesNumeratorAndDenominator(string text, int? numerator, int? denominator, string shown)
        {
            var fraction = new FractionConverter(text, 100);
            Assert.Equal(((decimal?)numerator, (decimal?)denominator), (fraction.Numerator, fraction.Denominator));
            Assert.Equal(shown, fraction.OwnershipDisplay);
        }

        [Fact]
        public void FractionKeepsDecimalsInTheUsersCultureAndMarksShares()
        {
            Assert.Equal("0,5/2", Greek.Run(t => new FractionConverter(t, 100).OwnershipDisplay, "0,5/2"));
            Assert.Equal("0", new FractionConverter(null, 100m, 100).OwnershipDisplay);
            Assert.Equal(("25%", "25‰", "1/3"), (new PROP { Fraction = "25" }.FormattedFraction,
                Utils.GetFormattedFraction(1000, "25", 1000), new PROP { Fraction = "1/3" }.FormattedFraction));
        }

        [Theory]
        [InlineData("15/3/1992", "0 15/03/1992")]
        [InlineData("3/1992", "1 03/1992")]   // month and year: the first of the month
        [InlineData("1992", "2 1992")]        // year only: the first of January
        [InlineData("31/2/1992", " ")]        // no such day
        [InlineData("ΑΒΓ", " ")]
        [InlineData("", " ")]
        public void DateTextKeepsItsPrecision(string text, string flagAndShown)
        {
            Assert.Equal(flagAndShown, Greek.Run(t => { var d = new DateConverter(t); return d.Flag + " " + d.DisplayValue; }, text));
        }

        [Fact]
        public void DateWithAnUnknownFlagShowsNothing()
        {
            Assert.Equal(("", "1992"), (new DateConverter(new DateTime(1992, 3, 15), 5).DisplayValue, new DateConverter(new DateTime(1992, 3, 15), 2).DisplayValue));
        }

        [Theory]
        [InlineData(1234.56, "χίλια διακόσια τριάντα τέσσερα ευρώ και πενήντα έξι cents")]
        [InlineData(21000, "είκοσι μια χιλιάδες ευρώ και μηδέν cents")]
        [InlineData(13000, "δεκατρείς χιλιάδες ευρώ και μηδέν cents")]
        [InlineData(2000000, "δύο εκατομμύρια ευρώ και μηδέν cents")]
        [InlineData(1000000, "ένα εκατομμύριο ευρώ και μηδέν cents")]
        [InlineData(0.5, "μηδέν ευρώ και πενήντα cents")]
        [InlineData(115, "εκατό δεκαπέντε ευρώ και μηδέν cents")]
        public void AmountsAreSpelledInGreek(double amount, string phrase)
        {
            Assert.Equal(phrase, new NumberManipulator().NumberToPhrase((decimal)amount));
        }

        static bool Refused(TextBox box, char key)
        {
            var press = new KeyPressEventArgs(key);
            Dialogs.Invoke(box, "InKeyPress", box, press);
            return press.Handled;
        }

        [Fact]
        public void DigitAndAlphaBoxesKeepOnlyTheirCharacters()
        {
            var digits = new DigitBox { Text = "12a 3-4" };
            var alpha = new AlphaBox { Text = "ΟΔΟΣ 1Η-Α.Β & Γ/Δ" };
            Assert.Equal(("12 34", "ΟΔΟΣ Η-Α.Β & Γ/Δ"), (digits.Text, alpha.Text));
            Assert.Equal(new[] { true, false, false }, new[] { Refused(digits, 'x'), Refused(digits, '5'), Refused(digits, '\b') });
            Assert.Equal(new[] { true, false, false, false }, new[] { Refused(alpha, '7'), Refused(alpha, '-'), Refused(alpha, 'λ'), Refused(alpha, ' ') });
        }

        [Fact]
        public void DecimalBoxTakesADotForTheCommaAndRefusesWhatIsNoNumber()
        {
            Assert.Equal("12,50", Greek.Run(t =>
            {
                var box = new DecimalBox { Text = t };
                Dialogs.Invoke(box, "DecimalBox_Validating", box, new CancelEventArgs());
                return box.Text;
            }, "1a2.5"));
            var blank = new DecimalBox { Text = " " };
            Dialogs.Invoke(blank, "DecimalBox_Validating", blank, new CancelEventArgs());
            var wrong = new DecimalBox { Text = "1.2.3" };
            var validating = new CancelEventArgs();
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Dialogs.Invoke(wrong, "DecimalBox_Validating", wrong, validating);
                Assert.Equal(new[] { "Μη αποδεκτή τιμή" }, dialogs.Texts);
            }
            Assert.Equal((0m, true), (decimal.Parse(blank.Text, CultureInfo.CurrentCulture), validating.Cancel));
            Assert.True(Refused(wrong, 'a'));
        }

        [Fact]
        public void LocationCascadeKeepsTheStoredCommunityWhileItIsListed()
        {
            using (var db = TestDb.NewContext())
            {
                var statement = NewStatement(db);
                statement.LUT_PERIF_EN = db.LUT_PERIF_EN.Find("0101");
                (statement.dimos, statement.dim_en, statement.kinotita) = ("ΠΑΛΑΙΟΣ ΔΗΜΟΣ", "ΑΡΤΕΜΙΔΟΣ", "ΑΡΤΕΜΙΔΟΣ");
                var form = Open(db, statement);
                var dimoi = F<ListView>(form, "lsvDimoi");
                var kinotites = F<ComboBox>(form, "cmbKinotites");
                // A stored municipality that is not listed: the first is checked, and opening changes nothing stored.
                Assert.Equal(new[] { "ΜΑΡΑΘΩΝΟΣ" }, dimoi.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("ΠΑΛΑΙΟΣ ΔΗΜΟΣ", statement.dimos);
                dimoi.Items[1].Checked = true;
                Assert.Equal(("ΑΡΤΕΜΙΔΟΣ (ΑΡΤΕΜΙΔΟΣ)", "ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ"), (kinotites.Text, statement.dimos));
                dimoi.Items[1].Checked = false;
                Assert.Equal(("ΒΡΑΝΑ (ΜΑΡΑΘΩΝΟΣ)", "ΜΑΡΑΘΩΝΟΣ", "ΒΡΑΝΑ"), (kinotites.Text, statement.dimos, statement.kinotita));
                Close(form);
            }
        }
    }
}
#endif
