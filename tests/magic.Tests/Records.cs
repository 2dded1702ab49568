/*
 * Builds each VID-HOSP record by concatenation: a header of 16 or 19 characters, then the NIR and
 * key, birth date, sex, stay and billing fields.
 */
namespace magic.Tests
{
    /// <summary>
    /// Builds VID-HOSP records: 147 characters in the 2011 format, 168 in the 2012 format.
    /// </summary>
    static class Records
    {
        public const string Nir = "1850775123456";
        public const string Stay = "SEJ00000000000000001";
        public const string BirthDate = "15071985";

        /// <summary>
        /// CodeGR to HospPO, then DateHospit and MntTotRembAmc for 2012.
        /// </summary>
        private static readonly string[] BillingFields =
        {
            "01", "1", "1", "10", "01", "1", "0", "0", "001", "0000001200", "0000001800", "0000050000",
            "0000000100", "0000060000", "00080", "0", "000000000000000", "0", "0", "01012010", "0000002000"
        };

        public static string Key(string nir)
        {
            // The key is 97 minus the NIR modulo 97, as two digits; for the default NIR the
            // remainder is 89, giving "08".
            return (97 - long.Parse(nir) % 97).ToString("00");
        }

        public static string[] Billing(int year)
        {
            string[] fields = new string[year == 2011 ? 19 : 21];
            // Array.Copy takes the first 19 or 21 billing fields, so 2011 records leave out the
            // last two.
            System.Array.Copy(BillingFields, fields, fields.Length);
            return fields;
        }

        public static string Vid(int year, string nirAndKey = null, string birthDate = BirthDate, string sex = "1", string stay = Stay, string[] billing = null)
        {
            string header = year == 2011 ? "0123456789ABCDEF" : "0123456789ABCDEFGHI";
            // A null NIR argument uses the default NIR with its computed key; passing one lets a
            // test set a wrong or blank key.
            return header + (nirAndKey ?? Nir + Key(Nir)) + birthDate + sex + stay + string.Concat(billing ?? Billing(year));
        }
    }
}
