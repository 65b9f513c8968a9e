using System;
using System.Windows.Forms;

namespace DichiarazioniReddituali
{
    public static class Funzioni
    {
        public static bool CheckConnessioneDb(string pathDb) { throw new NotImplementedException(); }
        public static bool CheckDirectoryPacchetti(string path) { throw new NotImplementedException(); }
        public static bool ControllaUtente(string codiceFornitore, bool caf, string codiceUfficio) { throw new NotImplementedException(); }
        public static bool CheckCodiceFiscale(string codiceFiscale) { throw new NotImplementedException(); }
        public static bool CheckCongruitaCodiceFiscale(string codiceFiscale, string cognome, string nome, ref string esito) { throw new NotImplementedException(); }
        public static bool ControllaNumerico(string valore) { throw new NotImplementedException(); }
        public static void GetDataNascitaSessoDaCodiceFiscale(string codiceFiscale, Label data, ComboBox anno, Label sesso, string tipoSoggetto) { throw new NotImplementedException(); }
        public static void GetDataNascitaSessoDaCodiceFiscale(string codiceFiscale, ref string data, ref string sesso) { throw new NotImplementedException(); }
        public static void DisabilitaControlli(Control contenitore) { throw new NotImplementedException(); }
    }
}
