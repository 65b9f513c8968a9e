/*
 * Checks income-declaration packages named on the command line, either one file or every .xml and
 * .inps file in a folder, and sorts them into working folders under that folder. LeggiParametri
 * reads the arguments and creates Controllo with its Esito, Elab, Trasm and ElabConErrore
 * subfolders. leggiFileInCartella then runs preProcessaPacchetto and then ControllaXML for each
 * file. preProcessaPacchetto rebuilds .inps and .txt text packages as XML through GestioneXML and
 * records the input kind in tipoFile, which ControllaXML later uses to pick the declaration check
 * mode. ControllaXML runs structural, header, supplier and per-declaration checks, writing results
 * to one timestamped .rc log named by the static nomeFileLog. A rejected package goes to
 * ElabConErrore, while an accepted one is gzipped with header and trailer markers into Trasm and
 * its XML moved to Elab.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using System.Windows.Forms;
using DichiarazioniReddituali.ReadTxtPacket;


namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer
{
    /// <summary>
    /// Runs the whole control cycle for one call; its instance fields carry the arguments, folder
    /// paths and current file kind from LeggiParametri down to the per-file checks, so
    /// LeggiParametri is the entry point that fills them before the other methods use them.
    /// </summary>
    class Controlla
    {
        /// <summary>
        /// Holds the parsed command-line target: nomeCartella is the package folder and nomeFile,
        /// when non-empty, names the single file to check inside it; an empty nomeFile makes
        /// leggiFileInCartella scan the whole folder.
        /// </summary>
        private class Parametri
        {
            public String nomeCartella = string.Empty;
            public String nomeFile = string.Empty;
        }


        /// <summary>
        /// Path of the current .rc log, assigned in leggiFileInCartella and copied into each
        /// PACCHETTO; scriviFileLog ignores calls while it is empty, so messages written before
        /// that assignment (such as the no-argument case) are not stored unless an earlier run in
        /// the same process already set it.
        /// </summary>
        public static string nomeFileLog = string.Empty;

        private System.Collections.ArrayList estensioniValide = new System.Collections.ArrayList()
        { ".inps", ".INPS" };

        /// <summary>
        /// Kinds of package input; preProcessaPacchetto assigns XML or TXT_2012_SOLLECITI from the
        /// file extension.
        /// </summary>
        public enum TipoFilePacchetto
        {
            XML_COMPRESSO = 0,
            XML = 1,
            TXT_2012_SOLLECITI = 2
        }



        //eccezione quando i record dei quadri della dichiarazione superano defizioni
        private const Int32 maxRecordAX = 12000;
        private const Int32 maxRecordRX = 1000;

        /// <summary>
        /// Filled by setSavePath from the PATHFILE setting, always ending in exactly one backslash.
        /// </summary>
        public string pathPacchetti = "";

        private Parametri parametri = new Parametri();
        /// <summary>
        /// Set by preProcessaPacchetto from the extension and read by ControllaXML to choose
        /// between the "TXT" and "XML" declaration checks, so preProcessaPacchetto must run first
        /// for each file; the unrecognised-extension branch returns without changing it, leaving
        /// the previous file's value.
        /// </summary>
        private TipoFilePacchetto tipoFile = TipoFilePacchetto.XML;

        /// <summary>
        /// Filled by the creaCartella methods; all four subfolders sit under cartellaControllo,
        /// which must be set first.
        /// </summary>
        public string cartellaLog = string.Empty;
        public string cartellaTrasm = string.Empty;
        public string cartellaElab = string.Empty;
        public string cartellaControllo = string.Empty;
        public string cartellaElabErrore = string.Empty;
        /// <summary>
        /// In single-file mode holds the full path and, after a text package is converted, the
        /// generated .xml path, because it is passed by ref; in folder mode holds only the current
        /// bare file name. ControllaXML appends this value to its log lines and builds the output
        /// name from it.
        /// </summary>
        private string nomeFile = string.Empty;

        public string modalitaEsecuzione = "";


        #region metodi per la creazione delle cartelle di lavoro

        /// <summary>
        /// Resets Program.Errori, sets pathPacchetti, parses Program.Arguments into parametri,
        /// creates the working folders and processes the packages; with no arguments it stops after
        /// the log call, before any folder is created.
        /// </summary>
        public void LeggiParametri()
        {
            Program.Errori = "";
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //---------- INIZIALIZZAZIONI PATH DERIVANTI DAL FILE DI CONFIG ----------
            //---------- PER PATH PACCHETTI
            setSavePath();
            //-----------------------------------------------------------------------
            bool Check = false;
            // A dot anywhere in the first argument marks it as a file path. Examples: a single
            // C:\in\pack.inps gives folder C:\in and file pack.inps; a single C:\in is a folder to
            // scan; the two arguments C:\in and pack.xml give that folder and file. Three or more
            // arguments match no case and leave both values empty.
            switch (Program.Arguments.Length)
            {
                case 0:
                    scriviFileLog(nomeFileLog, "NON CI SONO PARAMETRI");
                    Check = true;
                    break;
                case 1:
                    if (Program.Arguments[0].Trim().Contains("."))
                    {
                        parametri.nomeCartella = System.IO.Path.GetDirectoryName(Program.Arguments[0].Trim());
                        parametri.nomeFile = System.IO.Path.GetFileName(Program.Arguments[0].Trim());
                    }
                    else
                    {
                        parametri.nomeCartella = Program.Arguments[0].Trim();
                    }
                    break;
                case 2:
                    // When the first of two arguments contains a dot it is split as a path and the
                    // second argument is never read.
                    if (Program.Arguments[0].Trim().Contains("."))
                    {
                        parametri.nomeCartella = System.IO.Path.GetDirectoryName(Program.Arguments[0].Trim());
                        parametri.nomeFile = System.IO.Path.GetFileName(Program.Arguments[0].Trim());
                    }
                    else
                    {
                        parametri.nomeCartella = Program.Arguments[0].Trim();
                        parametri.nomeFile = Program.Arguments[1].Trim();
                    }
                    break;
            }
            if (Check)
                return;
            // Order matters: creaCartellaControllo sets cartellaControllo, which the other four
            // folders build on; Directory.CreateDirectory does nothing for folders that already
            // exist, so later runs reuse them.
            creaCartellaControllo();
            creaCartellaLog();
            creaCartellaElaborati();
            creaCartellaTrasmessi();
            creaCartellaElabErrore();
            leggiFileInCartella();
        }

        private void creaCartellaControllo()
        {
            // Paths are joined with a backslash, so nomeCartella C:\in gives C:\in\Controllo, and
            // the other folders become its Esito, Elab, Trasm and ElabConErrore subfolders.
            cartellaControllo = parametri.nomeCartella + "\\Controllo";
            Directory.CreateDirectory(cartellaControllo);
        }


        private void creaCartellaLog()
        {
            cartellaLog = cartellaControllo + "\\Esito";
            Directory.CreateDirectory(cartellaLog);
        }

        private void creaCartellaTrasmessi()
        {
            cartellaTrasm = cartellaControllo + "\\Trasm";
            Directory.CreateDirectory(cartellaTrasm);
        }

        private void creaCartellaElaborati()
        {
            cartellaElab = cartellaControllo + "\\Elab";
            Directory.CreateDirectory(cartellaElab);
        }

        private void creaCartellaElabErrore()
        {
            cartellaElabErrore = cartellaControllo + "\\ElabConErrore";
            Directory.CreateDirectory(cartellaElabErrore);
        }

        #endregion

        /// <summary>
        /// Names the run's log, then checks either the one named file or every .xml and .inps file
        /// in the folder, calling preProcessaPacchetto before ControllaXML for each; a pass that
        /// completes ends the log with "FINE".
        /// </summary>
        private void leggiFileInCartella()
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            List<Entry> ListaErrori = new List<Entry>();
            // "hh" is the 12-hour clock, so runs at 02:00 and 14:00 of the same day with matching
            // minutes and seconds get the same name and append to one log.
            string Stringa = System.DateTime.Now.ToString("ddMMyyyy_hhmmss");
            // The log lives in Controllo\Esito under the package folder, which LeggiParametri
            // created just before.
            nomeFileLog = cartellaLog + "\\" + Stringa + ".rc";
            if (!System.IO.Directory.Exists(parametri.nomeCartella))
            {
                Program.Errori = " Z001 ";
                scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["Z001"
                    ].ToString());
                return;
            }
            // A non-empty file name selects single-file mode; the file is looked up inside
            // nomeCartella and reported under key XML1 when absent.
            if (parametri.nomeFile.Trim().Length > 0)
            {
                nomeFile = parametri.nomeCartella + "\\" + parametri.nomeFile;
                if (!System.IO.File.Exists(nomeFile))
                {
                    Program.Errori = " XML1 ";
                    scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["XML1"
                        ].ToString() + ": " + nomeFile);
                    return;
                }
                string NomeFileCompleto = nomeFile;
                // Passing the field by ref means that after a text package is converted it names
                // the generated .xml, which ControllaXML reads, while NomeFileCompleto keeps the
                // original for moving it on rejection. preProcessaPacchetto returns normally even
                // on failure, so ControllaXML still runs on the unchanged path.
                preProcessaPacchetto(ref nomeFile);
                Application.DoEvents();
                ControllaXML(nomeFile, NomeFileCompleto, ListaErrori);
            }
            else
            {
                try
                {
                    // XML names go into the list before .inps names, so in a mixed folder all XML
                    // packages are handled first; the list is read once up front, so XML files
                    // produced during the loop are not added to it.
                    string[] NomiFile = System.IO.Directory.GetFiles(parametri.nomeCartella, "*.inps");
                    string[] NomiXML = System.IO.Directory.GetFiles(parametri.nomeCartella, "*.xml");
                    List<string> NomeFiles = new List<string>();
                    foreach (string NomeFile in NomiXML)
                        NomeFiles.Add(NomeFile);
                    foreach (string NomeFile in NomiFile)
                        NomeFiles.Add(NomeFile);
                    string[] nomiTuttiFile = new string[NomeFiles.Count];
                    for (int indNom = 0; indNom < NomeFiles.Count; indNom++)
                        nomiTuttiFile[indNom] = NomeFiles[indNom];
                    if (nomiTuttiFile.Length == 0)
                        return;
                    for (Int32 indf = 0; indf < nomiTuttiFile.Length; indf++)
                    {
                        // Directory.GetFiles with a three-letter extension pattern such as "*.xml"
                        // also matches longer extensions that begin with it, so this test drops
                        // names that do not really end in XML or INPS.
                        if (!nomiTuttiFile[indf].ToUpper().EndsWith("XML") &&
                            !nomiTuttiFile[indf].ToUpper().EndsWith("INPS"))
                            continue;
                        // Only the bare name is kept in the field here; ControllaXML uses it in
                        // log lines and in the output file name.
                        nomeFile = System.IO.Path.GetFileName(nomiTuttiFile[indf]);
                        string NomeFileCompleto = nomiTuttiFile[indf];
                        // For text packages the array element is rewritten to the generated .xml
                        // path, so the next call checks the converted file.
                        preProcessaPacchetto(ref nomiTuttiFile[indf]);
                        ControllaXML(nomiTuttiFile[indf], NomeFileCompleto, ListaErrori);
                    }
                }
                catch
                {
                    // Any exception in the folder loop stops the remaining files, is logged as
                    // XML1 with the current file name, and skips the closing "FINE".
                    Program.Errori = " XML1 ";
                    scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["XML1"
                        ].ToString() + ": " + nomeFile);
                    return;
                }
            }
            scriviFileLog(nomeFileLog, "FINE");
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Turns one package into XML: .xml files pass through unchanged, .inps and .txt files are
        /// read as text packages and rebuilt through GestioneXML.CreaPacchetto, and on success the
        /// ref argument is replaced with the new .xml path. Failures log X001 (reader result not
        /// OK), X003 (no declarations), X004 (build returned false or any exception) or XML1 (other
        /// extension) and leave the argument unchanged.
        /// </summary>
        private void preProcessaPacchetto(ref string nomeFile)
        {
            Program.Errori = "";
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            try
            {
                string nomeEst = System.IO.Path.GetExtension(nomeFile);

                // The extension is upper-cased first, so ".inps", ".Inps" and ".INPS" take the
                // same branch.
                switch (nomeEst.ToUpper())
                {
                    case ".XML":
                        tipoFile = TipoFilePacchetto.XML;
                        break;
                    case ".INPS":
                    case ".TXT":
                        tipoFile = TipoFilePacchetto.TXT_2012_SOLLECITI;
                        List<DichiarazioneReddituale>
                             listaDichPacchetto = new List<DichiarazioneReddituale>();
                        ANAGRAFICAFORNITORE AnagraficaFornitore
                            = new ANAGRAFICAFORNITORE();
                        ParametriIntestazionePacchetto parPacchetto
                            = new ParametriIntestazionePacchetto();
                        ParametriMatricola pm = new ParametriMatricola();
                        // The text branch always uses campaign year "2012" and type "2", both for
                        // the reader call and for the GestioneXML package, whatever the file
                        // holds.
                        pm.ANNOCAMPAGNA = "2012";
                        pm.TIPOCAMPAGNA = "2";
                        LeggiPacchettoTxt leggiPacchettoTxt =
                            new LeggiPacchettoTxt();
                        EntityPacket PacchettoLetto = null;
                        if (Program.PacchettoTXTAlterato)
                            PacchettoLetto = leggiPacchettoTxt.getEntityPacket(nomeFile, "2", "2012", true, 1);
                        else
                            PacchettoLetto = leggiPacchettoTxt.getEntityPacket(nomeFile, "2", "2012", false, 1);
                        LeggiPacchettoTxt.EsitoCreazioneEntityPacket Result
                            = PacchettoLetto.Esito;

                        if (Result != LeggiPacchettoTxt.EsitoCreazioneEntityPacket.OK)
                        {
                            Program.Errori = " X001 ";
                            scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["X001"
                                ].ToString() + ": " + nomeFile);
                            return;
                        }
                        listaDichPacchetto = PacchettoLetto.ListaDichiarazioni;
                        AnagraficaFornitore = PacchettoLetto.AnagraficaFornitore;
                        // Header values found by the text reader are copied into parPacchetto,
                        // which CreaPacchetto receives together with the supplier data.
                        parPacchetto.ProceduraAcquisizione = PacchettoLetto.ProceduraAcquisizione;
                        parPacchetto.Versione = PacchettoLetto.Versione;
                        parPacchetto.AnnoCampagna = PacchettoLetto.AnnoCampagna;
                        parPacchetto.AnnoReddito = PacchettoLetto.AnnoReddito;
                        parPacchetto.TipoCampagna = PacchettoLetto.TipoCampagna;
                        parPacchetto.FlagPresaVisione = PacchettoLetto.FlagPresaVisione;
                        GestioneXML GestXml = new GestioneXML();
                        GestXml.ANNOCAMPAGNA = pm.ANNOCAMPAGNA;
                        GestXml.TIPOCAMPAGNA = pm.TIPOCAMPAGNA;
                        GestXml.Pack = new PACCHETTO();
                        GestXml.Pack.ANNOCAMPAGNA = pm.ANNOCAMPAGNA;
                        GestXml.Pack.TIPOCAMPAGNA = pm.TIPOCAMPAGNA;
                        // ANNOREDDITO comes from the ANNORICHIESTA system parameter for the fixed
                        // campaign, not from the file.
                        GestXml.Pack.ANNOREDDITO = Program.DATISISTEMA.GetParametro(pm.TIPOCAMPAGNA, pm.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                        string NomeFile = System.IO.Path.GetFileNameWithoutExtension(nomeFile);
                        // The name is set without extension; ".xml" is appended only after a
                        // successful build.
                        GestXml.NomeFileXML = parametri.nomeCartella + "\\" + NomeFile;

                        // Checked before the build, so an empty package never reaches
                        // CreaPacchetto.
                        if (listaDichPacchetto.Count == 0)
                        {
                            Program.Errori = " X003 ";
                            scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["X003"
                                ].ToString() + ": " + nomeFile);
                            return;
                        }


                        GestXml.Pack.DichiarazioniPacchetto = listaDichPacchetto;

                        if (!GestXml.CreaPacchetto(null, AnagraficaFornitore,
                            parPacchetto))
                        {
                            Program.Errori = " X004 ";
                            scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["X004"
                                ].ToString() + ": " + nomeFile);
                            return;
                        }
                        // Example: C:\in\abc.inps leads to C:\in\abc during the build and to
                        // C:\in\abc.xml here, the path the caller then checks.
                        nomeFile = GestXml.NomeFileXML + ".xml";
                        break;
                    default:
                        Program.Errori = " XML1 ";
                        scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["XML1"
                            ].ToString() + ": " + nomeFile);
                        return;
                }
            }
            catch
            {
                // Any exception thrown inside the switch is reported as X004.
                Program.Errori = " X004 ";
                scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["X004"
                    ].ToString() + ": " + nomeFile);
                return;
            }
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Runs all checks on one XML package and decides where it goes. It reads campaign year and
        /// type from the package, loads it into a PACCHETTO, then applies structural, header,
        /// supplier, same-supplier and per-declaration checks in that order; the first stage that
        /// finds problems logs them and moves the package with SpostaArchivioErrori. Only a package
        /// passing every stage is compressed into Trasm and its XML moved to Elab.
        /// nomeCompletoFileOriginale is the path first found, used to move a text source on
        /// rejection.
        /// </summary>
        private void ControllaXML(string Par_NomeFile, string nomeCompletoFileOriginale, List<Entry> lstErrori)
        {
            Program.Errori = "";
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            GestioneXML GestXml = new GestioneXML();
            ParametriMatricola
                ProdNomeFileXML = new ParametriMatricola();
            ProdNomeFileXML =
                GestXml.getAnnoCampagnaTipoCampagnaFromPacket(Par_NomeFile);
            // X002 is logged without calling SpostaArchivioErrori, so the file stays in the input
            // folder.
            if (!ProdNomeFileXML.ESITO)
            {
                Program.Errori = " X002 ";
                scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["X002"
                    ].ToString() + ": " + nomeFile);
                return;
            }
            GestXml.ANNOCAMPAGNA = ProdNomeFileXML.ANNOCAMPAGNA;
            GestXml.TIPOCAMPAGNA = ProdNomeFileXML.TIPOCAMPAGNA;
            GestXml.Pack = new PACCHETTO();
            GestXml.Pack.ANNOCAMPAGNA = ProdNomeFileXML.ANNOCAMPAGNA;
            GestXml.Pack.TIPOCAMPAGNA = ProdNomeFileXML.TIPOCAMPAGNA;
            GestXml.Pack.ANNOREDDITO = Program.DATISISTEMA.GetParametro(ProdNomeFileXML.TIPOCAMPAGNA,
                ProdNomeFileXML.ANNOCAMPAGNA, "ANNORICHIESTA")?.Valore;
            // These fields are set before ValorizzaClasseDaXML runs, so the package has its
            // campaign, year and log path available while it is filled.
            GestXml.Pack.nomeFileLog = nomeFileLog;
            GestXml.NomeFileXML = Par_NomeFile;
            GestXml.ValorizzaClasseDaXML();

            #region Controlli Strutturali Propedeutici
            // Only the seven codes listed count as grave and stop here; other entries stay in
            // ListaErrori, so they are still logged and cause rejection at the general error check
            // after the header controls.
            if (GestXml.Pack.ListaErrori.Count > 0)
            {
                string DecodificaErrore = "ERRORI STRUTTURALI DURANTE LA LETTURA DEL PACCHETTO";
                bool ErroreGrave = false;
                string cod = "";
                string stamp = "";
                foreach (Entry voceErrore in GestXml.Pack.ListaErrori)
                {
                    string val = voceErrore.Valore;
                    cod = "";
                    switch (val)
                    {
                        case "XML1":
                        case "K010":
                        case "XML3":
                        case "T008":
                        case "XML4":
                        case "K009":
                        case "K003":
                            ErroreGrave = true;
                            cod = voceErrore.err;
                            // stamp gathers one "code: message" line per grave error, and the file
                            // name is appended once after all of them.
                            stamp += val + ": " + cod + "\n";
                            break;
                    }
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (ErroreGrave)
                {
                    Program.Errori = "";
                    scriviFileLog(nomeFileLog, ""
                       + DecodificaErrore + "\n"
                       + stamp + ": " + nomeFile);
                    SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                         Path.GetFileName(nomeCompletoFileOriginale));
                    return;
                }
            }
            #endregion

            // Each control returns 0 when it passes; the blocks below map the results 1 and 2 (and
            // 3 for the campaign year) to one shared code per control, and any other non-zero
            // value adds no entry.
            Int32 ret = EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoCampagna(GestXml.Pack.ANNOCAMPAGNA, ProdNomeFileXML.TIPOCAMPAGNA, ProdNomeFileXML.ANNOCAMPAGNA);
            Int32 retV = EseguiControlli.ControllaPacchetto_NEW.ControllaVersione(GestXml.Pack.VERSIONE,
                ProdNomeFileXML.TIPOCAMPAGNA, ProdNomeFileXML.ANNOCAMPAGNA);
            // The reference key is made from the first and last declaration's matricola joined
            // together. An empty package gives "", which the procedure check rejects (K004).
            string matricolaRif = GestXml.Pack.DichiarazioniPacchetto.Count > 0
                ? GestXml.Pack.DichiarazioniPacchetto[0].MATRICOLA.MatricolaCompleta + GestXml.Pack.DichiarazioniPacchetto[GestXml.Pack.DichiarazioniPacchetto.Count - 1].MATRICOLA.MatricolaCompleta
                : "";
            Int32 retP = EseguiControlli.ControllaPacchetto_NEW.ControllaProceduraAcquisizione(GestXml.Pack.PROCEDURAACQUISIZIONE, matricolaRif);
            Int32 retA = EseguiControlli.ControllaPacchetto_NEW.ControllaAnnoRed(GestXml.Pack.ANNOREDDITO, ProdNomeFileXML.TIPOCAMPAGNA,
                ProdNomeFileXML.ANNOCAMPAGNA);
            Int32 retT = EseguiControlli.ControllaPacchetto_NEW.ControllaTipoCampagna(GestXml.Pack.TIPOCAMPAGNA);
            Int32 retFP = EseguiControlli.ControllaPacchetto_NEW.ControllaFlagPresaVisione(GestXml.Pack.VERSIONE, GestXml.Pack.PRESAVISIONE);

            // Results 1, 2 and 3 all add the same K005 entry, so the log does not tell them apart.
            if (ret != 0)
            {
                if (ret == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K005";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (ret == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K005";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (ret == 3)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K005";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K005"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }

            if (retP != 0)
            {
                if (retP == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K004";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K004"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (retP == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K004";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K004"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }
            if (retV != 0)
            {
                if (retV == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K003";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (retV == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K003";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K003"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }
            if (retA != 0)
            {
                if (retA == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K006";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (retA == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K006";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K006"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }
            if (retT != 0)
            {
                if (retT == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K007";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (retT == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K007";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K007"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }
            // The presa visione result is mapped to K008 only when retV is 0, so a version failure
            // (K003) hides any K008.
            if (retV == 0)
            {
                if (retFP == 1)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K008";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
                if (retFP == 2)
                {
                    Entry vocediErrore = new Entry();
                    vocediErrore.Valore = "K008";
                    vocediErrore.err = Program.ErroriEsiti.ListaEsiti["K008"].ToString();
                    GestXml.Pack.ListaErrori.Add(vocediErrore);
                }
            }
            //SCRIVE GLI ERRORI SE TROVA ALMENO UNA ANOMALIA IN UNA DELLE FUNZIONI DI CONTROLLO PRECEDENTI
            if (GestXml.Pack.ListaErrori.Count > 0)
            {
                // Holds both the non-grave structural errors and the header-check entries; all are
                // logged before the package is moved.
                foreach (Entry voceErrore in GestXml.Pack.ListaErrori)
                {
                    scriviFileLog(nomeFileLog, voceErrore.Valore + " " + voceErrore.err);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                     Path.GetFileName(nomeCompletoFileOriginale));
                return;
            }

            //CONTROLLO FORNITORE
            bool FornitoreOK = true;
            // The supplier check appends to the same ListaErrori, which is empty here because any
            // earlier entry caused a return, so the loop below logs only supplier errors.
            EseguiControlli.ControllaFornitore.Controlla(GestXml.Pack.Fornitore, GestXml.Pack.ListaErrori, ref FornitoreOK);

            if (FornitoreOK==false)//SCRIVI ERRORE
            {
                foreach (Entry voceErrore in GestXml.Pack.ListaErrori)
                {
                    scriviFileLog(nomeFileLog, voceErrore.Valore + " " + voceErrore.err);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                     Path.GetFileName(nomeCompletoFileOriginale));
                return;
            }
            //END CONTROLLO FORNITORE


            //T017
            // quadro XT diverso dall'ultimo pacchetto
            if (!Program.FornitoreFalso
                &&
                !FunzioniUC.controllaFornitoreUguale(GestXml.Pack))
            {
                // Reached only when Program.FornitoreFalso is not set and
                // FunzioniUC.controllaFornitoreUguale returns false for this package; the code is
                // logged with the current file name.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Program.Errori = " T017 ";
                scriviFileLog(nomeFileLog, Program.ErroriEsiti.ListaEsiti["T017"
                    ].ToString() + ": " + nomeFile);
                SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                     Path.GetFileName(nomeCompletoFileOriginale));
                return;
            }

            // The supplier's phone, mobile and fax are replaced by the values at indexes 0, 1 and
            // 2 returned from the database, so that array needs at least three items.
            string[] Telefoni = FunzioniUC.getTelefoniFornitoreFromDB();
            GestXml.Pack.Fornitore.TELEFONO = Telefoni[0];
            GestXml.Pack.Fornitore.CELLULARE = Telefoni[1];
            GestXml.Pack.Fornitore.FAX = Telefoni[2];

            // Set by any declaration with errors; the loop still checks and logs every
            // declaration, so one run reports all failing declarations before the package is
            // rejected.
            bool erroriTrovatiInPacchetto = false;

            foreach (DichiarazioneReddituale dich in GestXml.Pack.DichiarazioniPacchetto)
            {
                Program.Errori = "";
                // A declaration the reader found invalid keeps the reader's errors; a valid one
                // is checked on a cleared list.
                if (dich.dichiarazioneValida)
                try
                {
                    dich._listaErroricontrolli.Clear();
                    // tipoFile was set by preProcessaPacchetto for this file, so converted text
                    // packages are checked in "TXT" mode and native XML in "XML" mode; the version
                    // is trimmed before use.
                    if (tipoFile == TipoFilePacchetto.TXT_2012_SOLLECITI)
                        EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione
                            (dich._listaErroricontrolli, dich, GestXml.Pack.VERSIONE.Trim(), false, "TXT");
                    else
                        EseguiControlli.ControllaDichiarazione_NEW.controlloFormanleDichiarazione
                            (dich._listaErroricontrolli, dich, GestXml.Pack.VERSIONE.Trim(), false, "XML");
                }
                catch
                {
                    //errori interni alle funzioni di controllo
                    EseguiControlli.AGGIUNGIERRORE("XML1", dich._listaErroricontrolli);
                }
                // Also true for a declaration marked invalid that arrived with reader errors,
                // since its list was not cleared.
                if (dich._listaErroricontrolli.Count > 0)
                {
                    erroriTrovatiInPacchetto = true;
                    scriviFileLog(nomeFileLog, "Pacchetto " + Path.GetFileName(GestXml.NomeFileXML));
                    scriviFileLog(nomeFileLog, "Dichiarazione: " + dich.MATRICOLA.MatricolaCompleta);
                    foreach (Entry voceErrore in dich._listaErroricontrolli)
                    {
                        scriviFileLog(nomeFileLog, voceErrore.Valore + " " + voceErrore.err);
                    }
                }
                {
                    // Warnings in _listaAvvisi are logged for every declaration, with or without
                    // errors, but never set erroriTrovatiInPacchetto, so warnings alone do not
                    // reject a package.
                    if (dich._listaAvvisi.Count > 0)
                    {
                        scriviFileLog(nomeFileLog, "Pacchetto " + Path.GetFileName(GestXml.NomeFileXML));
                        scriviFileLog(nomeFileLog, "Dichiarazione: " + dich.MATRICOLA.MatricolaCompleta);
                        foreach (Entry voceErrore in dich._listaAvvisi)
                        {
                            scriviFileLog(nomeFileLog, voceErrore.Valore + " " + voceErrore.err);
                        }
                    }
                }
            }

            if (erroriTrovatiInPacchetto)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                     Path.GetFileName(nomeCompletoFileOriginale));
                return;
            }
            //COMPRESSIONE HEADER E TRAILER - SPOSTAMENTO NELLA CARTELLA RISPETTIVA trasmesso od elaborati
            string rxc = this.getAnnoRXC(GestXml.Pack.ANNOCAMPAGNA);
            if (rxc == "5") rxc = "A";
            if (rxc == "4") rxc = "B";
            if (rxc == "3") rxc = "C";

            // The XML to compress is checked once more; if it is gone the package goes through
            // SpostaArchivioErrori with nothing written to the log.
            if (!File.Exists(GestXml.NomeFileXML))
            {
                SpostaArchivioErrori(Path.GetFileName(GestXml.NomeFileXML),
                                     Path.GetFileName(nomeCompletoFileOriginale));
                return;
            }
            try
            {
                Application.DoEvents();
                string nomeFileDestinazioneTrasm = string.Empty;
                string nomeFileFTSTrasm = string.Empty;
                string nomeFileDaComprimere = string.Empty;
                // Both output names share this timestamp: the gzip goes to Trasm as <st>.cmp and
                // the final file is <st>_<name>.r<rxc>c, so for nomeFile "abc.inps" and rxc "A" it
                // ends in "_abc.rAc".
                string st = DateTime.Now.ToString("ddMMyyyy_hhmmss");
                if (cartellaTrasm.EndsWith("\\"))
                {
                    nomeFileDestinazioneTrasm = cartellaTrasm + st + ".cmp";
                    nomeFileFTSTrasm = cartellaTrasm + "\\" + st + "_"
                        + System.IO.Path.GetFileNameWithoutExtension(nomeFile) + ".r" + rxc + "c";
                }
                else
                {
                    nomeFileDestinazioneTrasm = cartellaTrasm + "\\" + st + ".cmp";
                    nomeFileFTSTrasm = cartellaTrasm + "\\" + st + "_"
                        + System.IO.Path.GetFileNameWithoutExtension(nomeFile) + ".r" + rxc + "c";
                }
                nomeFileDaComprimere = GestXml.NomeFileXML;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Compression must come first because it reads the XML at its current path; after
                // the move the XML is in Elab, so any failure after this point leaves it there and
                // the outer catch logs the exception message.
                GZipCompressor.Compress(nomeFileDaComprimere, nomeFileDestinazioneTrasm);
                File.Move(nomeFileDaComprimere, cartellaElab + "\\" + Path.GetFileName(nomeFileDaComprimere));
                // The final file is built from the .cmp with the "<###>" and "<#+#>" marker
                // strings; the .cmp is then deleted, and a failed delete is only logged.
                HeadAndTailMaker.AddHeaderTailFileStream(nomeFileDestinazioneTrasm, nomeFileFTSTrasm,
                    "<###>", "<#+#>");
                try
                {
                    File.Delete(nomeFileDestinazioneTrasm);
                }
                catch (Exception e1)
                { scriviFileLog(nomeFileLog, e1.Message); }
            }
            catch (Exception e)
            { scriviFileLog(nomeFileLog, e.Message); }
        }

        /// <summary>
        /// Appends one line per call, creating the file if missing and closing it each time; an
        /// empty LogPath makes the call do nothing. All stages reach the same file through the
        /// static nomeFileLog.
        /// </summary>
        public static void scriviFileLog(string LogPath, string TestoErrore)
        {
            if (LogPath != "")
            {
                TextWriter tw = File.AppendText(LogPath);
                tw.WriteLine(TestoErrore);
                tw.Close();
            }
        }

        /// <summary>
        /// Takes bare file names and rebuilds paths from parametri.nomeCartella. For a .txt or
        /// .inps source the generated XML is deleted and the original text file moved to
        /// ElabConErrore, but only when that XML exists in the input folder; any other source moves
        /// the XML itself. Exceptions are logged with "Errore :" and not rethrown.
        /// </summary>
        private void SpostaArchivioErrori(string nomeFile, string nomeFileOriginale)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // File.Move throws when the destination exists, so an older file with the same name is
            // removed first; this check uses the XML name only.
            if (File.Exists(cartellaElabErrore + "\\" + nomeFile))
                File.Delete(cartellaElabErrore + "\\" + nomeFile);
            string eccezione = string.Empty;
            try
            {
                if (nomeFileOriginale.ToUpper().EndsWith(".TXT")
                    || nomeFileOriginale.ToUpper().EndsWith(".INPS"))
                {
                    if (File.Exists(parametri.nomeCartella + "\\" + nomeFile))
                    {
                        File.Delete(parametri.nomeCartella + "\\" + nomeFile);
                        File.Move(parametri.nomeCartella + "\\" + nomeFileOriginale,
                            cartellaElabErrore + "\\" + nomeFileOriginale);
                    }
                }
                else
                    File.Move(parametri.nomeCartella + "\\" + nomeFile,
                              cartellaElabErrore + "\\" + nomeFile);
            }
            catch (Exception e)
            {
                eccezione = e.Message;
                scriviFileLog(nomeFileLog,
                    "Errore : " + eccezione);
            }
        }

        /// <summary>
        /// Returns the fourth character of annoCampagna, for example "2014" gives "4"; a null or
        /// shorter string throws inside Substring and falls back to "3".
        /// </summary>
        private string getAnnoRXC(string annoCampagna)
        {
            string rxcVal = "3";
            try
            {
                rxcVal = annoCampagna.Substring(3, 1);
            }
            catch
            {
                rxcVal = "3";
            }
            return rxcVal;
        }

        /// <summary>
        /// Trims every trailing backslash from the PATHFILE setting and adds one, so D:\pkg and
        /// D:\pkg\\ both give D:\pkg\.
        /// </summary>
        private void setSavePath()
        {
            char[] car = { '\\' };
            string pathPac = Properties.Settings.Default.PATHFILE.TrimEnd(car) + "\\";
            pathPacchetti = pathPac;
        }
    }
}
