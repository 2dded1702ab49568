/*
 * Scans a text file of fixed-width records, runs a set of single-character flag checks on each
 * record, and writes two outputs: a detail file with one line per flagged field and a summary file
 * with counts. Process checks that the input exists and calls Run, which resets the counters,
 * opens the detail file, and calls ReadInput. ReadInput picks the check list by line length and
 * hands each record to RunChecks, which calls every named check method through reflection. Each
 * check reads one character at a fixed zero-based position, writes a coded detail line, and
 * increments an instance counter. WriteSummary then turns those counters into the summary report.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;

namespace magic
{
    public class ReportingMagic
    {
        /// <summary>
        /// Path of the input file read by ReadInput. It starts as an empty string, and File.Exists
        /// returns false for that, so Process throws FileNotFoundException unless this is set
        /// first.
        /// </summary>
        public string FileName { get; set;}
        /// <summary>
        /// Path of the summary file. WriteSummary opens it with append set to false, so each run
        /// replaces any earlier content.
        /// </summary>
        public string OutputFileName {get; set; }
        /// <summary>
        /// Written unchanged as the second line of the summary. If it is left empty, that line is
        /// blank.
        /// </summary>
        public string HeaderInformation { get; set; }
        #region  Enregistrement 163 {

        /// <summary>
        /// Prefix of every detail line the checks write. The input filter in ReadInput tests for
        /// this prefix without its last character, so a detail line fed back as input would be
        /// counted as a prefixed line and skipped.
        /// </summary>
        private const string EnrgAno = "68F69999XXXXXXX_";
        /// <summary>
        /// Matches the number of names in Enrg163, which is 23.
        /// </summary>
        private const int NbCtl163 = 23;
        /// <summary>
        /// Matches the number of names in Enrg186, which is 25.
        /// </summary>
        private const int NbCtl186 = 25;
        /// <summary>
        /// Names of the public check methods run on each 163-character record, in this order.
        /// RunChecks looks each one up by exact name, so renaming a method without changing its
        /// entry here makes the lookup fail at run time. The order here is also the order of that
        /// record's lines in the detail file.
        /// </summary>
        private string[] Enrg163 =
    			{
				"ReportNirChecks2011",
				"CtlDatNaiss_Stc_2011",
				"CtlSexe_Stc_2011",
				"CtlIdAdminSej_Stc_2011",
				"CtlCodeGR_Stc_2011",
				"ReportCopayExemption2011",
				"ReportFlatRatePec2011",
				"CtlNatAssur_Stc_2011",
				"CtlTypeContratOc_Stc_2011",
				"CtlSejFactAm_Stc_2011",
				"CtlMotNonFactAm_Stc_2011",
				"CtlFact18Eur_Stc_2011",
				"CtlNbVenFact_Stc_2011",
				"ReportCopayAmount2011",
				"ReportDailyFeeAmount2011",
				"CtlMntRembAm_Stc_2011",
				"CtlMntMajorPs_Stc_2011",
				"ReportGrossAmount2011",
				"CtlTauxRemb_Stc_2011",
				"CtlBenefCMU_Stc_2011",
				"CtlNoAdmMere_Stc_2011",
				"CtlHospNNMere_Stc_2011",
				"CtlHospPO_Stc_2011"
				};
        #endregion
        #region  Enregistrement 186 {
        /// <summary>
        /// Check list for 186-character records. It has the same 23 checks with the 2012 suffix,
        /// followed by two checks that exist only for this length: hospital date at index 79 and
        /// total amount at index 80.
        /// </summary>
        private string[] Enrg186=	
				{
				"ReportNirChecks2012",
				"CtlDatNaiss_Stc_2012",
				"CtlSexe_Stc_2012",
				"CtlIdAdminSej_Stc_2012",
				"CtlCodeGR_Stc_2012",
				"ReportCopayExemption2012",
				"ReportFlatRatePec2012",
				"CtlNatAssur_Stc_2012",
				"CtlTypeContratOc_Stc_2012",
				"CtlSejFactAm_Stc_2012",
				"CtlMotNonFactAm_Stc_2012",
				"CtlFact18Eur_Stc_2012",
				"CtlNbVenFact_Stc_2012",
				"ReportCopayAmount2012",
				"ReportDailyFeeAmount2012",
				"CtlMntRembAm_Stc_2012",
				"CtlMntMajorPs_Stc_2012",
				"ReportGrossAmount2012",
				"CtlTauxRemb_Stc_2012",
				"CtlBenefCMU_Stc_2012",
				"CtlNoAdmMere_Stc_2012",
				"CtlHospNNMere_Stc_2012",
				"CtlHospPO_Stc_2012",
				"CtlDateHospit_Stc_2012",
				"CtlMntTotRembAmc_Stc_2012"
				};
      #endregion

      /// <summary>
      /// Number of input lines exactly 163 characters long that do not carry the prefix.
      /// WriteSummary writes the 163 section only when this is above zero.
      /// </summary>
      private int  Enreg163;
      /// <summary>
      /// Number of unprefixed input lines exactly 186 characters long. This decides whether the 186
      /// section is written.
      /// </summary>
      private int  Enreg186;
      /// <summary>
      /// Counts every line read, including prefixed lines and lines of any other length. When it is
      /// zero, WriteSummary writes only the header block.
      /// </summary>
      private int  NbTotInput;
			/// <summary>
			/// Counts input lines that start with the prefix. Those lines skip all checks, and this
			/// value is printed as the summary's error-record total.
			/// </summary>
			private int  CtlEnregMagic;
			/// <summary>
			/// Number of 163 records whose NIR flag at index 16 is "1".
			/// </summary>
			private int  NIR163;
			/// <summary>
			/// Number of 163 records whose NIR flag is blank.
			/// </summary>
			private int  NIR163Error60;
			/// <summary>
			/// Number of 163 records whose NIR flag is "0". WriteReport2011 adds this value, the
			/// blank count and the "1" count to get the NIR total.
			/// </summary>
			private int  NIR163Error61;
			/// <summary>
			/// Blank birth-date flag at index 17 in a 163 record. It is summed with the next
			/// counter for the birth-date total.
			/// </summary>
			private int  DatNaiss163;
			/// <summary>
			/// Birth-date flag equal to "0" in a 163 record.
			/// </summary>
			private int  DatNaiss163Error;
			/// <summary>
			/// Blank sex flag at index 18. It is summed with Sexe163Error in the report.
			/// </summary>
			private int  Sexe163;
			private int  Sexe163Error;
			/// <summary>
			/// From here to the end of the 163 group, each counter belongs to one check that reacts
			/// only to a blank flag. WriteReport2011 prints each one on its own line beside the
			/// code that check writes.
			/// </summary>
			private int  IDADMSej163;
			private int  CodeGR163Error;
			private int  TM163;
			private int  PECFJ163;
			private int  NATASS163;
			private int  TYPCTR163;
			private int  SEJFACTA163;
			private int  NONFACTA163;
			private int  Fact18Eur163Error;
			private int  NBVENFAC163;
			private int  MntTm163;
			private int  MntFj163;
			private int  MntRembAm163;
			private int  MntMajorPs163Error;
			private int  MntBr163Error;
			private int  TauxRemb163Error;
			private int  BenefCMU163Error;
			private int  NoAdmMere163Error;
			private int  HospNNMere163Error;
			private int  HospPO163Error;
			
	  //Enreg	186
	    private int Nir186;
		/// <summary>
		/// The 186 counters mirror the 163 ones. The NIR, birth-date, sex and hospital-date checks
		/// have more than one counter because their switches also react to "0" and, in some checks,
		/// to "1".
		/// </summary>
		private int Nir186Error60;
		private int Nir186Error61;
		private int DatNaiss186;
		private int DatNaiss186Error;
		private int Sexe186;
		private int Sexe186Error;
		private int IdAdminSej186Error;
		private int CodeGR186Error;
		private int TM186;
		private int PECFJ186;
		private int NatAssur186Error;
		private int TypeContratOc186Error;
		private int SejFactAm186Error;
		private int MotNonFactAm186Error;
		private int Fact186Error;
		private int Nb186Error;
		private int MntTm186Error;
		private int MntFj186Error;
		private int MntRembAm186Error;
		private int MntMajorPs186Error;
		private int MntBr186Error;
		private int TauxRemb186Error;
		private int BenefCMU186Error;
		private int NoadmMere186Error;
		private int HospNNMere186Error;
		private int HospPO186Error;
		/// <summary>
		/// Hospital-date flag at index 79 equal to "0". The three hospital-date counters are added
		/// together in WriteReport2012.
		/// </summary>
		private int DateHospit186;
		private int DateHospit186Error;
		/// <summary>
		/// Hospital-date flag equal to "1". It is reported under the code written in that branch.
		/// </summary>
		private int DateHospit186Error2;
		private int MntTotRembAmc186Error;
		
    /// <summary>
    /// Starts with all counters zeroed and the three path and header strings set to empty rather
    /// than null. A caller must still set FileName and OutputFileName before calling Process.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ReportingMagic() {		
        ResetCounters();
        FileName = OutputFileName = HeaderInformation = string.Empty;
    }
		
	#region Enreg163

        /// <summary>
        /// NIR check for a 163 record. The switch reads the flag at index 16 and writes one of
        /// three codes with the 20-character field. Each case increments its own counter, so one
        /// record adds to exactly one of the three counters, or to none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportNirChecks2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                // Takes zero-based characters 37 to 56. Every 163 check that writes a line uses
                // this same field, and each one indexes past 56, so the record must be at least 76
                // characters long. ReadInput only passes 163-character lines, so that always
                // holds.
                string Nir2011 = EnrgAnoHosp.Substring(37, 20);
                switch (EnrgAnoHosp.Substring(16, 1))
                {
                    case " ":
                        // The placeholder {0, -25} left-aligns the 20-character field in 25
                        // columns, so the code always starts at column 41 (16 prefix characters
                        // plus 25). For example, a field "ABC" followed by 17 spaces is padded to
                        // 25 characters and then "60" follows.
                        sw.WriteLine(EnrgAno + "{0, -25}" + "60" + "                   ", Nir2011);
                        NIR163Error60++;
                        break;
                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "61" + "                   ", Nir2011);
                        NIR163Error61++;
                        break;
                    case "1":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "K1" + "1                  ", Nir2011);
                        NIR163++;
                        break;
                    // Any other character writes nothing and changes no counter, so records with
                    // an unexpected flag value are missing from the NIR total.
                    default:
                        break;
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Birth-date check on index 17. A blank writes code 70 and a "0" writes code 78. Only the
        /// "0" case goes to the counter named Error, but the report prints both counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void CtlDatNaiss_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                string Nir2011 = EnrgAnoHosp.Substring(37, 20);
                switch (EnrgAnoHosp.Substring(17, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "70                        ", Nir2011);
                        DatNaiss163 ++;
                        break;
                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "78                        ", Nir2011);
                        DatNaiss163Error ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Sex check on index 18. A blank writes code 72 and a "0" writes code 79. Other values are
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlSexe_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                string Nir2011 = EnrgAnoHosp.Substring(37, 20);
                switch (EnrgAnoHosp.Substring(18, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "72                   ", Nir2011);
                        Sexe163 ++;
                        break;
                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "79                   ", Nir2011);
                        Sexe163Error ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Reads the field inline instead of storing it in a local. Only a blank at index 19 writes
        /// code 35 and increments IDADMSej163.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlIdAdminSej_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(19, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "35                   ", EnrgAnoHosp.Substring(37, 20));
                        IDADMSej163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }

            /// <summary>
            /// Index 57 is the first character after the 37–56 field. A blank there writes code 84.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]

        public void CtlCodeGR_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(57, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "84                   ", EnrgAnoHosp.Substring(37, 20));
                        CodeGR163Error ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 58 writes code 85 and increments TM163.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void ReportCopayExemption2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(58, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "85                        ", EnrgAnoHosp.Substring(37, 20));
                        TM163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 59 writes code 98 and increments PECFJ163.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void ReportFlatRatePec2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(59, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "98                   ", EnrgAnoHosp.Substring(37, 20));
                        PECFJ163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }
		/// <summary>
		/// Blank at index 60 writes code T4. The 186 counterpart writes T8 instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlNatAssur_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(60, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "T4                   ", EnrgAnoHosp.Substring(37, 20));
                        NATASS163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 61 writes code 43 and increments TYPCTR163.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlTypeContratOc_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(61, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "43                   ", EnrgAnoHosp.Substring(37, 20));
                        TYPCTR163++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 62 writes code 31 and increments SEJFACTA163.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlSejFactAm_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(62, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "31                   ", EnrgAnoHosp.Substring(37, 20));
                        SEJFACTA163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Blank at index 63 writes code 33 and increments NONFACTA163.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMotNonFactAm_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(63, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "33                   ", EnrgAnoHosp.Substring(37, 20));
                        NONFACTA163 ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Blank at index 64 writes code 32 and increments Fact18Eur163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlFact18Eur_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(64, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "32                   ", EnrgAnoHosp.Substring(37, 20));
                        Fact18Eur163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 65 writes code 60, the same code ReportNirChecks2011 writes for a blank
        /// NIR flag. The two cases still go to separate counters, and the report prints them on
        /// separate lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlNbVenFact_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(65, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "60                   ", EnrgAnoHosp.Substring(37, 20));
                        NBVENFAC163 ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 66 writes code 37 and increments MntTm163.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportCopayAmount2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(66, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "37                   ", EnrgAnoHosp.Substring(37, 20));
                        MntTm163 ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 67 writes code 41 and increments MntFj163.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportDailyFeeAmount2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(67, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "41                   ", EnrgAnoHosp.Substring(37, 20));
                        MntFj163 ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 68 writes code 42 and increments MntRembAm163.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMntRembAm_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(68, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "42                   ", EnrgAnoHosp.Substring(37, 20));
                        MntRembAm163 ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 69 writes code 4Q and increments MntMajorPs163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMntMajorPs_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(69, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "4Q                   ", EnrgAnoHosp.Substring(37, 20));
                        MntMajorPs163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 70 writes code 4R and increments MntBr163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportGrossAmount2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(70, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "4R                   ", EnrgAnoHosp.Substring(37, 20));
                        MntBr163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 71 writes code 44 and increments TauxRemb163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlTauxRemb_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(71, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "44                   ", EnrgAnoHosp.Substring(37, 20));
                        TauxRemb163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 72 writes code Q6 and increments BenefCMU163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlBenefCMU_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(72, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "Q6                   ", EnrgAnoHosp.Substring(37, 20));
                        BenefCMU163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 73 writes code BX and increments NoAdmMere163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlNoAdmMere_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(73, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "BX                   ", EnrgAnoHosp.Substring(37, 20));
                        NoAdmMere163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 74 writes code BZ and increments HospNNMere163Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlHospNNMere_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(74, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "BZ                   ", EnrgAnoHosp.Substring(37, 20));
                        HospNNMere163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
        /// <summary>
        /// This is the last name in Enrg163. A blank at index 75 writes code IB, which ends the
        /// per-record pass for a 163 line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlHospPO_Stc_2011(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(75, 1))
                {

                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "IB                   ", EnrgAnoHosp.Substring(37, 20));
                        HospPO163Error ++;
                        break;

                    default:
                        break;

                }
            }

            catch { throw; }

        }
		#endregion 

        #region Enreg186

        /// <summary>
        /// NIR check for a 186 record. It follows the 163 layout shifted three characters right:
        /// the flag is at index 19 instead of 16, and the field at 40 instead of 37. A "1" writes
        /// code S1 where the 163 version writes K1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportNirChecks2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                // Characters 40 to 59. Every 186 check writes this field, and the last index read
                // is 80, which lies well inside 186 characters.
                string Nir2012 = EnrgAnoHosp.Substring(40, 20);
                switch (EnrgAnoHosp.Substring(19, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "60" + "                   ", Nir2012);
                        Nir186Error60 ++;
						break;

                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "61" + "                   ", Nir2012);
                        Nir186Error61 ++;
						break;

                    case "1":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "S1" + "1                  ", Nir2012);
                        Nir186 ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
        /// <summary>
        /// Birth-date flag at index 20. A blank writes code 70 and a "0" writes code 78, the same
        /// codes as the 163 version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void CtlDatNaiss_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                string Nir2012 = EnrgAnoHosp.Substring(40, 20);
                switch (EnrgAnoHosp.Substring(20, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "70                        ", Nir2012);
                        DatNaiss186 ++;
                        break;
                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "78                        ", Nir2012);
                        DatNaiss186Error ++;
                        break;
                    default:
                        break;
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Sex flag at index 21. A blank writes code 72 and a "0" writes code 79. These lines pad
        /// the code with more trailing spaces than the 163 version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlSexe_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                string Nir2012 = EnrgAnoHosp.Substring(40, 20);
                switch (EnrgAnoHosp.Substring(21, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "72                        ", Nir2012);
                        Sexe186 ++;
						break;

                    case "0":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "79                        ", Nir2012);
                        Sexe186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Blank at index 22 writes code 35 and increments IdAdminSej186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlIdAdminSej_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(22, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "35                   ", EnrgAnoHosp.Substring(40, 20));
                        IdAdminSej186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }

            /// <summary>
            /// Index 60 is the first character after the 40–59 field. A blank there writes code 84.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]

        public void CtlCodeGR_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(60, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "84                        ", EnrgAnoHosp.Substring(40, 20));
                        CodeGR186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 61 writes code 87. The 163 counterpart writes 85, and
            /// CtlMntTotRembAmc_Stc_2012 also uses 87.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void ReportCopayExemption2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(61, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "87                   ", EnrgAnoHosp.Substring(40, 20));
                        TM186 ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 62 writes code 98 and increments PECFJ186.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void ReportFlatRatePec2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(62, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "98                        ", EnrgAnoHosp.Substring(40, 20));
                        PECFJ186 ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
		/// <summary>
		/// Blank at index 63 writes code T8 and increments NatAssur186Error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlNatAssur_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(63, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "T8                        ", EnrgAnoHosp.Substring(40, 20));
                        NatAssur186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 64 writes code 43 and increments TypeContratOc186Error.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlTypeContratOc_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(64, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "43                   ", EnrgAnoHosp.Substring(40, 20));
                        TypeContratOc186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }
            /// <summary>
            /// Blank at index 65 writes code 31 and increments SejFactAm186Error.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
	    public void CtlSejFactAm_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(65, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "31                   ", EnrgAnoHosp.Substring(40, 20));
                        SejFactAm186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Blank at index 66 writes code 33 and increments MotNonFactAm186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMotNonFactAm_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(66, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "33                   ", EnrgAnoHosp.Substring(40, 20));
                        MotNonFactAm186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Blank at index 67 writes code 32 and increments Fact186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlFact18Eur_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {
            try
            {
                switch (EnrgAnoHosp.Substring(67, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "32                   ", EnrgAnoHosp.Substring(40, 20));
                        Fact186Error ++;
						break;

                    default:
                        break;
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Blank at index 68 writes code 60, the same code the NIR check writes for a blank flag.
        /// It goes to its own counter, Nb186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlNbVenFact_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(68, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "60                   ", EnrgAnoHosp.Substring(40, 20));
                        Nb186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 69 writes code 37 and increments MntTm186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportCopayAmount2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(69, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "37                   ", EnrgAnoHosp.Substring(40, 20));
                        MntTm186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 70 writes code 41 and increments MntFj186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportDailyFeeAmount2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(70, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "41                   ", EnrgAnoHosp.Substring(40, 20));
                        MntFj186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 71 writes code 42 and increments MntRembAm186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMntRembAm_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(71, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "42                   ", EnrgAnoHosp.Substring(40, 20));
                        MntRembAm186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 72 writes code 4Q and increments MntMajorPs186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlMntMajorPs_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(72, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "4Q                   ", EnrgAnoHosp.Substring(40, 20));
                        MntMajorPs186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 73 writes code 4R and increments MntBr186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportGrossAmount2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(73, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "4R                   ", EnrgAnoHosp.Substring(40, 20));
                        MntBr186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 74 writes code 44 and increments TauxRemb186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlTauxRemb_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(74, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "44                   ", EnrgAnoHosp.Substring(40, 20));
                        TauxRemb186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 75 writes code Q6 and increments BenefCMU186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlBenefCMU_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(75, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "Q6                   ", EnrgAnoHosp.Substring(40, 20));
                        BenefCMU186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 76 writes code BX and increments NoadmMere186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlNoAdmMere_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(76, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "BX                   ", EnrgAnoHosp.Substring(40, 20));
                        NoadmMere186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }

        /// <summary>
        /// Blank at index 77 writes code BZ and increments HospNNMere186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlHospNNMere_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(77, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "BZ                   ", EnrgAnoHosp.Substring(40, 20));
                        HospNNMere186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Blank at index 78 writes code IB and increments HospPO186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlHospPO_Stc_2012(string EnrgAnoHosp, StreamWriter sw)
        {

            try
            {
                switch (EnrgAnoHosp.Substring(78, 1))
                {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "IB                   ", EnrgAnoHosp.Substring(40, 20));
                        HospPO186Error ++;
						break;

                    default:
                        break;
                }
            }

            catch { throw; }

        }
        /// <summary>
        /// Runs only for 186 records. The flag at index 79 has three outcomes: blank writes DA, "0"
        /// writes DB, and "1" writes DD. WriteReport2012 prints each counter and also their sum, so
        /// a record with any other character is in none of the four lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CtlDateHospit_Stc_2012(string EnrgAnoHosp , StreamWriter sw)
		{
			try
			{
				switch(EnrgAnoHosp.Substring(79,1))
				    {
                    case " ":
                        sw.WriteLine(EnrgAno + "{0, -25}" + "DA                   ", EnrgAnoHosp.Substring(40, 20));
                        DateHospit186Error ++;
						break;
					    case "0":
                            sw.WriteLine(EnrgAno + "{0, -25}" + "DB                   ", EnrgAnoHosp.Substring(40, 20));
                            DateHospit186 ++;
						   break;
					    case "1":
                            sw.WriteLine(EnrgAno + "{0, -25}" + "DD                   ", EnrgAnoHosp.Substring(40, 20));
                            DateHospit186Error2 ++;
						   break;
					    default:
						break;
				    }
			    }
				
			catch { throw; }

			}
        /// <summary>
        /// Last name in Enrg186. A blank at index 80 writes code 87 and increments
        /// MntTotRembAmc186Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void CtlMntTotRembAmc_Stc_2012 (string EnrgAnoHosp , StreamWriter sw)
		{
			try
			{
					switch (EnrgAnoHosp.Substring(80, 1))
				    {
                    case " ":
						sw.WriteLine(EnrgAno + "{0, -25}" + "87                   ",EnrgAnoHosp.Substring(40,20));
						MntTotRembAmc186Error ++;
						break;
					    default:
						break;
				    }
			    }
				
			catch { throw; }
		
			}
		#endregion

        /// <summary>
        /// Sets every counter to zero. Run calls it at the start of each pass, so calling Process
        /// twice on one instance reports each file's counts separately. A new counter must be added
        /// here, or it will carry over between runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetCounters()
        {
            try
            {
                // Chained assignment. Each name receives the zero from the right-hand end.
                NbTotInput = Enreg163 = Enreg186 = CtlEnregMagic = 0;
                NIR163Error60 = NIR163Error61 = NIR163 = DatNaiss163 = DatNaiss163Error = Sexe163 = Sexe163Error = 
				IDADMSej163 = CodeGR163Error = TM163 = PECFJ163 = NATASS163 = TYPCTR163 = SEJFACTA163 = NONFACTA163 = 
				Fact18Eur163Error = NBVENFAC163 = MntTm163 = MntFj163 = MntRembAm163 = MntMajorPs163Error = MntBr163Error = 
				TauxRemb163Error = BenefCMU163Error = NoAdmMere163Error = HospNNMere163Error = HospPO163Error = 0;
				
				//Enreg	186
				Nir186Error60 = Nir186Error61 = Nir186 = DatNaiss186 = DatNaiss186Error = Sexe186 = Sexe186Error = 
				IdAdminSej186Error = CodeGR186Error = TM186 = PECFJ186 = NatAssur186Error = TypeContratOc186Error = 
				SejFactAm186Error = MotNonFactAm186Error = Fact186Error = Nb186Error = MntTm186Error = MntFj186Error = 
				MntRembAm186Error = MntMajorPs186Error = MntBr186Error = TauxRemb186Error = BenefCMU186Error = 
				NoadmMere186Error = HospNNMere186Error = HospPO186Error = DateHospit186Error = DateHospit186 = 
				DateHospit186Error2 = MntTotRembAmc186Error = 0;
			}
			catch{throw;}
		}
        /// <summary>
        /// Writes the 163 section into the summary stream. Each check has one labelled line whose
        /// count is right-aligned in six columns. For example, a count of 42 appears as four spaces
        /// followed by 42.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteReport2011(StreamWriter e)
        {
            try
            {
                e.WriteLine("68F69999XXXXXXX68 ENREGISTREMENTS DE 163 CARACTERES");
                e.WriteLine("68F69999XXXXXXX68 CONTROLES DES ENREGISTREMENTS DE 163 CARACTERES");
                e.WriteLine("68F69999XXXXXXX68 ***************************************");
                e.WriteLine();
                // Total of the three NIR outcomes. For example, 3 blank, 1 "0" and 5 "1" flags
                // print 9, followed by the three detail lines.
                e.WriteLine("68F69999XXXXXXX60 CTRLNIR:ENREGISTREMENTS.CONTROLES" + "{0, 6}", NIR163Error60 + NIR163Error61 + NIR163);
                e.WriteLine("68F69999XXXXXXX60 DETAIL");
                e.WriteLine("68F69999XXXXXXX60 CTRLNIR:CLE.NIR.ABSENTE." + "{0, 6}", NIR163Error60);
                e.WriteLine("68F69999XXXXXXX61 CTRLNIR:CLE.NIR.A.ZERO." + "{0, 6}", NIR163Error61);
                e.WriteLine("68F69999XXXXXXXK1 CTRLNIR:CLE.NIR.A.UN." + "{0, 6}", NIR163);
                e.WriteLine();
                // Birth-date total is blank plus "0". Records with any other flag value are not
                // included.
                e.WriteLine("68F69999XXXXXXX78 CTRLNAI:DATE.DE.NAISSANCE." + "{0, 6}", DatNaiss163 + DatNaiss163Error);
                e.WriteLine("68F69999XXXXXXX78 DETAIL");
                e.WriteLine("68F69999XXXXXXX70 CTRLNAI:DATE.DE.NAISSANCE.ABSENTE." + "{0, 6}", DatNaiss163);
                e.WriteLine("68F69999XXXXXXX78 CTRLNAI:DATE.DE.NAISSANCE.A.ZERO." + "{0, 6}", DatNaiss163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX79 CTRLSEX.SEXE." + "{0, 6}", Sexe163 + Sexe163Error);
                e.WriteLine("68F69999XXXXXXX79 DETAIL");
                e.WriteLine("68F69999XXXXXXX72 CTRLSEX.SEXE.ABSENT." + "{0, 6}", Sexe163);
                e.WriteLine("68F69999XXXXXXX79 CTRLSEX.SEXE.A.ZERO." + "{0, 6}", Sexe163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX35 CTRLEAD.IDENTIFIANT.ADMINISTRATIF.ABSENT" + "{0, 6}", IDADMSej163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX84 CTRLGRP.CODE.DE.GROUPAGE.NON-CORRECT" + "{0, 6}", CodeGR163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX85 EXONERATION.DU.TICKET.MODERATEUR.NON-RENSEIGNEE" + "{0, 6}", TM163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX98 PRESTA.PART.FORFAIT.JOURNALI.HOSPITAL.NON-RENSEIGNEE" + "{0, 6}", PECFJ163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXT4 NATURE.ASSURANCE.MALADIE.NON-RENSEIGNEE" + "{0, 6}", NATASS163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX43 TYPE.DE.CONTRAT.HORS.PARTIE.OBLIGATOIRE.NON-RENSEIGNE" + "{0, 6}", TYPCTR163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX31 SEJOUR.FACTURE.A.L.AM.NON-RENSEIGNE" + "{0, 6}", SEJFACTA163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX33 MOTIF.DE.NON-FACTURA.A.L.AM.NON-RENSEIGNE" + "{0, 6}", NONFACTA163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX32 SEJOUR.FACT.DONT.SEANCES.RADIOTH.FUTEE.OU.ANORMALE.NON-RENSEIGNE" + "{0, 6}", Fact18Eur163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX60 NOMBRE.DE.VENUES.A.LA.FACT.ABS.OU.INF.a.1" + "{0, 6}", NBVENFAC163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX37 MONTANT.DU.TICKET.MODERATEUR.ABSENT.OU.ZERO" + "{0, 6}", MntTm163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX41 MONTANT.DU.FJH.ABSENT.OU.ZERO" + "{0, 6}", MntFj163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX42 MONTANT.REMBOURS.AM.ABSENT.OU.ZERO" + "{0, 6}", MntRembAm163);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX4Q MONTANT.MAJOR.PS.EN.UF.DANS.MONTANT.REMBOURSE.ABSENT OU.ZERO" + "{0, 6}", MntMajorPs163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX4R MONTANT.TOTAL.MIS EN BERNE.ABSENT OU.ZERO" + "{0, 6}", MntBr163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX44 TAUX.DE.REMBOURSEMENT.ABSENT." + "{0, 6}", TauxRemb163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXQ6 BENEFICIAIRE.TYPE.DE.CMU.NON.RENSEIGNE" + "{0, 6}", BenefCMU163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXBX N°.ORDRE.ADMINISTRATIF.DE.LA.MERE.NON-RENSEIGNE" + "{0, 6}", NoAdmMere163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXBZ N°.ETABLISSEMENT.OU.MERE.ACCOUCHE.A.L'INITIATIVE.NON.RENSEIGNE" + "{0, 6}", HospNNMere163Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXIB N°.ETABLISSEMENT.OU.HOSPITALISATION.A.DOMICILE.NON.RENSEIGNE" + "{0, 6}", HospPO163Error);
                e.WriteLine();
            }
            catch { throw; }
        }
		/// <summary>
		/// Writes the 186 section. After the prefix, each label repeats its code with a leading
		/// underscore. It adds the hospital-date and total-amount blocks that have no 163
		/// equivalent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteReport2012(StreamWriter e)
        {
            try
            {
                e.WriteLine("68F69999XXXXXXX68 ENREGISTREMENTS DE 186 CARACTERES");
                e.WriteLine("68F69999XXXXXXX68 CONTROLES DES ENREGISTREMENTS DE 186 CARACTERES");
                e.WriteLine("68F69999XXXXXXX68 ***************************************");
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX60 _60 CTLNIR:ENREGISTREMENTS.CONTROLES" + "{0, 6}", Nir186Error60 + Nir186Error61 + Nir186);
                e.WriteLine("68F69999XXXXXXX60 _60 DETAIL");
                e.WriteLine("68F69999XXXXXXX60 _60 CTLNIR:CLE.NIR.ABSENTE." + "{0, 6}", Nir186Error60);
                e.WriteLine("68F69999XXXXXXX61 _61 CTLNIR:CLE.NIR.A.ZERO." + "{0, 6}", Nir186Error61);
                e.WriteLine("68F69999XXXXXXXS1 _S1 CTLNIR:CLE.NIR.A.UN." + "{0, 6}", Nir186);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX70 _70 CTLNAI:DATE.DE.NAISSANCE." + "{0, 6}", DatNaiss186 + DatNaiss186Error);
                e.WriteLine("68F69999XXXXXXX70 _70 DETAIL");
                e.WriteLine("68F69999XXXXXXX70 _70 CTLNAI:DATE.DE.NAISSANCE.ABSENTE." + "{0, 6}", DatNaiss186);
                e.WriteLine("68F69999XXXXXXX78 _78 CTLNAI:DATE.DE.NAISSANCE.A.ZERO." + "{0, 6}", DatNaiss186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX79 _79 CTLSEX.SEXE." + "{0, 6}", Sexe186 + Sexe186Error);
                e.WriteLine("68F69999XXXXXXX79 _79 DETAIL");
                e.WriteLine("68F69999XXXXXXX72 _72 CTLSEX.SEXE.ABSENT." + "{0, 6}", Sexe186);
                e.WriteLine("68F69999XXXXXXX79 _79 CTLSEX.SEXE.A.ZERO." + "{0, 6}", Sexe186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX35 _35 CTLEAD.IDENTIFIANT.ADMINISTRATIF.ABSENT" + "{0, 6}", IdAdminSej186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX84 _84 CTLGRP.CODE.DE.GROUPAGE.NON-CORRECT" + "{0, 6}", CodeGR186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX87 _87 EXONERATION.DU.TICKET.MODERATEUR.NON-RENSEIGNE" + "{0, 6}", TM186);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX98 _98 PRESTA.PART.FORFAIT.JOURNALI.HOSPITAL.NON-RENSEIGNEE" + "{0, 6}", PECFJ186);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXT8 _T8 NATURE.ASSURANCE.MALADIE.NON-RENSEIGNE" + "{0, 6}", NatAssur186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX43 _43 TYPE.DE.CONTRAT.HORS.PARTIE.OBLIGATOIRE.NON-RENSEIGNE" + "{0, 6}", TypeContratOc186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX31 _31 SEJOUR.FACTURE.A.L.AM.NON-RENSEIGNE" + "{0, 6}", SejFactAm186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX33 _33 MOTIF.DE.NON-FACTURA.A.L.AM.NON-RENSEIGNE" + "{0, 6}", MotNonFactAm186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX32 _32 SEJOUR.FACT.DONT.SEANCES.RADIOTH.FUTEE.OU.ANORMALE.NON-RENSEIGNE" + "{0, 6}", Fact186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX60 _60 NOMBRE.DE.VENUES.A.LA.FACT.ABS.OU.INF.a.1" + "{0, 6}", Nb186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX37 _37 MONTANT.DU.TICKET.MODERATEUR.ABSENT.OU.ZERO" + "{0, 6}", MntTm186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX41 _41 MONTANT.DU.FJH.ABSENT.OU.ZERO" + "{0, 6}", MntFj186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX42 _42 MONTANT.REMBOURS.AM.ABSENT.OU.ZERO" + "{0, 6}", MntRembAm186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX4Q _4Q MONTANT.MAJOR.PS.EN.UF.DANS.MONTANT.REMBOURSE.ABSENT OU.ZERO" + "{0, 6}", MntMajorPs186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX4R _4R MONTANT.TOTAL.MIS EN BERNE.ABSENT OU.ZERO" + "{0, 6}", MntBr186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX44 _44 TAUX.DE.REMBOURSEMENT.ABSENT." + "{0, 6}", TauxRemb186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXQ6 _Q6 BENEFICIAIRE.TYPE.DE.CMU.NON.RENSEIGNE" + "{0, 6}", BenefCMU186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXBX _BX N°.ORDRE.ADMINISTRATIF.DE.LA.MERE.NON-RENSEIGNE" + "{0, 6}", NoadmMere186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXBZ _BZ N°.ETABLISSEMENT.OU.MERE.ACCOUCHE.A.L'INITIATIVE.NON.RENSEIGNE" + "{0, 6}", HospNNMere186Error);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXXIB _IB N°.ETABLISSEMENT.OU.HOSPITALISATION.A.DOMICILE.NON.RENSEIGNE" + "{0, 6}", HospPO186Error);
                e.WriteLine();
                // Adds the three hospital-date outcomes. For example, 2 blank, 0 "0" and 1 "1"
                // flags print 3.
                e.WriteLine("68F69999XXXXXXXDA _DA CTLDATEHOSPIT:DATE.HOSPITALISATION." + "{0, 6}", DateHospit186Error + DateHospit186 + DateHospit186Error2);
                e.WriteLine("68F69999XXXXXXXDA _DA DETAIL");
                e.WriteLine("68F69999XXXXXXXDA _DA CTLDATEHOSPIT:DATE.HOSPITALISATION.ABSENTE." + "{0, 6}", DateHospit186Error);
                e.WriteLine("68F69999XXXXXXXDB _DB CTLDATEHOSPIT:DATE.HOSPITALISATION.A.ZERO." + "{0, 6}", DateHospit186);
                e.WriteLine("68F69999XXXXXXXDD _DD CTLDATEHOSPIT:DATE.HOSPITALISATION.INFERIEURE.A.LA.DATE.DU.SEJOUR." + "{0, 6}", DateHospit186Error2);
                e.WriteLine();
                e.WriteLine("68F69999XXXXXXX87 _87 MONTANT.TOTAL.REMBOURSE.AMC.EN.EURO.ABSENT." + "{0, 6}", MntTotRembAmc186Error);
                e.WriteLine();
            }
            catch { throw; }
        }
        /// <summary>
        /// Creates the summary file at OutputFileName, replacing any earlier one, and writes the
        /// header, line counts and the per-length sections. It runs after ReadInput has filled the
        /// counters. The finally block closes the file even if writing throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteSummary()
		{
			StreamWriter e = null;
			try
			{
				e = new StreamWriter(OutputFileName , false , Encoding.Default);
				e.WriteLine(@"68F69999XXXXXXX Controle fichier des erreurs NIR ");
				e.WriteLine(HeaderInformation);
				// Count is right-aligned in nine columns, so 1250 lines appear as five spaces
				// followed by 1250.
				e.WriteLine(@"68F69999XXXXXXX68 ****** LIGNES TRAITEES :" + "{0, 9}" , NbTotInput);
				e.WriteLine(@"68F69999XXXXXXX68 ENREGISTREMENTS DE 186CARACTERES      :" + "{0, 9}" , Enreg186);
				e.WriteLine(@"68F69999XXXXXXX68 ENREGISTREMENTS DE 163CARACTERES	  :" + "{0, 9}" , Enreg163);
				// The prefix string is 18 characters long. Padding it to 54 adds 36 asterisks,
				// which form a separator line.
				e.WriteLine(@"68F69999XXXXXXX68 ".PadRight(54 , '*'));
				// With no input lines, the summary stops after the separator, and the detail
				// sections are not written.
				if(NbTotInput>0)
				{
					e.WriteLine(@"68F69999XXXXXXX68 ENREGISTREMENTS EN ERREUR    :" + "{0, 9}" , CtlEnregMagic);
					e.WriteLine();
					// The 186 section is written before the 163 one, and each appears only if at
					// least one record of that length was read.
					if(Enreg186>0)
					{
						WriteReport2012(e);
					}
					if(Enreg163>0)
					{
						WriteReport2011(e);
					}
				}
				
				
			}
			catch {throw;}
			finally
			{
				if(e != null) 
				{
					e.Close();
					e.Dispose();
				}
			}
		}

        /// <summary>
        /// Calls each named method on this instance with the record and the detail writer as its
        /// two arguments, in list order. Every check shares the same (string, StreamWriter)
        /// signature, so any new check must use it too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunChecks(string Enreg, StreamWriter sw, string[] controles)
		{
			try
			{
			foreach (string MethodR in controles)
			{
                // InvokeMember with only InvokeMethod searches public instance and static members
                // by name, so a check made private is not found. An exception thrown inside a
                // check reaches the caller wrapped in a TargetInvocationException.
                GetType().InvokeMember(MethodR, BindingFlags.InvokeMethod, null, this, new object[2] { Enreg, sw });
				
			}
			}
			catch {throw;}
		}

		/// <summary>
		/// Reads the input one line at a time and updates the line counters. Each unprefixed line
		/// of length 163 or 186 goes through the matching check list, which writes to the detail
		/// writer passed in by Run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadInput(StreamWriter e)
		{
			StreamReader o = null;
			string[] mList = null;
			try
			{
				o = new StreamReader(FileName, Encoding.Default);
				string bi = string.Empty;
				// ReadLine returns null at end of file. An empty line is still counted in
				// NbTotInput, and then no checks run for it because its length matches neither
				// case.
				while((bi=o.ReadLine()) != null)
				{
					NbTotInput ++;
					// A prefixed line counts as an error record and skips the length dispatch,
					// even if it is 163 or 186 characters long.
					if(bi.StartsWith(@"68F69999XXXXXXX"))
					{
						CtlEnregMagic ++;
						continue;
					}
					// Only the two exact lengths choose a list. A 162- or 187-character line, for
					// example, leaves mList null and adds only to NbTotInput.
					switch(bi.Length)
					{
						case 163:
							Enreg163 ++;
							mList = Enrg163;
							break;
						case 186:
							Enreg186 ++;
							mList = Enrg186;
							break;
					}
					if(mList != null)
					{
						RunChecks(bi,e,mList);
					}
					// mList is declared outside the loop. Clearing it stops a line of an unmatched
					// length from reusing the previous line's check list.
					mList = null;
				}
			}
			catch {throw;}
			finally
			{
				if(o != null)
				{
					o.Close();
					o.Dispose();
				}
			}
		}
        /// <summary>
        /// Runs one full pass: it resets the counters, opens the detail file, writes one fixed
        /// first line, reads and checks the input, closes the detail file, and then writes the
        /// summary. This order keeps the counters complete before WriteSummary reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Run()
		{
			StreamWriter e = null;
			try
			{
                ResetCounters();
                // Builds a fixed path under the user's application-data folder. The two literals
                // join with no separator between them, so the result is one file name in that
                // folder rather than a subfolder.
                string s = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\68FMFR" + "68F69999XXXXXXX.20042011_.new";
                // Append is false, so each run overwrites the previous detail file.
                e = new StreamWriter(s, false, Encoding.Default);
				e.WriteLine(@"68F69999XXXXXXX_0001SEJJEAN TESTXX         00013MCO7201002820600000000000000000000006521320000000005300002500000004000000000000000000000000000000000530       ");
				ReadInput(e);
				// Closing here flushes the detail file before the summary is written. The finally
				// block closes it again, which StreamWriter allows.
				e.Close();
				WriteSummary();
			}
			catch{throw;}
			finally
			{
				if(e != null)
				{
					e.Close();
					e.Dispose();
				}
			}
		}
        /// <summary>
        /// Public entry point. It checks that the input file exists, then runs the whole pass. Any
        /// exception from reading, the checks or writing reaches the caller as it was thrown,
        /// except that exceptions from inside a check arrive wrapped by the reflection call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Process()
        {
            try
            {
                // Checking before Run means a missing input fails before any output file is
                // created or overwritten.
                if (!File.Exists(FileName))
                {
                    throw new FileNotFoundException("Impossible d'ouvrir " + "68F69999XXXXXXX.20042011_" + " pour traitement", FileName);
                }
                Run();
            }
            catch { throw; }
        }
	}

}
