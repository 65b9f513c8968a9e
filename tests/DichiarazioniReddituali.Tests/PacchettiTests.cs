/*
 * Runs the package features (create, check, import and unlock) against a temporary database and a
 * temporary package folder built for each test. The constructor creates the root folder, the
 * PACCHETTI folder and the database with one supplier row, then points Program.Global_AppPath and
 * PATHFILE at them; Dispose deletes the whole root. Helpers write package XML, load it through
 * GestioneXML, save acquired declarations, read single rows, and read private controls by
 * reflection. The form handlers are invoked by name through Premi, whose result is used as the
 * list of messages shown. Tests in the "DB" collection do not run in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC_Pacchetto;
using Xunit;
using static DichiarazioniReddituali.Tests.DatabaseDiProva;

namespace DichiarazioniReddituali.Tests
{
    // Pacchetto: Crea, Controlla, Importa, Sblocca con i controlli utente di frmPacchetto, su un
    // database temporaneo e una cartella pacchetti temporanea. Da eseguire con MONO_IOMAP=all e
    // LANG=it_IT.UTF-8, come da README.
    [Collection("DB")]
    public class PacchettiTests : IDisposable
    {
        /// <summary>
        /// The registration number used in the generated package XML; the tests compare read-back
        /// declarations against it.
        /// </summary>
        private const string MATRICOLA = DatabaseDiProva.MATRICOLA_PACCHETTO;
        /// <summary>
        /// SQL passed to DatabaseDiProva.Crea, so each database starts with exactly one supplier
        /// row.
        /// </summary>
        private const string FORNITORE = "INSERT INTO ANAGRAFICAFORNITORE VALUES ('CAF','01234567897','001','BIANCHI','LUCA','CAF PROVA','caf@prova.it','ROMA','RM','VIA ROMA 1','00100',1,'0612345678','','','');\n";
        /// <summary>
        /// A GUID in the name keeps every test instance in its own root folder.
        /// </summary>
        private readonly string radice = Path.Combine(Path.GetTempPath(), "pacchetti_" + Guid.NewGuid().ToString("N"));
        private readonly string pacchetti;

        public PacchettiTests()
        {
            // The same folder is assigned to PATHFILE below, so every .r3c that the code under
            // test writes lands inside radice.
            pacchetti = Path.Combine(radice, "PACCHETTI") + "/";
            Directory.CreateDirectory(pacchetti);
            DatabaseDiProva.Crea(Path.Combine(radice, "red.sdf"), FORNITORE);
            DatabaseDiProva.CaricaImpostazioni();
            Program.Global_AppPath = radice + "/";
            Properties.Settings.Default.PATHFILE = pacchetti;
        }

        public void Dispose()
        {
            // The recursive delete removes the database, the packages and every XML written during
            // the test.
            Directory.Delete(radice, true);
        }

        /// <summary>
        /// Writes a package with the given income year and presentation date and an amount of
        /// 15000. The import tests later expect that amount on the A1 row.
        /// </summary>
        private string Pacchetto(string nome, string annoReddito = "2012", string dataPresentazione = "20130315")
        {
            string xml = DatabaseDiProva.PacchettoXml(annoReddito, dataPresentazione, "15000");
            string percorso = Path.Combine(radice, nome);
            File.WriteAllText(percorso, xml);
            return percorso;
        }

        // Clic sulla prima dichiarazione valida (la selezione vuole il controllo creato, che poi si
        // elimina): codice e testo del primo warning mostrato.
        private static string[] Avviso(UserControl uc, string lista)
        {
            uc.CreateControl();
            Campo<ListView>(uc, lista).Items[0].Selected = true;
            // Calls the private "<lista>_MouseClick" handler by name with a single left click,
            // since the list is never clicked for real.
            uc.GetType().GetMethod(lista + "_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            // Reads only the first row of lstWarning. The two texts are copied out before the
            // control is disposed.
            ListViewItem avviso = Campo<ListView>(uc, "lstWarning").Items[0];
            uc.Dispose();
            // DoEvents lets the messages queued by the disposal be handled before the next step.
            Application.DoEvents();
            return new[] { avviso.SubItems[0].Text, avviso.SubItems[1].Text };
        }

        private static GestioneXML Leggi(string xml)
        {
            GestioneXML g = new GestioneXML();
            // The campaign is read from the file itself and set on both the reader and its Pack.
            // NomeFileXML is set before ValorizzaClasseDaXML loads the declarations.
            ParametriMatricola par = g.getAnnoCampagnaTipoCampagnaFromPacket(xml);
            g.ANNOCAMPAGNA = g.Pack.ANNOCAMPAGNA = par.ANNOCAMPAGNA;
            g.TIPOCAMPAGNA = g.Pack.TIPOCAMPAGNA = par.TIPOCAMPAGNA;
            g.NomeFileXML = xml;
            g.ValorizzaClasseDaXML();
            return g;
        }

        // Una dichiarazione acquisita (stato A) salvata come la salva l'importazione.
        private void SalvaDichiarazioneAcquisita(string matricola = MATRICOLA)
        {
            string xml = Pacchetto("acquisita.xml");
            // Replacing the registration number lets a second call save a separate declaration
            // from the same template.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(MATRICOLA, matricola));
            // Single() also asserts that the template holds exactly one declaration.
            DichiarazioneReddituale d = Leggi(xml).Pack.DichiarazioniPacchetto.Single();
            d.FLAGSTATOLAVORAZIONE = "A";
            // 0 is the value expected for a successful save, both here and for each family member
            // below.
            Assert.Equal(0, d.SalvaDichiarazione("I"));
            foreach (Soggetto s in d.Nucleo.COMPONENTIFAMIGLIA)
                Assert.Equal(0, d.SalvaDichiarazioneConSoggettoERedditi(s, true));
        }

        private static DataRow Riga(string query)
        {
            // Single() makes the helper fail when the query returns no row or more than one.
            return new GestioneQuery().EseguiRicerca(query).Tables[0].Rows.Cast<DataRow>().Single();
        }

        private static T Campo<T>(object uc, string nome)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException rather than a clear failure.
            return (T)uc.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc);
        }

        private string Crea()
        {
            CreaPacchetto crea = new CreaPacchetto();
            crea.pathPacchetti = pacchetti;
            // Campaign type "2" and year "2013" are passed in that order. The result is the .r3c
            // path, or null when nothing was created.
            return crea.eseguiCreazione("2", "2013");
        }

        [Fact]
        public void Crea_PacchettoDelleDichiarazioniAcquisiteRiletto()
        {
            SalvaDichiarazioneAcquisita();

            string r3c = Crea();

            Assert.True(File.Exists(r3c));
            DataRow pacchetto = Riga("SELECT * FROM PACCHETTI");
            // One PACCHETTI row: file name, phase T, not unlocked, one declaration.
            Assert.Equal(new[] { Path.GetFileName(r3c), "T", "N", "1" },
                new[] { pacchetto["NOMEFILECOMPRESSO"], pacchetto["FASE"], pacchetto["SBLOCCATO"], pacchetto["TOTALEDICHIARAZIONI"] }.Select(v => v.ToString()));
            Assert.Equal("T", Riga("SELECT FLAGSTATOLAVORAZIONE FROM DICHIARAZIONI")[0].ToString());

            string cmp = Path.Combine(radice, "letto.cmp"), xml = Path.Combine(radice, "letto.xml");
            // Reverses creation in the opposite order: strip the markers, then decompress, then
            // parse.
            HeadAndTailMaker.RemoveHeaderTailFileStream(r3c, cmp, "<###>", "<#+#>");
            GZipCompressor.Decompress(cmp, xml);
            GestioneXML letto = Leggi(xml);
            Assert.Empty(letto.Pack.ListaErrori);
            Assert.Equal(new[] { MATRICOLA }, letto.Pack.DichiarazioniPacchetto.Select(d => d.MATRICOLA.MatricolaCompleta));
            // Version, campaign year, income year, campaign type and the PRESAVISIONE value read
            // from the rebuilt package.
            Assert.Equal(new[] { "4", "2013", "2012", "2", "1" },
                new[] { letto.Pack.VERSIONE, letto.Pack.ANNOCAMPAGNA, letto.Pack.ANNOREDDITO, letto.Pack.TIPOCAMPAGNA, letto.Pack.PRESAVISIONE });

            // Nessuna dichiarazione acquisita rimasta: Z004.
            Assert.Equal("Z004: " + Program.ErroriEsiti.ListaEsiti["Z004"], Messaggi(() => Assert.Null(Crea())).Single());
        }

        // Menu contestuale, Crea pacchetto (frmCreazionePacchetto): tanti pacchetti quanti ne servono
        // perché ogni acquisita sia inviata, anche oltre quante ne tiene un pacchetto.
        [Fact]
        public void MenuCrea_OgniAcquisitaInUnPacchetto()
        {
            SalvaDichiarazioneAcquisita();
            SalvaDichiarazioneAcquisita("RSSMRA80A01H501U12100002000Y");
            // TotaleRecordPacchetto is static, so the original value is restored in finally to
            // keep it from leaking into later tests.
            int perPacchetto = PACCHETTO.TotaleRecordPacchetto;
            // With one record per batch and two acquired declarations, the batch count is
            // ceiling(2 / 1) = 2.
            PACCHETTO.TotaleRecordPacchetto = 1;
            try
            {
                // Single() also checks that only one campaign produced a message.
                Assert.Equal("Creazione pacchetto effettuata con successo.", Premi(new frmCreazionePacchetto(), "btnAvvia_Click").Single());
            }
            finally
            {
                PACCHETTO.TotaleRecordPacchetto = perPacchetto;
            }
            Assert.Equal(2, new GestioneQuery().EseguiRicerca("SELECT * FROM PACCHETTI").Tables[0].Rows.Count);
            Assert.Equal("T", Riga("SELECT DISTINCT FLAGSTATOLAVORAZIONE FROM DICHIARAZIONI")[0].ToString());
        }

        [Fact]
        public void Crea_SoloLaCampagnaScelta()
        {
            // Un'annullata non ancora trasmessa di un'altra campagna non entra nel pacchetto 2/2013.
            new GestioneQuery().AggiornaTabelle("INSERT INTO DICHIARAZIONI (MATRICOLA,ANNOCAMPAGNA,TIPOCAMPAGNA,FLAGSTATOLAVORAZIONE,FLAGANNULLATA) VALUES ('VRDGPP70A01H501X13100001000A','2014','1','A','S')");
            SalvaDichiarazioneAcquisita();

            // Only the 2013/2 campaign is searched, so the 2014/1 row inserted above must not be
            // counted.
            PACCHETTO pacchetto = new PACCHETTO { ANNOCAMPAGNA = "2013", TIPOCAMPAGNA = "2" };
            Assert.Equal(1, pacchetto.RicercaDichiarazioni());
            Assert.Equal(MATRICOLA, pacchetto.DichiarazioniPacchetto.Single().MATRICOLA.MatricolaCompleta);
        }

        [Fact]
        public void FormatoCompresso_IntestazioneCodaEGzip()
        {
            string xml = Pacchetto("p.xml"), cmp = xml + ".cmp", r3c = xml + ".r3c", riletto = xml + ".riletto";
            GZipCompressor.Compress(xml, cmp);
            HeadAndTailMaker.AddHeaderTailFileStream(cmp, r3c, "<###>", "<#+#>");

            byte[] dati = File.ReadAllBytes(r3c);
            // "<###>" is 5 characters, so as UTF-16 the header takes the first 10 bytes, and the
            // tail takes the last 10.
            Assert.Equal(Encoding.Unicode.GetBytes("<###>"), dati.Take(10));
            Assert.Equal(Encoding.Unicode.GetBytes("<#+#>"), dati.Skip(dati.Length - 10));
            // The first two bytes after the header are the gzip magic number, so the payload
            // starts right after the marker.
            Assert.Equal(new byte[] { 0x1f, 0x8b }, dati.Skip(10).Take(2));

            HeadAndTailMaker.RemoveHeaderTailFileStream(r3c, cmp, "<###>", "<#+#>");
            GZipCompressor.Decompress(cmp, riletto);
            // The round trip must give back the original XML byte for byte.
            Assert.Equal(File.ReadAllBytes(xml), File.ReadAllBytes(riletto));
        }

        [Fact]
        public void Controlla_PacchettoBuonoECopieConErrori()
        {
            ControllaPacchetto controlla = new ControllaPacchetto();
            // inizializza is called before any handler, since the control is used without a
            // hosting form.
            controlla.inizializza();
            TextBox file = Campo<TextBox>(controlla, "txtFile");

            file.Text = Pacchetto("buono.xml");
            // An empty message list means the package passed without a blocking error.
            Assert.Empty(Premi(controlla, "btnAcquisisci_Click"));
            Assert.Single(Campo<List<DichiarazioneReddituale>>(controlla, "LISTA_DIC_VALIDE"));
            Assert.Empty(Campo<List<DichiarazioneReddituale>>(controlla, "LISTA_DIC_ERRATE"));

            // Errore nella testata: il codice della tabella esiti, che blocca il controllo.
            file.Text = Pacchetto("annoreddito.xml", annoReddito: "2011");
            Assert.Equal("ERRORI NEI CAMPI DEL PACCHETTO\nK006: " + Program.ErroriEsiti.ListaEsiti["K006"] + "\n", Premi(controlla, "btnAcquisisci_Click").Single());
            // Campagna che il database non ha: K005, come il controllo dell'anno campagna prevede.
            File.WriteAllText(file.Text = Path.Combine(radice, "campagna.xml"), DatabaseDiProva.PacchettoXml().Replace("AnnoCampagna=\"2013\"", "AnnoCampagna=\"2015\""));
            Assert.StartsWith("ERRORI NEI CAMPI DEL PACCHETTO\nK005: ", Premi(controlla, "btnAcquisisci_Click").Single());

            // Errore in una dichiarazione: la dichiarazione è tra le errate con il suo codice.
            file.Text = Pacchetto("data.xml", dataPresentazione: "20139999");
            Assert.Empty(Premi(controlla, "btnAcquisisci_Click"));
            DichiarazioneReddituale errata = Campo<List<DichiarazioneReddituale>>(controlla, "LISTA_DIC_ERRATE").Single();
            Assert.Contains("D004", errata._listaErroricontrolli.Select(e => e.Valore));

            // Di nuovo il pacchetto buono: la lista delle valide sta sopra il riquadro dei warning,
            // che non ne copre le ultime righe, e il clic su una riga ne mostra codice e testo.
            file.Text = Pacchetto("buono.xml");
            Assert.Empty(Premi(controlla, "btnAcquisisci_Click"));
            Assert.True(Campo<ListView>(controlla, "listDicValideControllo").Bottom <= Campo<Control>(controlla, "pnl_warning").Top);
            Assert.Equal(new[] { "TitolareTOTPENSES", "Nessuna pensione estera dichiarata per il Titolare" }, Avviso(controlla, "listDicValideControllo"));
        }

        [Fact]
        public void Importa_PacchettoCompressoDiAltroDatabaseERifiutaQuelloDanneggiato()
        {
            string xml = Pacchetto("altro.xml"), cmp = xml + ".cmp", r3c = Path.Combine(radice, "altro.r3c");
            // Adds a DsTipoDichiarante attribute, which the import is later expected to store in
            // DSTIPODICHIARANTE.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace(" TipoDichiarante=\"T\"", " TipoDichiarante=\"T\" DsTipoDichiarante=\"FIGLIO DELL'EREDE\""));
            GZipCompressor.Compress(xml, cmp);
            HeadAndTailMaker.AddHeaderTailFileStream(cmp, r3c, "<###>", "<#+#>");
            byte[] dati = File.ReadAllBytes(r3c);
            // Byte 40 lies past the 10-byte header, inside the compressed data, so only the
            // damaged copy fails to decompress.
            dati[40] ^= 0xFF;
            string danneggiato = Path.Combine(radice, "danneggiato.r3c");
            File.WriteAllBytes(danneggiato, dati);

            ImportaPacchetto importa = new ImportaPacchetto();
            importa.inizializza();
            TextBox percorso = Campo<TextBox>(importa, "txtPathPacchetto");

            percorso.Text = danneggiato;
            // The damaged file is rejected with the X002 result text.
            Assert.Equal("X002: " + Program.ErroriEsiti.ListaEsiti["X002"], Premi(importa, "btnApriPacchetto_Click").Single());

            File.WriteAllText(percorso.Text = Path.Combine(radice, "campagna.xml"), DatabaseDiProva.PacchettoXml().Replace("AnnoCampagna=\"2013\"", "AnnoCampagna=\"2015\""));
            Assert.StartsWith("ERRORI NEI CAMPI DEL PACCHETTO\nK005: ", Premi(importa, "btnApriPacchetto_Click").Single());

            percorso.Text = r3c;
            // The intact .r3c opens with no messages; only then is the import handler run.
            Assert.Empty(Premi(importa, "btnApriPacchetto_Click"));
            Assert.Equal("Pacchetto importato con successo", Premi(importa, "btnImportaPacchetto_Click").Single());

            Assert.Equal(MATRICOLA, Riga("SELECT MATRICOLA FROM DICHIARAZIONI WHERE ANNOCAMPAGNA = '2013' AND TIPOCAMPAGNA = '2'")[0].ToString());
            Assert.Equal("FIGLIO DELL'EREDE", Riga("SELECT DSTIPODICHIARANTE FROM DICHIARAZIONI")[0].ToString());
            Assert.Equal("ROSSI", Riga("SELECT COGNOME FROM ANAGRAFICASOGGETTI WHERE TIPOSOGGETTO = 'T'")[0].ToString());
            Assert.Equal("15000", Riga("SELECT IMPORTO FROM IMPORTIPERIODI WHERE TIPORIGO = 'A1'")[0].ToString());
            // The imported package is recorded under its .r3c name with phase I.
            Assert.Equal(new[] { "altro.r3c", "I" }, new[] { Riga("SELECT * FROM PACCHETTI")["NOMEFILECOMPRESSO"], Riga("SELECT * FROM PACCHETTI")["FASE"] }.Select(v => v.ToString()));
            // La lista delle valide sta sopra il riquadro dei warning; il clic su una riga ne mostra codice e testo.
            Assert.True(Campo<ListView>(importa, "lstViewDichiarazioniValide").Bottom <= Campo<Control>(importa, "pnl_warning").Top);
            Assert.Equal(new[] { "TitolareTOTPENSES", "Nessuna pensione estera dichiarata per il Titolare" }, Avviso(importa, "lstViewDichiarazioniValide"));
        }

        // Menu contestuale, Importa pacchetto (frmImportaPacchetto): gli importi letti con la campagna
        // del pacchetto; uno vuoto aperto dopo uno buono, o con una matricola due volte, non si importa.
        [Fact]
        public void MenuImporta_PacchettoXmlConservaGliImporti()
        {
            frmImportaPacchetto importa = new frmImportaPacchetto();
            TextBox percorso = Campo<TextBox>(importa, "txtPathPacchetto");
            string xml = DatabaseDiProva.PacchettoXml();
            // inizio and fine bound the whole declarations block, from the first Dichiarazione
            // element up to the list's closing tag.
            int inizio = xml.IndexOf("<Dichiarazione "), fine = xml.IndexOf("</Dichiarazioni>");
            percorso.Text = Pacchetto("menu.xml");
            Assert.Empty(Premi(importa, "btnApriPacchetto_Click"));
            percorso.Text = Path.Combine(radice, "vuoto.xml");
            // Removing that block leaves a package with a header but no declarations.
            File.WriteAllText(percorso.Text, xml.Remove(inizio, fine - inizio));
            Assert.StartsWith("Non sono state trovate dichiarazioni", Premi(importa, "btnApriPacchetto_Click").Single());
            // The import button turns off even though a good package was opened just before.
            Assert.False(Campo<Button>(importa, "btnImportaPacchetto").Enabled);
            percorso.Text = Path.Combine(radice, "doppio.xml");
            // Inserting a copy of the block before the closing tag repeats every registration
            // number once.
            File.WriteAllText(percorso.Text, xml.Insert(fine, xml.Substring(inizio, fine - inizio)));
            Assert.StartsWith("Matricola duplicata nel pacchetto", Premi(importa, "btnApriPacchetto_Click").Single());
            Assert.False(Campo<Button>(importa, "btnImportaPacchetto").Enabled);

            percorso.Text = Pacchetto("menu.xml");
            Assert.Empty(Premi(importa, "btnApriPacchetto_Click"));
            // This form's import reports the package as imported and unlocked, unlike the
            // ImportaPacchetto control's message.
            Assert.Equal("Pacchetto importato e sbloccato con successo", Premi(importa, "btnImportaPacchetto_Click").Single());
            Assert.Equal("15000", Riga("SELECT IMPORTO FROM IMPORTIPERIODI WHERE TIPORIGO = 'A1'")[0].ToString());
        }

        // Menu contestuale, Controlla pacchetto (frmControlloPacchetti): Genera dopo un controllo
        // pulito; una dichiarazione con errori formali (S002) compare tra i "Solo errati".
        [Fact]
        public void MenuControlla_GeneraSeTuttoValidoEFiltroSoloErrati()
        {
            frmControlloPacchetti controlla = new frmControlloPacchetti();
            TextBox file = Campo<TextBox>(controlla, "txtFile");
            file.Text = Pacchetto("pulito.xml");
            Assert.Empty(Premi(controlla, "btnAcquisisci_Click"));
            Assert.True(Campo<Button>(controlla, "btnGenera").Enabled);
            // Genera usa il file controllato, anche se poi nel campo se ne è scelto un altro.
            file.Text = Path.Combine(radice, "errato.xml");
            // Changing the emitted tax code gives the file a formal error. Genera still runs on
            // the clean file checked earlier.
            File.WriteAllText(file.Text, DatabaseDiProva.PacchettoXml().Replace("CF_emesso=\"RSSMRA80A01H501U\"", "CF_emesso=\"RSSMRA80A01H501X\""));
            Assert.StartsWith("Pacchetto generato correttamente", Premi(controlla, "btnGenera_Click").Single());
            Assert.Single(Directory.GetFiles(pacchetti, "*.r3c"));
            // After Genera, the checked file is gone while the file now named in the field stays.
            Assert.Equal(new[] { false, true }, new[] { "pulito.xml", "errato.xml" }.Select(f => File.Exists(Path.Combine(radice, f))));

            // Checking the faulty file leaves Genera disabled.
            Assert.Empty(Premi(controlla, "btnAcquisisci_Click"));
            Assert.False(Campo<Button>(controlla, "btnGenera").Enabled);
            // Filter index 1 is the "Solo errati" view, so exactly the faulty declaration is
            // listed.
            Campo<ComboBox>(controlla, "cmbFiltro").SelectedIndex = 1;
            Assert.Single(Campo<ListView>(controlla, "lsvControllati").Items);
        }

        [Fact]
        public void Sblocca_PacchettoCreatoRendeModificabiliLeDichiarazioni()
        {
            SalvaDichiarazioneAcquisita();
            string r3c = Crea();

            SbloccaPacchetto sblocca = new SbloccaPacchetto();
            sblocca.inizializza();
            Campo<TextBox>(sblocca, "txtPathPacchetto").Text = r3c;
            Assert.Empty(Premi(sblocca, "btnApriPacchetto_Click"));
            Assert.Equal("Paccheto sbloccato con successo.", Premi(sblocca, "btnSbloccaPacchetto_Click").Single());

            // Unlocking returns the declaration to status A and clears its PACCHETTO column.
            Assert.Equal(new[] { "A", "" }, new[] { Riga("SELECT * FROM DICHIARAZIONI")["FLAGSTATOLAVORAZIONE"], Riga("SELECT * FROM DICHIARAZIONI")["PACCHETTO"] }.Select(v => v.ToString()));
            Assert.Equal("S", Riga("SELECT SBLOCCATO FROM PACCHETTI")[0].ToString());
            // The unlocked .r3c is expected under the "Pacchetti sbloccati" subfolder of the
            // package folder.
            Assert.True(File.Exists(Path.Combine(pacchetti, "Pacchetti sbloccati", Path.GetFileName(r3c))));

            // Lo stesso pacchetto non si sblocca due volte: Z012.
            Campo<TextBox>(sblocca, "txtPathPacchetto").Text = Path.Combine(pacchetti, "Pacchetti sbloccati", Path.GetFileName(r3c));
            Assert.Equal("Z012: " + Program.ErroriEsiti.ListaEsiti["Z012"], Premi(sblocca, "btnSbloccaPacchetto_Click").Single());
        }
    }
}
