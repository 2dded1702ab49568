/*
 * Turns chosen VID-HOSP records into an ANO-HOSP file through Magic's file mode, then runs
 * ReportingMagic over it. The numbers in the summary it writes are read back by label. One test
 * mixes valid and faulty records and checks the line counts and each control counter. Another
 * checks that a missing input file throws.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Xunit;

namespace magic.Tests
{
    public class ReportingTests
    {
        /// <summary>
        /// The number that ends the first summary line holding the label.
        /// </summary>
        public static int Count(string summary, string label)
        {
            // With Multiline, $ matches each line end and \r? allows CRLF; the lazy .*? lets \d+
            // take the whole digit run that ends the line.
            Match line = Regex.Match(summary, Regex.Escape(label) + @".*?(\d+)\r?$", RegexOptions.Multiline);
            // Passing the label as the message names the missing line when the match fails.
            Assert.True(line.Success, label);
            return int.Parse(line.Groups[1].Value);
        }

        /// <summary>
        /// Anonymises the records as the run button does, into a new ANO-HOSP file.
        /// </summary>
        public static string AnoHospFile(params string[] records)
        {
            Magic magic = new Magic();
            magic.Init();
            // TempFile gives a fresh folder, so the .csv output beside the input cannot clash with
            // other runs.
            magic.VidHospFile = Ui.TempFile("vid-hosp.txt");
            magic.AnoHospFile = Path.ChangeExtension(magic.VidHospFile, ".csv");
            File.WriteAllLines(magic.VidHospFile, records);
            magic.ProcessFile();
            magic.Cleanup();
            return magic.AnoHospFile;
        }

        [Fact]
        public void Process_CountsEachControlOfTheAnoHospFile()
        {
            string[] late = Records.Billing(2012);
            // Index 19 is the 2012 DateHospit, set to 1980, which is before the 1985 birth date.
            late[19] = "01011980";
            ReportingMagic report = new ReportingMagic();
            // There are five lines in all: three 2011 records (valid, key "00", then blank NIR and
            // birth date), one 2012 record and one short line. The counts below expect 3, 1 and 1
            // of these kinds.
            report.FileName = AnoHospFile(
                Records.Vid(2011),
                Records.Vid(2011, Records.Nir + "00"),
                Records.Vid(2011, new string(' ', 15), "        "),
                Records.Vid(2012, billing: late),
                "trop court");
            report.OutputFileName = Path.ChangeExtension(report.FileName, ".pdf");
            report.HeaderInformation = "en-tête";

            report.Process();

            // The report is read back as plain text despite its .pdf extension.
            string summary = File.ReadAllText(report.OutputFileName);
            Assert.Contains("en-tête", summary);
            Assert.Equal(5, Count(summary, "LIGNES TRAITEES"));
            Assert.Equal(3, Count(summary, "DE 163CARACTERES"));
            Assert.Equal(1, Count(summary, "DE 186CARACTERES"));
            Assert.Equal(1, Count(summary, "EN ERREUR"));
            Assert.Equal(1, Count(summary, "CTRLNIR:CLE.NIR.A.UN."));
            Assert.Equal(1, Count(summary, "CTRLNIR:CLE.NIR.A.ZERO."));
            Assert.Equal(1, Count(summary, "CTRLNIR:CLE.NIR.ABSENTE."));
            Assert.Equal(1, Count(summary, "CTRLNAI:DATE.DE.NAISSANCE.ABSENTE."));
            Assert.Equal(1, Count(summary, "CTLNIR:CLE.NIR.A.UN."));
            Assert.Equal(1, Count(summary, "DATE.HOSPITALISATION.INFERIEURE"));
        }

        [Fact]
        public void Process_ThrowsWhenTheAnoHospFileIsMissing()
        {
            ReportingMagic report = new ReportingMagic();
            // The new GUID name means the file does not exist.
            report.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Assert.Throws<FileNotFoundException>(() => report.Process());
        }
    }
}
