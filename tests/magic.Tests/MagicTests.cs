/*
 * Exercises Magic.Process one record at a time: the layout of both formats, the control codes for
 * the identity and billing zones, the anonymous number, and the error prefix for any other length.
 * Records.Vid builds a VID-HOSP line in the given year's format.
 */
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Xunit;

namespace magic.Tests
{
    public class MagicTests
    {
        private static string Ano(string vid)
        {
            // Init must run before Process, because the anonymous number needs the hash that Init
            // creates. AnoHosp is read after Cleanup, which only disposes the hash.
            Magic magic = new Magic();
            magic.Init();
            magic.VidHosp = vid;
            magic.Process();
            magic.Cleanup();
            return magic.AnoHosp;
        }

        [Theory]
        [InlineData(2011, 163, 16, "1111111111111111111")]
        [InlineData(2012, 186, 19, "111111111111111111121")]
        public void Process_LaysOutTheRecordOfEachFormat(int year, int length, int header, string billingCodes)
        {
            string vid = Records.Vid(year);
            string ano = Ano(vid);

            // The length is the header, 4 codes, 17, 20, one code per zone and the copied tail.
            // For 2011 that is 16+4+17+20+19+87 = 163, and for 2012 it is 19+4+17+20+21+105 = 186.
            Assert.Equal(length, ano.Length);
            Assert.Equal(vid.Substring(0, header), ano.Substring(0, header));
            Assert.Equal("1111", ano.Substring(header, 4));
            Assert.Matches("^[0-9A-F]{17}$", ano.Substring(header + 4, 17));
            Assert.Equal(Records.Stay, ano.Substring(header + 21, 20));
            Assert.Equal(billingCodes, ano.Substring(header + 41, billingCodes.Length));
            Assert.Equal(vid.Substring(header + 44), ano.Substring(header + 41 + billingCodes.Length));
        }

        [Theory]
        [InlineData("1850775123456" + "00", '0')]
        [InlineData("               ", ' ')]
        [InlineData("2A50775123456" + "12", '0')]
        public void Process_CodesTheNirByItsKey(string nirAndKey, char code)
        {
            Assert.Equal(code, Ano(Records.Vid(2011, nirAndKey))[16]);
        }

        [Theory]
        [InlineData("31021985", "1", Records.Stay, 17, '0')]
        [InlineData("        ", "1", Records.Stay, 17, ' ')]
        [InlineData(Records.BirthDate, "3", Records.Stay, 18, '0')]
        [InlineData(Records.BirthDate, " ", Records.Stay, 18, ' ')]
        [InlineData(Records.BirthDate, "2", "                    ", 19, ' ')]
        public void Process_CodesBirthDateSexAndStay(string birthDate, string sex, string stay, int position, char code)
        {
            Assert.Equal(code, Ano(Records.Vid(2011, null, birthDate, sex, stay))[position]);
        }

        [Theory]
        [InlineData(0, "  ", ' ')]
        [InlineData(8, "000", ' ')]
        [InlineData(13, "0000000000", ' ')]
        [InlineData(14, "00000", '1')]
        [InlineData(19, "        ", ' ')]
        [InlineData(19, "00000000", '0')]
        [InlineData(19, "01011980", '1')]
        [InlineData(20, "0000000000", '1')]
        public void Process_CodesTheBillingFields(int field, string value, char code)
        {
            string[] billing = Records.Billing(2012);
            billing[field] = value;
            Assert.Equal(code, Ano(Records.Vid(2012, billing: billing))[60 + field]);
        }

        [Fact]
        public void Process_GivesOnePatientOneNumberThatHidesTheNir()
        {
            string number = Ano(Records.Vid(2011)).Substring(20, 17);

            // In 2012 the number sits at 23 rather than 20 because the header is 19 characters. A
            // different stay leaves the number unchanged.
            Assert.Equal(number, Ano(Records.Vid(2012, stay: "SEJ00000000000000002")).Substring(23, 17));
            Assert.NotEqual(number, Ano(Records.Vid(2011, "2850775123456" + Records.Key("2850775123456"))).Substring(20, 17));
            Assert.DoesNotContain(Records.Nir.Substring(0, 7), number);
        }

        [Fact]
        public void Process_MarksARecordOfAnotherLengthInError()
        {
            // Dropping one character gives 146, which is neither 147 nor 168.
            string vid = Records.Vid(2011).Substring(1);
            Assert.Equal("68F69999XXXXXXX" + vid, Ano(vid));
        }
    }
}
