/*
 * Table-driven checks of the validation rules without the wizard: fiscal codes, supplier codes,
 * date parsing, package header results, supplier anomalies and formal declaration anomalies. The
 * supplier and declaration cases start from valid data and spoil one field, so the expected result
 * is either empty or a single code. The class belongs to no collection; its constructor loads the
 * esiti again for every case, since xUnit builds a new instance each time.
 */
using System.Collections.Generic;
using System.Linq;
using DichiarazioniReddituali.BusinessEntityLayer;
using Xunit;

namespace DichiarazioniReddituali.Tests
{
    public class ControlliTests
    {
        private const string CF_TITOLARE = "RSSMRA80A01H501U"; // ROSSI MARIO, maschio
        private const string CF_CONIUGE = "BNCLRA70C45L219K";  // BIANCHI LAURA, femmina

        public ControlliTests()
        {
            // Gli esiti sono riportati con il testo della tabella.
            DatabaseDiProva.CaricaEsiti();
        }

        /// <summary>
        /// The valid code is CF_TITOLARE; the other cases change its control letter to X or cut it
        /// to 14 characters.
        /// </summary>
        [Theory]
        [InlineData(CF_TITOLARE, true)]
        [InlineData("RSSMRA80A01H501X", false)]   // carattere di controllo errato
        [InlineData("RSSMRA80A01H50", false)]     // troppo corto
        public void CheckCodiceFiscale_VerificaFormaECarattereDiControllo(string cf, bool atteso)
        {
            Assert.Equal(atteso, Funzioni.CheckCodiceFiscale(cf));
        }

        /// <summary>
        /// 12345678903 passes the standard partita IVA check: digits 1234567890 give an odd-place
        /// sum of 25 and a doubled even-place sum of 22, total 47, so the check digit is 3, and one
        /// ending in 4 fails.
        /// </summary>
        [Theory]
        [InlineData("12345678903", true, "001", true)]   // CAF: partita IVA e codice periferico
        [InlineData("12345678904", true, "001", false)]  // cifra di controllo errata
        [InlineData("12345678903", true, "1", false)]    // codice periferico non di 3 cifre
        [InlineData(CF_TITOLARE, true, "001", false)]    // il CAF non ha codice fiscale di persona
        [InlineData(CF_TITOLARE, false, "", true)]       // professionista con codice fiscale
        public void ControllaUtente_CafEProfessionista(string codice, bool caf, string ufficio, bool atteso)
        {
            Assert.Equal(atteso, Funzioni.ControllaUtente(codice, caf, ufficio));
        }

        /// <summary>
        /// Slashes, a dotted time or a T separator all reduce to yyyyMMdd; an impossible date or
        /// null yields 00010101, DateTime.MinValue in that form.
        /// </summary>
        [Theory]
        [InlineData("20140630", "20140630")]
        [InlineData("30/06/2014", "20140630")]
        [InlineData("30/06/2014 10.15.00", "20140630")]
        [InlineData("20140630T10:15:00", "20140630")]
        [InlineData("31/02/2014", "00010101")]
        [InlineData(null, "00010101")]
        public void ImpostaData_FormatiAccettatiEDataErrata(string data, string attesa)
        {
            Assert.Equal(attesa, EseguiControlli.ImpostaData(data, 3));
        }

        /// <summary>
        /// The cases fix the results as 0 when accepted, 1 for an empty version, 2 for malformed
        /// values and 3 for a well-formed year of another campaign.
        /// </summary>
        [Theory]
        [InlineData("versione", "4", 0)]
        [InlineData("versione", "", 1)]
        [InlineData("versione", "X", 2)]
        [InlineData("annoCampagna", "13", 2)]
        [InlineData("annoCampagna", "2013", 3)]   // campagna diversa da quella del pacchetto (2014)
        [InlineData("tipoCampagna", "3", 2)]
        [InlineData("presaVisione", "0", 2)]
        public void ControllaPacchetto_NEW_EsitiDellIntestazione(string campo, string valore, int atteso)
        {
            // Starts at -1, so a field name that the switch misses fails the assertion.
            int esito = -1;
            switch (campo)
            {
                case "versione": esito = EseguiControlli.ControllaPacchetto_NEW.ControllaVersione(valore, "1", "2014"); break;
                case "annoCampagna": esito = EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoCampagna(valore, "1", "2014"); break;
                case "tipoCampagna": esito = EseguiControlli.ControllaPacchetto_NEW.ControllaTipoCampagna(valore); break;
                case "presaVisione": esito = EseguiControlli.ControllaPacchetto_NEW.ControllaFlagPresaVisione("4", valore); break;
            }
            Assert.Equal(atteso, esito);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("CODICEFORNITORE", "T001")]
        [InlineData("CODICEUFFICIOFORNITORE", "T003")]
        [InlineData("MAIL", "T006")]
        [InlineData("DOMICILIAZIONE", "T008")]
        public void ControllaFornitore_RiportaIlCodiceT(string campoErrato, string codiceAtteso)
        {
            // A supplier that passes every check; each case spoils one field.
            ANAGRAFICAFORNITORE fornitore = new ANAGRAFICAFORNITORE
            {
                CODICEFORNITORE = "12345678903", TIPOFORNITORE = "CAF", CODICEUFFICIOFORNITORE = "001",
                COGNOME = "ROSSI", NOME = "MARIO", MAIL = "mario.rossi@example.it", INDIRIZZO = "VIA ROMA 1",
                CAP = "00100", COMUNE = "ROMA", PROVINCIA = "RM", DOMICILIAZIONE = 1, TELEFONO = "0612345678"
            };
            switch (campoErrato)
            {
                case "CODICEFORNITORE": fornitore.CODICEFORNITORE = "12345678904"; break;
                case "CODICEUFFICIOFORNITORE": fornitore.CODICEUFFICIOFORNITORE = "7"; break;
                case "MAIL": fornitore.MAIL = ""; break;   // né email né PEC
                case "DOMICILIAZIONE": fornitore.DOMICILIAZIONE = 0; break;
            }
            List<Entry> errori = new List<Entry>();
            bool corretto = true;

            EseguiControlli.ControllaFornitore.Controlla(fornitore, errori, ref corretto);

            // Codes are joined with commas, so an extra anomaly would show as, for example,
            // T001,T006 and fail the match.
            Assert.Equal(codiceAtteso, string.Join(",", errori.Select(e => e.Valore)));
            // The ref flag must stay true exactly when no code was added.
            Assert.Equal(codiceAtteso == "", corretto);
        }

        [Theory]
        [InlineData("", "XML", "")]
        [InlineData("matricola", "XML", "D001")]
        [InlineData("dataPresentazione", "XML", "D004")]
        [InlineData("nome", "XML", "S010")]
        [InlineData("redditoObbligatorio", "XML", "R004")]
        [InlineData("coniugeStessoSesso", "XML", "S029")]
        [InlineData("dataVariazioneMinValue", "XML", "D038")]
        [InlineData("dataVariazioneMinValue", "TXT", "")]   // nei TXT è la data non indicata
        public void ControlloFormale_RiportaIlCodiceDellAnomalia(string anomalia, string formato, string codiceAtteso)
        {
            // A valid baseline: a titolare with an obligatory A1 income for all of 2013, and a
            // coniuge excluded from the declaration.
            DichiarazioneReddituale dich = new DichiarazioneReddituale
            {
                TIPOCAMPAGNA = "1", ANNOCAMPAGNA = "2014", TIPODICHIARAZIONE = "1",
                DATAPRESENTAZIONE = "20140630", DATAACQUISIZIONE = "01/07/2014"
            };
            Soggetto titolare = Soggetto("T", CF_TITOLARE, "ROSSI", "MARIO");
            TIPOREDDITO a1 = new TIPOREDDITO { IDRIGO = "A1", OBBLIGATORIO = "1" };
            a1.IMPORTIRED[0] = new IMPORTIPERIODO { ANNOREDDITO = "2013", MESEINIZIO = "01", MESEFINE = "12", IMPORTO = 1000 };
            titolare.ElencoRedditi = new[] { a1 };
            dich.Nucleo.COMPONENTIFAMIGLIA.Add(titolare);
            Soggetto coniuge = Soggetto("C", CF_CONIUGE, "BIANCHI", "LAURA");
            coniuge.ESCLUSODICHIARAZIONE = true;
            dich.Nucleo.COMPONENTIFAMIGLIA.Add(coniuge);

            switch (anomalia)
            {
                // Five characters, too short for a matricola.
                case "matricola": dich.MATRICOLA = new Matricola("CORTA"); break;
                case "dataPresentazione": dich.DATAPRESENTAZIONE = "31/02/2014"; break;
                // LUIGI no longer fits CF_TITOLARE, built for MARIO.
                case "nome": titolare.NOME = "LUIGI"; break;
                // Removing the only period leaves the obligatory A1 row with no amount.
                case "redditoObbligatorio": a1.IMPORTIRED[0] = null; break;
                // The TXT case expects no code for this same date, so the outcome depends on the
                // format argument.
                case "dataVariazioneMinValue": dich.DATAVARSTATOCIVILE = "01/01/0001"; break;
                // The new code has day 01, a male; with a male titolare, both spouses share a sex.
                case "coniugeStessoSesso": coniuge.CODICEFISCALE = coniuge.CF_RIENTRATO = "VRDGPP85M01F205T"; coniuge.COGNOME = "VERDI"; coniuge.NOME = "GIUSEPPE"; break;
            }
            List<Entry> errori = new List<Entry>();

            EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione(errori, dich, "4", false, formato);

            Assert.Equal(codiceAtteso, string.Join(",", errori.Select(e => e.Valore)));
        }

        /// <summary>
        /// Both subjects get the same birth date, and CF_RIENTRATO equal to the fiscal code.
        /// </summary>
        private static Soggetto Soggetto(string tipo, string cf, string cognome, string nome)
        {
            return new Soggetto
            {
                TIPOSOGGETTO = tipo, CODICEFISCALE = cf, CF_RIENTRATO = cf, COGNOME = cognome, NOME = nome,
                DATANASCITA = "01/01/1980", TIPOVARCF = "0"
            };
        }
    }
}
