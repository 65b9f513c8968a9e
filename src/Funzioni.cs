using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessLogicLayer;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Funzioni di controllo comuni: database, cartella dei pacchetti, codice utente, codice
    /// fiscale.
    /// </summary>
    public static class Funzioni
    {
        // Valori dei caratteri in posizione dispari (1a, 3a, ...) per il carattere di controllo,
        // cifre 0-9 e lettere A-Z nello stesso ordine.
        private static readonly int[] VALORI_DISPARI = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };

        /// <summary>
        /// True se il database si apre; un file che non c'è non si apre (non viene creato).
        /// </summary>
        public static bool CheckConnessioneDb(string pathDb)
        {
            if (String.IsNullOrEmpty(pathDb) || pathDb.Trim().Length == 0)
                return false;
            try
            {
                using (SqlCeConnection connessione = new SqlCeConnection("Data Source = " + pathDb))
                {
                    connessione.Open();
                    connessione.Close();
                }
                return true;
            }
            catch (SqlCeException)
            {
                return false;
            }
        }

        /// <summary>
        /// True se la cartella dei pacchetti esiste.
        /// </summary>
        public static bool CheckDirectoryPacchetti(string path)
        {
            return !String.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>
        /// Codice dell'utente (fornitore): per il CAF una partita IVA con codice periferico di 3
        /// cifre, per gli altri un codice fiscale o una partita IVA.
        /// </summary>
        public static bool ControllaUtente(string codiceFornitore, bool caf, string codiceUfficio)
        {
            string codice = codiceFornitore == null ? "" : codiceFornitore.Trim().ToUpper();
            if (caf)
            {
                string ufficio = codiceUfficio == null ? "" : codiceUfficio.Trim();
                return CheckPartitaIva(codice) && Regex.IsMatch(ufficio, "^[0-9]{3}$");
            }
            return CheckPartitaIva(codice) || CheckCodiceFiscale(codice);
        }

        /// <summary>
        /// Codice fiscale di persona fisica: 16 caratteri nella forma cognome, nome, anno, mese,
        /// giorno, comune (cifre anche sostituite dalle lettere dell'omocodia) e carattere di
        /// controllo corretto.
        /// </summary>
        public static bool CheckCodiceFiscale(string codiceFiscale)
        {
            if (codiceFiscale == null)
                return false;
            string cf = codiceFiscale.Trim().ToUpper();
            if (!Regex.IsMatch(cf, "^[A-Z]{6}[0-9LMNPQRSTUV]{2}[ABCDEHLMPRST][0-9LMNPQRSTUV]{2}[A-Z][0-9LMNPQRSTUV]{3}[A-Z]$"))
                return false;

            int somma = 0;
            for (int i = 0; i < 15; i++)
            {
                char c = cf[i];
                int indice = Char.IsDigit(c) ? c - '0' : c - 'A';
                somma += (i % 2 == 0) ? VALORI_DISPARI[indice] : indice;
            }
            return cf[15] == (char)('A' + somma % 26);
        }

        /// <summary>
        /// True se cognome e nome danno le prime sei lettere del codice fiscale; altrimenti esito
        /// dice quale dei due non è congruente.
        /// </summary>
        public static bool CheckCongruitaCodiceFiscale(string codiceFiscale, string cognome, string nome, ref string esito)
        {
            string cf = codiceFiscale == null ? "" : codiceFiscale.Trim().ToUpper();
            if (cf.Length < 6)
            {
                esito = "Codice fiscale (" + codiceFiscale + ") non valido.";
                return false;
            }

            esito = string.Empty;
            if (CodiceCognome(cognome) != cf.Substring(0, 3))
                esito = "Il cognome (" + cognome + ") non è congruente con il codice fiscale.";
            if (CodiceNome(nome) != cf.Substring(3, 3))
                esito = (esito.Length > 0 ? esito + " " : "") + "Il nome (" + nome + ") non è congruente con il codice fiscale.";
            return esito.Length == 0;
        }

        /// <summary>
        /// True se il valore è fatto solo di cifre (telefono, cellulare).
        /// </summary>
        public static bool ControllaNumerico(string valore)
        {
            return !String.IsNullOrEmpty(valore) && Regex.IsMatch(valore, "^[0-9]+$");
        }

        /// <summary>
        /// Data di nascita (giorno/mese, l'anno nella combo) e sesso dal codice fiscale, con la
        /// regola di FunzioniUC.SetDataNascitaSessoDaCodiceFiscale; tipoSoggetto (T, C, F) dice
        /// di chi è il codice, la regola è la stessa.
        /// </summary>
        public static void GetDataNascitaSessoDaCodiceFiscale(string codiceFiscale, Label data, ComboBox anno, Label sesso, string tipoSoggetto)
        {
            FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(codiceFiscale, data, anno, sesso);
        }

        /// <summary>
        /// Come la forma con i controlli: data nel formato gg/mm/aaaa con l'anno proposto per
        /// primo (19xx) e sesso M o F.
        /// </summary>
        public static void GetDataNascitaSessoDaCodiceFiscale(string codiceFiscale, ref string data, ref string sesso)
        {
            Label lblData = new Label();
            ComboBox cmbAnno = new ComboBox();
            Label lblSesso = new Label();
            FunzioniUC.SetDataNascitaSessoDaCodiceFiscale(codiceFiscale, lblData, cmbAnno, lblSesso);
            data = lblData.Text + (cmbAnno.SelectedItem == null ? "" : cmbAnno.SelectedItem.ToString());
            sesso = lblSesso.Text;
        }

        /// <summary>
        /// Disabilita tutti i controlli contenuti, lasciando attivi i contenitori (schede,
        /// gruppi) perché si possano ancora sfogliare.
        /// </summary>
        public static void DisabilitaControlli(Control contenitore)
        {
            foreach (Control controllo in contenitore.Controls)
            {
                if (controllo.HasChildren)
                    DisabilitaControlli(controllo);
                else
                    controllo.Enabled = false;
            }
        }

        /// <summary>
        /// Partita IVA: 11 cifre con cifra di controllo corretta.
        /// </summary>
        private static bool CheckPartitaIva(string partitaIva)
        {
            if (!Regex.IsMatch(partitaIva, "^[0-9]{11}$"))
                return false;
            int somma = 0;
            for (int i = 0; i < 10; i++)
            {
                int cifra = partitaIva[i] - '0';
                if (i % 2 == 1)
                {
                    cifra *= 2;
                    if (cifra > 9)
                        cifra -= 9;
                }
                somma += cifra;
            }
            return (10 - somma % 10) % 10 == partitaIva[10] - '0';
        }

        /// <summary>
        /// Consonanti poi vocali, completate con X: le prime tre.
        /// </summary>
        private static string CodiceCognome(string cognome)
        {
            string consonanti, vocali;
            SeparaLettere(cognome, out consonanti, out vocali);
            return (consonanti + vocali + "XXX").Substring(0, 3);
        }

        /// <summary>
        /// Con più di tre consonanti la prima, la terza e la quarta; altrimenti come il cognome.
        /// </summary>
        private static string CodiceNome(string nome)
        {
            string consonanti, vocali;
            SeparaLettere(nome, out consonanti, out vocali);
            if (consonanti.Length > 3)
                return "" + consonanti[0] + consonanti[2] + consonanti[3];
            return (consonanti + vocali + "XXX").Substring(0, 3);
        }

        /// <summary>
        /// Le lettere A-Z del testo (le accentate come la lettera base), divise in consonanti e
        /// vocali nell'ordine in cui compaiono.
        /// </summary>
        private static void SeparaLettere(string testo, out string consonanti, out string vocali)
        {
            StringBuilder sbConsonanti = new StringBuilder();
            StringBuilder sbVocali = new StringBuilder();
            string normalizzato = (testo ?? "").ToUpper().Normalize(NormalizationForm.FormD);
            foreach (char c in normalizzato)
            {
                if (c < 'A' || c > 'Z')
                    continue;
                if ("AEIOU".IndexOf(c) >= 0)
                    sbVocali.Append(c);
                else
                    sbConsonanti.Append(c);
            }
            consonanti = sbConsonanti.ToString();
            vocali = sbVocali.ToString();
        }
    }
}
