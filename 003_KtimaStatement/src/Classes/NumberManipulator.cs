/*
 * Turns a decimal euro amount into Greek words. NumberToPhrase spells the whole part and the cents
 * separately through DissectNumber. DissectNumber splits a value into nine decimal digits, maps
 * each group of three to words from the static tables and drops the empty slots.
 */
using System;
namespace KtimaStatement.Classes
{
    /// <summary>
    /// Spells euro amounts in Greek; feminine forms (feminineUnits, feminineHundreds) are used for
    /// thousands, neuter forms elsewhere.
    /// </summary>
    public class NumberManipulator
    {
        static readonly string[] feminineUnits = new string[] { "μια", "δύο", "τρεις", "τέσσερις", "πέντε", "έξι", "επτά", "οκτώ", "εννέα" };
        static readonly string[] feminineTeens = new string[] { "δέκα", "έντεκα", "δώδεκα", "δεκατρείς", "δεκατέσσερις", "δεκαπέντε", "δεκαέξι", "δεκαεπτά", "δεκαοκτώ", "δεκαεννέα" };
        static readonly string[] tens = new string[] { "", "είκοσι", "τριάντα", "σαράντα", "πενήντα", "εξήντα", "εβδομήντα", "ογδόντα", "ενενήντα" };
        static readonly string[] feminineHundreds = new string[] { "εκατό", "διακόσιες", "τριακόσιες", "τετρακόσιες", "πεντακόσιες", "εξακόσιες", "επτακόσιες", "οκτακόσιες", "εννιακόσιες" };
        protected static string[] units = new string[] { "ένα", "δύο", "τρία", "τέσσερα", "πέντε", "έξι", "επτά", "οκτώ", "εννέα" };
        static readonly string[] hundreds = new string[] { "εκατό", "διακόσια", "τριακόσια", "τετρακόσια", "πεντακόσια", "εξακόσια", "επτακόσια", "οκτακόσια", "εννιακόσια" };
        static readonly string[] teens = new string[] { "δέκα", "έντεκα", "δώδεκα", "δεκατρία", "δεκατέσσερα", "δεκαπέντε", "δεκαέξι", "δεκαεπτά", "δεκαοκτώ", "δεκαεννέα" };

        public virtual string NumberToPhrase(decimal curamount)
        {
            // Cents come from curamount * 100 % 100: 12.34 gives 1234 % 100 = 34. A third decimal
            // place is dropped by the int casts, so 12.345 gives 34.5 and is spelled as 34. Zero
            // cents read as μηδέν.
            return DissectNumber(curamount) + " ευρώ και " + DissectNumber(curamount * 100 % 100) + " cents";
        }

        /// <summary>
        /// Only amounts from 0 up to 999,999,999 fit: at 1,000,000,000 mp becomes 10, which is past
        /// the end of hundreds, and the indexing throws IndexOutOfRangeException.
        /// </summary>
        protected static string DissectNumber(decimal curamount)
        {
            // Each digit is the remainder below its place divided by that place. For 1234 this
            // gives cx=1, tx=2, dx=3 and mx=4, with the rest zero, and yields χίλια διακόσια
            // τριάντα τέσσερα. A lone thousand with no higher thousand digits takes χίλια and
            // suppresses χιλιάδες.
            int mp = (int)(curamount / 100000000);
            int sk = ((int)(curamount % 100000000)) / 10000000;
            int dk = ((int)(curamount % 10000000)) / 1000000;
            int mk = ((int)(curamount % 1000000)) / 100000;
            int ek = ((int)(curamount % 100000)) / 10000;
            int cx = ((int)(curamount % 10000)) / 1000;
            int tx = ((int)(curamount % 1000)) / 100;
            int dx = ((int)(curamount % 100)) / 10;
            // In the millions slot, εκατομμύριο is used only when the millions group is exactly 1;
            // any other non-zero group takes εκατομμύρια.
            int mx = (int)curamount % 10;

            // Teens combine tens and units: for 15, dx=1 and mx=5 pick teens[5], "δεκαπέντε",
            // and the separate unit is suppressed.
            var outstring = new[] {
                mp != 0 ? hundreds[mp - 1]:string.Empty,
                sk == 0 ? string.Empty: (sk != 1 ? tens[sk - 1] : teens[sk + dk - 1]),
                dk == 0 || sk == 1? string.Empty: units[dk - 1],
                (mp == 0 && sk == 0 && dk == 0) ? string.Empty : ((mp == 0 && sk == 0 && dk == 1) ? "εκατομμύριο" : "εκατομμύρια"),

                mk == 0? string.Empty : feminineHundreds[mk - 1],
                ek == 0 ? string.Empty :(ek != 1 ? tens[ek - 1] : feminineTeens[ek + cx - 1]),
                (cx == 0 || ek == 1)? string.Empty : (mk == 0 && ek == 0 && cx == 1) ? "χίλια" : feminineUnits[cx - 1],
                (mk == 0 && ek == 0 ) && (cx == 0 || cx == 1)? string.Empty : "χιλιάδες",

                tx != 0 ? hundreds[tx - 1] : string.Empty,
                dx == 0 ? string.Empty :(dx != 1 ? tens[dx - 1] : teens[dx + mx - 1]) ,
                 curamount < 1? "μηδέν" : (mx == 0 || dx == 1) ? string.Empty : units[mx - 1]
            };


            // Empty slots are left out, so the words are joined by single spaces.
            return string.Join(" ", Array.FindAll(outstring, s => s != string.Empty)).Trim();
        }
    }
}
