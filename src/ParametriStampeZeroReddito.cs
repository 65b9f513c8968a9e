/*
 * Holds the personal data printed on four kinds of declaration and turns it into text fragments.
 * Each class pairs a Matricola with surname and name strings plus one extra string, which the
 * methods do not read. Zero-income and renunciation return one line; death and expatriation return
 * name and tax code separately.
 */
namespace DichiarazioniReddituali
{
    public class ParametriStampaDichiarazioneZerored
    {
        public Matricola oMatricola;
        public string sCognome = string.Empty;
        public string sNome = string.Empty;
        public string sDichiarazioneZeroRed = string.Empty;

        public string GetDati()
        {
            // oMatricola must be assigned first, or this throws; with surname A and name B it
            // gives "A B, codice fiscale " followed by the code.
            return sCognome + " " + sNome + ", codice fiscale " + oMatricola.CodiceFiscale.Valore.ToString();
        }
    }

    public class ParametriStampaDichiarazioneRinuncia
    {
        public Matricola oMatricola;
        public string sCognome = string.Empty;
        public string sNome = string.Empty;
        public string sDichiarazioneZeroRed = string.Empty;

        public string GetDati()
        {
            return sCognome + " " + sNome + ", codice fiscale " + oMatricola.CodiceFiscale.Valore.ToString();
        }
    }

   

    public class ParametriStampaDichiarazioneDecesso
    {
        public Matricola oMatricola;
        public string sCognome = string.Empty;
        public string sNome = string.Empty;
        public string sDataDecesso = string.Empty;

        public string GetParametriPensionatoCognomeNome()
        {
            // The result ends with a comma, so surname A and name B give "A B,".
            return sCognome + " " + sNome + ",";
        }
        public string GetParametriPensionatoCodiceFiscale()
        {
            return "codice fiscale " + oMatricola.CodiceFiscale.Valore.ToString();
        }



    }


    public class ParametriStampaDichiarazioneEspatrio
    {
        public Matricola oMatricola;
        public string sCognome = string.Empty;
        public string sNome = string.Empty;
        public string sDataEspatrio = string.Empty;
        public string GetParametriPensionatoCognomeNome()
        {
            return sCognome + " " + sNome + ",";
        }
        public string GetParametriPensionatoCodiceFiscale()
        {
            // Unlike the death variant, this piece starts with a space.
            return " codice fiscale " + oMatricola.CodiceFiscale.Valore.ToString();
        }
    }
}
