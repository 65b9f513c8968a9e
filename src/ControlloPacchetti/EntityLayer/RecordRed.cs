/*
 * Turns one line of a fixed-width declarations packet, or the same values passed one by one, into
 * a record for a dichiarante or a coniuge, and validates it as soon as it is built. Both
 * constructors fill every field, create an empty error list and set valido to true before calling
 * ValidaRecord, which relies on that order. ValidaRecord hands fields to the static checks of
 * UtilitaRed.ControlloreRecord, which receive the error list and valido by ref, with extra checks
 * when soggetto is "T". It shares Program.Errori and ControlloreFormale.bWarm with other code,
 * logs through Controlla when needed, and resets both before returning.
 */
using System;
using System.Collections.Generic;

namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer
{
    public class RecordRed
    {
        //campi di Importanza Matricola
        long idRecord;
        /// <summary>
        /// Built from 28 characters of the line; besides its own Valida flag, its CodiceFiscale,
        /// AnniRichiesti and CodiceStatoCivile, and the object itself, are handed to the checks in
        /// ValidaRecord.
        /// </summary>
        MatricolaRed matricola;
        string tipoRecord;          //idRecord = 1
        /// <summary>
        /// Decides which checks run: "T" adds the dichiarante checks, "C" adds only the dipendente
        /// check when codiceDichiarazione is "1", and any other value gets just the common checks.
        /// </summary>
        string soggetto;            //param: T:dichiarante, C:coniuge
        //campi codice fiscale
        string codiceFiscale;
        //campi anagrafici
        string cognome;
        string nome;
        /// <summary>
        /// Eight characters, checked together with dataDiPresentazione and soggetto, so the
        /// presentation date must already be set when validation reads it.
        /// </summary>
        string dataDiNascita;
        //campo Ente previdenziale
        string entePensionistico;   //INPS 1 - INPDAP 2
        //manifesto completezza
        string codiceRighi;
        //condizioni per fine calcolo
        string statoCivileConfermato;
        /// <summary>
        /// Checked for the dichiarante only, against dataDiPresentazione, the matricola's
        /// AnniRichiesti and CodiceStatoCivile, and statoCivileConfermato.
        /// </summary>
        string dataVariazioneStatoCivile;
        /// <summary>
        /// One character at offset 130, checked only when soggetto is "T".
        /// </summary>
        string coniugeDichiarato;
        /// <summary>
        /// Two characters, checked against the whole matricola rather than on its own.
        /// </summary>
        string confermaNumeroFigli;
        string codiceRighiFacoltativi;
        //database
        string codiceCertificazione;
        /// <summary>
        /// One character; "1" enables the ControllaLavoroDipendente check for either soggetto, and
        /// the value is also passed to ControllaDataEvento for the dichiarante.
        /// </summary>
        string codiceDichiarazione;
        /// <summary>
        /// Checked only for the dichiarante, together with dataDiPresentazione and
        /// codiceDichiarazione.
        /// </summary>
        string dataEvento;
        /// <summary>
        /// Reference date for the birth, event, civil-status-change and presentation checks, the
        /// last of which also receives dataDiAcquisizione.
        /// </summary>
        string dataDiPresentazione;
        /// <summary>
        /// Used only as the second argument to ControllaDataPresentazione, so it is checked only on
        /// dichiarante records.
        /// </summary>
        string dataDiAcquisizione;
        //redditi
        string reddito1RigoA1;
        /// <summary>
        /// The 22 amounts stay as text of up to nine characters each, are never converted to
        /// numbers here, and each goes through ControllaImporto on its own.
        /// </summary>
        string reddito2RigoA2;
        string reddito3RigoA3;
        string reddito4RigoA4;
        string reddito5RigoB1;
        string reddito6RigoB2;
        string reddito7RigoC1;
        string reddito8RigoD1;
        string reddito9RigoE1;
        string reddito10RigoE2;
        string reddito11RigoE3;
        string reddito12RigoF1;
        string reddito13RigoF2;
        string reddito14RigoF3;
        string reddito15RigoF4;
        string reddito16RigoG1;
        string reddito17RigoG2;
        string reddito18RigoH1;
        string reddito19RigoH2;
        string reddito20RigoH3;
        string reddito21RigoH4;
        string reddito22RigoH5;
        //validatori
        List<ErroreRed> listaErrori;
        /// <summary>
        /// Starts true; ValidaRecord clears it directly when the matricola is invalid and passes it
        /// by ref to every check so any of them can change it, and the public setter lets callers
        /// change it afterwards.
        /// </summary>
        bool valido;
        /// <summary>
        /// Takes every field already split; values are stored exactly as given, without the
        /// trimming the line-parsing constructor applies, and matricola must not be null because
        /// ValidaRecord reads matricola.Valida and matricola.ToString() first.
        /// </summary>
        public RecordRed(long idRecord, string tipoRecord, MatricolaRed matricola, string soggetto, string codiceFiscale, string cognome, string nome, string dataDiNascita, string entePensionistico, string codiceRighi, string statoCivileConfermato, string dataVariazioneStatoCivile, string coniugeDichiarato, string confermaNumeroFigli, string codiceRighiFacoltativi, string codiceCertificazione, string codiceDichiarazione, string dataEvento, string dataDiPresentazione, string dataDiAcquisizione, string reddito1RigoA1, string reddito2RigoA2, string reddito3RigoA3, string reddito4RigoA4, string reddito5RigoB1, string reddito6RigoB2, string reddito7RigoC1, string reddito8RigoD1, string reddito9RigoE1, string reddito10RigoE2, string reddito11RigoE3, string reddito12RigoF1, string reddito13RigoF2, string reddito14RigoF3, string reddito15RigoF4, string reddito16RigoG1, string reddito17RigoG2, string reddito18RigoH1, string reddito19RigoH2, string reddito20RigoH3, string reddito21RigoH4, string reddito22RigoH5)
        {
            //valori str
            this.idRecord = idRecord;
            this.tipoRecord = tipoRecord;
            this.matricola = matricola;
            this.soggetto = soggetto;
            this.codiceFiscale = codiceFiscale;
            this.cognome = cognome;
            this.nome = nome;
            this.dataDiNascita = dataDiNascita;
            this.entePensionistico = entePensionistico;
            this.codiceRighi = codiceRighi;
            this.statoCivileConfermato = statoCivileConfermato;
            this.dataVariazioneStatoCivile = dataVariazioneStatoCivile;
            this.coniugeDichiarato = coniugeDichiarato;
            this.confermaNumeroFigli = confermaNumeroFigli;
            this.codiceRighiFacoltativi = codiceRighiFacoltativi;
            this.codiceCertificazione = codiceCertificazione;
            this.codiceDichiarazione = codiceDichiarazione;
            this.dataEvento = dataEvento;
            this.dataDiPresentazione = dataDiPresentazione;
            this.dataDiAcquisizione = dataDiAcquisizione;
            this.reddito1RigoA1 = reddito1RigoA1;
            this.reddito2RigoA2 = reddito2RigoA2;
            this.reddito3RigoA3 = reddito3RigoA3;
            this.reddito4RigoA4 = reddito4RigoA4;
            this.reddito5RigoB1 = reddito5RigoB1;
            this.reddito6RigoB2 = reddito6RigoB2;
            this.reddito7RigoC1 = reddito7RigoC1;
            this.reddito8RigoD1 = reddito8RigoD1;
            this.reddito9RigoE1 = reddito9RigoE1;
            this.reddito10RigoE2 = reddito10RigoE2;
            this.reddito11RigoE3 = reddito11RigoE3;
            this.reddito12RigoF1 = reddito12RigoF1;
            this.reddito13RigoF2 = reddito13RigoF2;
            this.reddito14RigoF3 = reddito14RigoF3;
            this.reddito15RigoF4 = reddito15RigoF4;
            this.reddito16RigoG1 = reddito16RigoG1;
            this.reddito17RigoG2 = reddito17RigoG2;
            this.reddito18RigoH1 = reddito18RigoH1;
            this.reddito19RigoH2 = reddito19RigoH2;
            this.reddito20RigoH3 = reddito20RigoH3;
            this.reddito21RigoH4 = reddito21RigoH4;
            this.reddito22RigoH5 = reddito22RigoH5;
            //inizializzazione errori
            this.listaErrori = new List<ErroreRed>();
            //inizializzazione booleano
            this.valido = true;
            //-------------------------------------------CONTROLLI---------------------------------------------
            ValidaRecord();
        }
        /// <summary>
        /// Splits a fixed-width line by position: the line needs at least 358 characters, because
        /// the last amount ends at offset 357, or Substring throws ArgumentOutOfRangeException, and
        /// a null line throws before any field is set. Every field except the matricola text is
        /// trimmed, so a field made only of blanks becomes an empty string, and longer lines are
        /// accepted with the extra characters ignored.
        /// </summary>
        public RecordRed(long idRecord, string record)
        {
            //valori str
            this.idRecord = idRecord;
            // Offsets and lengths chain without gaps: each field starts where the previous one
            // ends, e.g. codiceFiscale at 30 for 16 characters ends at 45 and cognome starts at
            // 46.
            this.tipoRecord = record.Substring(0, 1).Trim();              //1
            // The 28 characters at offsets 1 to 28 go to MatricolaRed untrimmed, and soggetto
            // follows at 29.
            this.matricola = new MatricolaRed(record.Substring(1, 28));   //28
            this.soggetto = record.Substring(29, 1).Trim();               //1
            this.codiceFiscale = record.Substring(30, 16).Trim();         //16
            this.cognome = record.Substring(46, 32).Trim();               //32
            this.nome = record.Substring(78, 32).Trim();                  //32
            this.dataDiNascita = record.Substring(110, 8).Trim();         //8
            this.entePensionistico = record.Substring(118, 1).Trim();     //1
            this.codiceRighi = record.Substring(119, 2).Trim();           //2
            //condizioni per fine calcolo
            this.statoCivileConfermato = record.Substring(121, 1).Trim();       //1
            this.dataVariazioneStatoCivile = record.Substring(122, 8).Trim();   //8
            this.coniugeDichiarato = record.Substring(130, 1).Trim();           //1
            // Two characters at 131 and 132, followed by codiceRighiFacoltativi at 133.
            this.confermaNumeroFigli = record.Substring(131, 2).Trim();         //2
            //righi facoltativi
            this.codiceRighiFacoltativi = record.Substring(133, 1).Trim();      //1
            //database
            this.codiceCertificazione = record.Substring(134, 1).Trim();        //1 (DATABASE)
            // The block from offset 134 to 159 holds two one-character codes, then three
            // eight-character dates starting at 136, 144 and 152.
            this.codiceDichiarazione = record.Substring(135, 1).Trim();         //1 (DATABASE)
            this.dataEvento = record.Substring(136, 8).Trim();                  //8 (DATABASE)
            this.dataDiPresentazione = record.Substring(144, 8).Trim();         //8 (DATABASE)
            // Ends at offset 159, so the amounts begin right after at 160.
            this.dataDiAcquisizione = record.Substring(152, 8).Trim();          //8 (DATABASE)
            //redditi
            this.reddito1RigoA1 = record.Substring(160, 9).Trim();       //9
            // Amount n starts at 160 + 9 × (n − 1): reddito2RigoA2 at 169, and reddito22RigoH5 at
            // 160 + 189 = 349, ending at 357.
            this.reddito2RigoA2 = record.Substring(169, 9).Trim();       //9
            this.reddito3RigoA3 = record.Substring(178, 9).Trim();       //9
            this.reddito4RigoA4 = record.Substring(187, 9).Trim();       //9
            this.reddito5RigoB1 = record.Substring(196, 9).Trim();       //9
            this.reddito6RigoB2 = record.Substring(205, 9).Trim();       //9
            this.reddito7RigoC1 = record.Substring(214, 9).Trim();       //9
            this.reddito8RigoD1 = record.Substring(223, 9).Trim();       //9
            this.reddito9RigoE1 = record.Substring(232, 9).Trim();       //9
            this.reddito10RigoE2 = record.Substring(241, 9).Trim();      //9
            this.reddito11RigoE3 = record.Substring(250, 9).Trim();      //9
            this.reddito12RigoF1 = record.Substring(259, 9).Trim();      //9 
            this.reddito13RigoF2 = record.Substring(268, 9).Trim();      //9
            this.reddito14RigoF3 = record.Substring(277, 9).Trim();      //9
            this.reddito15RigoF4 = record.Substring(286, 9).Trim();      //9
            this.reddito16RigoG1 = record.Substring(295, 9).Trim();      //9
            this.reddito17RigoG2 = record.Substring(304, 9).Trim();      //9
            this.reddito18RigoH1 = record.Substring(313, 9).Trim();      //9
            this.reddito19RigoH2 = record.Substring(322, 9).Trim();      //9
            this.reddito20RigoH3 = record.Substring(331, 9).Trim();      //9
            this.reddito21RigoH4 = record.Substring(340, 9).Trim();      //9
            this.reddito22RigoH5 = record.Substring(349, 9).Trim();      //9
            //inizializzazione errore
            this.listaErrori = new List<ErroreRed>();
            //inizializzazione booleano
            this.valido = true;
            //-------------------------------------------CONTROLLI---------------------------------------------
            ValidaRecord();

        }
        //##################################### GETTERS #####################################################
        public long IdRecord { get { return idRecord; } }
        /// <summary>
        /// Read-only accessors over the stored fields; only Valido has a setter, and tipoRecord has
        /// no accessor.
        /// </summary>
        public MatricolaRed Matricola { get { return matricola; } }
        public string Soggetto { get { return soggetto; } }
        public string CodiceFiscale { get { return codiceFiscale; } }
        public string Cognome { get { return cognome; } }
        public string Nome { get { return nome; } }
        public string DataDiNascita { get { return dataDiNascita; } }
        public string EntePensionistico { get { return entePensionistico; } }
        public string CodiceRighi { get { return codiceRighi; } }
        public string StatoCivileConfermato { get { return statoCivileConfermato; } }
        public string DataVariazioneStatoCivile { get { return dataVariazioneStatoCivile; } }
        public string ConiugeDichiarato { get { return coniugeDichiarato; } }
        public string ConfermaNumeroFigli { get { return confermaNumeroFigli; } }
        public string CodiceRighiFacoltativi { get { return codiceRighiFacoltativi; } }
        public string CodiceCertificazione { get { return codiceCertificazione; } }
        public string CodiceDichiarazione { get { return codiceDichiarazione; } }
        public string DataEvento { get { return dataEvento; } }
        public string DataDiPresentazione { get { return dataDiPresentazione; } }
        public string DataDiAcquisizione { get { return dataDiAcquisizione; } }
        public string Reddito1RigoA1 { get { return reddito1RigoA1; } }
        public string Reddito2RigoA2 { get { return reddito2RigoA2; } }
        public string Reddito3RigoA3 { get { return reddito3RigoA3; } }
        public string Reddito4RigoA4 { get { return reddito4RigoA4; } }
        public string Reddito5RigoB1 { get { return reddito5RigoB1; } }
        public string Reddito6RigoB2 { get { return reddito6RigoB2; } }
        public string Reddito7RigoC1 { get { return reddito7RigoC1; } }
        public string Reddito8RigoD1 { get { return reddito8RigoD1; } }
        public string Reddito9RigoE1 { get { return reddito9RigoE1; } }
        public string Reddito10RigoE2 { get { return reddito10RigoE2; } }
        public string Reddito11RigoE3 { get { return reddito11RigoE3; } }
        public string Reddito12RigoF1 { get { return reddito12RigoF1; } }
        public string Reddito13RigoF2 { get { return reddito13RigoF2; } }
        public string Reddito14RigoF3 { get { return reddito14RigoF3; } }
        public string Reddito15RigoF4 { get { return reddito15RigoF4; } }
        public string Reddito16RigoG1 { get { return reddito16RigoG1; } }
        public string Reddito17RigoG2 { get { return reddito17RigoG2; } }
        public string Reddito18RigoH1 { get { return reddito18RigoH1; } }
        public string Reddito19RigoH2 { get { return reddito19RigoH2; } }
        public string Reddito20RigoH3 { get { return reddito20RigoH3; } }
        public string Reddito21RigoH4 { get { return reddito21RigoH4; } }
        public string Reddito22RigoH5 { get { return reddito22RigoH5; } }
        /// <summary>
        /// Returns the list object itself, so errors added through it become part of this record's
        /// errors.
        /// </summary>
        public List<ErroreRed> ListaErrori { get { return listaErrori; } }
        /// <summary>
        /// Setting it does not touch ListaErrori, so a record can be marked valid while still
        /// carrying errors, or the reverse.
        /// </summary>
        public bool Valido { get { return valido; } set { valido = value; } }
        //##################################################################################################
        //########################################### CONTROLLI ############################################
        //##################################################################################################

        private void ValidaRecord()
        {
            // An invalid matricola clears valido without adding an entry to listaErrori, and
            // validation goes on so the field errors are still collected.
            if (!matricola.Valida)
            {
                valido = false;
            }
            
            // Program.Errori is a static buffer shared across records; the log write below sends
            // this buffer, and it is emptied at the end, so each record's log text starts from its
            // own matricola text.
            Program.Errori = matricola.ToString();
            
            //--------Controllo Tipo Record--------
            UtilitaRed.ControlloreRecord.ControllaTipoRecord(this.tipoRecord, this.listaErrori, ref this.valido);

            //--------Controllo Soggetto--------
            UtilitaRed.ControlloreRecord.ControllaSoggetto(this.soggetto, this.listaErrori, ref this.valido);

            //--------Controllo Codice Fiscale--------
            UtilitaRed.ControlloreRecord.ControllaCodiceFiscale(this.codiceFiscale, this.listaErrori, ref this.valido);

            //--------Controllo Data di Nascita--------
            UtilitaRed.ControlloreRecord.ControllaDataNascita(this.dataDiNascita, this.dataDiPresentazione, this.soggetto, this.listaErrori, ref this.valido);

            //---------Controllo Nome---------
            UtilitaRed.ControlloreRecord.ControllaNome(this.nome, this.listaErrori, ref this.valido);

            //---------Controllo Cognome---------
            UtilitaRed.ControlloreRecord.ControllaCognome(this.cognome, this.listaErrori, ref this.valido);

            //---------Controllo Codice Certificazione---------
            UtilitaRed.ControlloreRecord.ControllaCodiceCertificazione(this.codiceCertificazione, this.listaErrori, ref this.valido);

            //---------Controllo Codice Dichiarazione---------
            UtilitaRed.ControlloreRecord.ControllaCodiceDichiarazione(this.codiceDichiarazione, this.listaErrori, ref this.valido);
                        

            //-------------Controllo se il Sesso Dichiarante e Sesso Coniuge sono compatibili------------
            UtilitaRed.ControlloreRecord.ControllaSessoTitolareConiugeIncompatibili(this.matricola.CodiceFiscale, this.codiceFiscale, this.soggetto, this.listaErrori, ref this.valido);

            //-------------Controllo se gli importi indicati sono valorizzati ------------
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito1RigoA1, this.listaErrori, ref this.valido);
            // Every amount goes through the same ControllaImporto call in field order, from
            // reddito1RigoA1 to reddito22RigoH5; each call receives the error list, so one record
            // may collect several amount errors.
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito2RigoA2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito3RigoA3, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito4RigoA4, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito5RigoB1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito6RigoB2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito7RigoC1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito8RigoD1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito9RigoE1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito10RigoE2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito11RigoE3, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito12RigoF1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito13RigoF2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito14RigoF3, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito15RigoF4, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito16RigoG1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito17RigoG2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito18RigoH1, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito19RigoH2, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito20RigoH3, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito21RigoH4, this.listaErrori, ref this.valido);
            UtilitaRed.ControlloreRecord.ControllaImporto(this.reddito22RigoH5, this.listaErrori, ref this.valido);

            // Receives the whole record instead of single fields and passes nothing by ref;
            // ControlloreFormale.bWarm, its class's static flag tested below, is the other way a
            // record reaches the log.
            UtilitaRed.ControlloreFormale.ControllaImportiMaggiori40000(this);

            //Case Dichiarante
            if (this.soggetto == "T")
            {
                //-------------Controllo sul codice se è stata inserita una stringa valida dell'ente pensionistico------------
                UtilitaRed.ControlloreRecord.ControllaEntePensionistico(this.entePensionistico, this.listaErrori, ref this.valido);

                //-------------Controllo se la data di presentazione è congruente al periodo temporale------------
                UtilitaRed.ControlloreRecord.ControllaDataPresentazione(this.dataDiPresentazione, this.dataDiAcquisizione, this.listaErrori, ref this.valido);
                
                //-------------Controllo sullo stato Civile------------
                UtilitaRed.ControlloreRecord.ControllaStatoCivileConfermato(this.statoCivileConfermato, this.listaErrori, ref this.valido);

                //-------------Controllo sulla data dell'evento o data decesso ------------
                UtilitaRed.ControlloreRecord.ControllaDataEvento(this.dataEvento, this.dataDiPresentazione, this.codiceDichiarazione, this.listaErrori, ref this.valido);

                //-------------Controllo se la data inserita è congruente al periodo temporale e deve essere minore della data di nascita e se lo stato civile e stato digitato sono compatibili------------
                UtilitaRed.ControlloreRecord.ControllaDataVariazioneStatoCivile(this.dataVariazioneStatoCivile, this.dataDiPresentazione, matricola.AnniRichiesti, matricola.CodiceStatoCivile, this.statoCivileConfermato, this.listaErrori, ref this.valido);

                //--------Controllo Codice Righi--------
                UtilitaRed.ControlloreRecord.ControllaCodiceRighi(this.codiceRighi, this.listaErrori, ref this.valido);

                //--------Controllo Coniuge Dichiarato--------
                UtilitaRed.ControlloreRecord.ControllaConiugeDichiarato(this.coniugeDichiarato, this.listaErrori, ref this.valido);

                //-------------Controllo del N figli a carico------------
                UtilitaRed.ControlloreRecord.ControllaConfermaNumeroFigli(this.confermaNumeroFigli, this.matricola, this.listaErrori, ref this.valido);

                //Se il codice dichiarazione è a 1 senza lavoro
                if (this.codiceDichiarazione == "1")
                {
                    // Runs only for the dichiarante with codiceDichiarazione "1", after all other
                    // dichiarante checks, using the matricola and the first two amounts.
                    UtilitaRed.ControlloreRecord.ControllaLavoroDipendente(
                            this.matricola,
                            this.reddito1RigoA1,
                            this.reddito2RigoA2,
                            this.soggetto,
                            this.codiceDichiarazione,
                            this.listaErrori,
                            ref this.valido
                        );
                }
            }
            //Case Coniuge
            if (this.soggetto == "C" && this.codiceDichiarazione == "1")
            {
                // Same check for the coniuge, which gets no other soggetto-specific check; a
                // soggetto other than "T" or "C" skips both blocks.
                UtilitaRed.ControlloreRecord.ControllaLavoroDipendente(
                   this.matricola,
                   this.reddito1RigoA1,
                   this.reddito2RigoA2,
                   this.soggetto,
                   this.codiceDichiarazione,
                   this.listaErrori,
                   ref this.valido
               );

            }
            //in caso di errore chiamo la funzione di scrivi log per creare/salvare/appendere il messaggio d'errore
            //bWarm va settato a false alla fine dei controlli per evitare di riportare warnings di altri run
            if (!this.valido || UtilitaRed.ControlloreFormale.bWarm)
            {
                // A record reaches this point if it is invalid or bWarm is set, even when valido
                // is still true; with no log file name set, the outcome is kept only in
                // listaErrori and valido.
                if (Controlla.nomeFileLog != null)
                {
                    Controlla.scriviFileLog(Controlla.nomeFileLog, Program.Errori);
                }
            }
            // The reset happens whether or not anything was written, so the next record always
            // starts with bWarm false.
            UtilitaRed.ControlloreFormale.bWarm = false;
            // Emptying the shared buffer keeps this record's text out of the next record's log
            // entry.
            Program.Errori = "";
        }
    }
}
