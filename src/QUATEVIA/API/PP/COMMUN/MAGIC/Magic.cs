/*
 * Anonymisation des enregistrements VID-HOSP en enregistrements ANO-HOSP, lus par
 * magic.ReportingMagic. La longueur de l'enregistrement donne son format : 147 caractères (2011)
 * donnent 163 caractères, 168 (2012) en donnent 186. L'enregistrement ANO-HOSP reprend l'entête,
 * un code de contrôle par zone d'identité, le numéro anonyme (SHA-256 du NIR, de la date de
 * naissance et du sexe), le numéro de séjour, un code de contrôle par zone de facturation, puis
 * les zones de facturation recopiées. Toute autre longueur donne l'enregistrement en erreur.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC
{
    public class Magic
    {
        /// <summary>
        /// Préfixe des enregistrements en erreur, compté par ReportingMagic.
        /// </summary>
        private const string EnrgErreur = "68F69999XXXXXXX";
        private const int LongNumAnonyme = 17;
        /// <summary>
        /// Largeurs des zones de facturation, dans l'ordre des contrôles de ReportingMagic : CodeGR,
        /// exonération TM, forfait journalier, NatAssur, TypeContratOc, SejFactAm, MotNonFactAm,
        /// Fact18Eur, NbVenFact, montants TM, FJ, RembAm, MajorPs, brut, TauxRemb, BenefCMU,
        /// NoAdmMere, HospNNMere, HospPO, puis pour 2012 DateHospit et MntTotRembAmc.
        /// </summary>
        private static readonly int[] LargeurFact = { 2, 1, 1, 2, 2, 1, 1, 1, 3, 10, 10, 10, 10, 10, 5, 1, 15, 1, 1, 8, 10 };
        /// <summary>
        /// De NbVenFact au montant brut, une zone faite de zéros est absente.
        /// </summary>
        private const int PremZoneZero = 8;
        private const int DernZoneZero = 13;
        private const int ZoneDateHospit = 19;

        private SHA256 hash;

        public string VidHospFile { get; set; }
        public string AnoHospFile { get; set; }
        public string VidHosp { get; set; }
        public string AnoHosp { get; set; }

        public Magic()
        {
            VidHospFile = AnoHospFile = VidHosp = AnoHosp = string.Empty;
        }

        /// <summary>
        /// Prépare l'algorithme de hachage
        /// </summary>
        public void Init()
        {
            hash = SHA256.Create();
        }

        /// <summary>
        /// Libère l'algorithme de hachage
        /// </summary>
        public void Cleanup()
        {
            if (hash != null)
            {
                hash.Dispose();
                hash = null;
            }
        }

        /// <summary>
        /// Anonymise l'enregistrement VidHosp dans AnoHosp
        /// </summary>
        public void Process()
        {
            string e = VidHosp;
            int entete;
            int nbZones;
            switch (e.Length)
            {
                case 147:
                    entete = 16;
                    nbZones = 19;
                    break;
                case 168:
                    entete = 19;
                    nbZones = 21;
                    break;
                default:
                    AnoHosp = EnrgErreur + e;
                    return;
            }
            string nir = e.Substring(entete, 13);
            string cle = e.Substring(entete + 13, 2);
            string datNaiss = e.Substring(entete + 15, 8);
            string sexe = e.Substring(entete + 23, 1);
            string sejour = e.Substring(entete + 24, 20);
            DateTime? naiss = LireDate(datNaiss);

            StringBuilder ano = new StringBuilder(e.Substring(0, entete));
            ano.Append(CodeNir(nir, cle));
            ano.Append(Vide(datNaiss) ? ' ' : (naiss != null ? '1' : '0'));
            ano.Append(Vide(sexe) ? ' ' : (sexe == "1" || sexe == "2" ? '1' : '0'));
            ano.Append(Vide(sejour) ? ' ' : '1');
            ano.Append(NumeroAnonyme(nir + datNaiss + sexe));
            ano.Append(sejour);
            int pos = entete + 44;
            for (int i = 0; i < nbZones; i++)
            {
                ano.Append(CodeZone(i, e.Substring(pos, LargeurFact[i]), naiss));
                pos += LargeurFact[i];
            }
            ano.Append(e.Substring(entete + 44));
            AnoHosp = ano.ToString();
        }

        /// <summary>
        /// Anonymise chaque ligne du fichier VidHospFile dans le fichier AnoHospFile
        /// </summary>
        public void ProcessFile()
        {
            using (StreamReader fIN = new StreamReader(VidHospFile, Encoding.Default))
            using (StreamWriter fOUT = new StreamWriter(AnoHospFile, false, Encoding.Default))
            {
                string ligne;
                while ((ligne = fIN.ReadLine()) != null)
                {
                    VidHosp = ligne;
                    Process();
                    fOUT.WriteLine(AnoHosp);
                }
            }
        }

        private static bool Vide(string zone)
        {
            return zone.Trim().Length == 0;
        }

        private static DateTime? LireDate(string zone)
        {
            DateTime d;
            if (DateTime.TryParseExact(zone, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return null;
        }

        /// <summary>
        /// ' ' NIR absent, '1' clé juste (97 moins le NIR modulo 97), '0' sinon
        /// </summary>
        private static char CodeNir(string nir, string cle)
        {
            if (Vide(nir + cle))
            {
                return ' ';
            }
            long n;
            int c;
            bool chiffres = long.TryParse(nir, NumberStyles.None, CultureInfo.InvariantCulture, out n)
                            && int.TryParse(cle, NumberStyles.None, CultureInfo.InvariantCulture, out c)
                            && c == 97 - (n % 97);
            return chiffres ? '1' : '0';
        }

        /// <summary>
        /// ' ' zone absente (ou à zéro pour le nombre de venues et les montants), '1' renseignée ;
        /// la date d'hospitalisation donne '0' invalide, '1' avant la naissance, '2' sinon
        /// </summary>
        private static char CodeZone(int i, string zone, DateTime? naiss)
        {
            if (Vide(zone) || (i >= PremZoneZero && i <= DernZoneZero && Vide(zone.Replace('0', ' '))))
            {
                return ' ';
            }
            if (i == ZoneDateHospit)
            {
                DateTime? hospit = LireDate(zone);
                if (hospit == null)
                {
                    return '0';
                }
                return (naiss != null && hospit < naiss) ? '1' : '2';
            }
            return '1';
        }

        private string NumeroAnonyme(string identite)
        {
            byte[] h = hash.ComputeHash(Encoding.ASCII.GetBytes(identite));
            return BitConverter.ToString(h).Replace("-", "").Substring(0, LongNumAnonyme);
        }
    }
}
