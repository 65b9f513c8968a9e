/*
 * Builds the header record of a fixed-width declaration file and validates it as soon as it is
 * constructed. One constructor takes the fields already split and the other cuts them from a
 * single header line; both set valida to true, create an empty error list and then call
 * ControllaTestata_NEW. That method passes five of the fields, the error list and valida by
 * reference to the static ControlloreTestata checks. If any check leaves the header invalid, it
 * writes the shared Program.Errori text to the log file.
 */
using System;
using System.Collections.Generic;
using DichiarazioniReddituali.ControlloPacchetti.UtilitaRed;

namespace DichiarazioniReddituali.ControlloPacchetti.EntityLayer {
    /// <summary>
    /// Every field is assigned only in the constructors and exposed only through getters, so a
    /// header's values and its validation result are fixed once it is built.
    /// </summary>
    public class TestataRecordRed {
        string tipoRecord;
        string dataGenerazioneFile;
        string tipologiaDichiarazione;
        string codiceFornitura;
        string tipoFornitore;
        string codiceFiscaleFornitore;
        string cognome;
        string nome;
        string denominazioneFornitore;
        string emailFornitore;
        string comuneResidenza;
        string provinciaResidenza;
        string indirizzo;
        string cap;
        string domiciliazione;
        bool valida;
        List<ErroreRed> listaErrori;

        /// <summary>
        /// Stores the given fields unchanged, without trimming. The testataValida argument is not
        /// read; validity comes only from the checks run at the end.
        /// </summary>
        public TestataRecordRed( string tipoRecord, string dataGenerazioneFile, string tipologiaDichiarazione, string codiceFornitura, string tipoFornitore, string codiceFiscaleFornitore, string cognome, string nome, string denominazioneFornitore, string emailFornitore, string comuneResidenza, string provinciaResidenza, string indirizzo, string cap, string domiciliazione, string testataValida,string tipoCampagna, string annoCampagna) {
            this.tipoRecord = tipoRecord;
            this.dataGenerazioneFile = dataGenerazioneFile;
            this.tipologiaDichiarazione = tipologiaDichiarazione;
            this.codiceFornitura = codiceFornitura;
            this.tipoFornitore = tipoFornitore;
            this.codiceFiscaleFornitore = codiceFiscaleFornitore;
            this.cognome = cognome;
            this.nome = nome;
            this.denominazioneFornitore = denominazioneFornitore;
            this.emailFornitore = emailFornitore;
            this.comuneResidenza = comuneResidenza;
            this.provinciaResidenza = provinciaResidenza;
            this.indirizzo = indirizzo;
            this.cap = cap;
            this.domiciliazione = domiciliazione;
            valida = true;
            listaErrori = new List<ErroreRed>();
            ControllaTestata_NEW(tipoCampagna,annoCampagna);
        }

        /// <summary>
        /// Cuts each field at a fixed offset and width and trims its padding, so the line must hold
        /// at least 267 characters (offset 266 plus one). A shorter line makes Substring throw
        /// ArgumentOutOfRangeException, and a null line throws before any check runs.
        /// </summary>
        public TestataRecordRed( string testata,string tipoCampagna, string annoCampagna ) {
            tipoRecord = testata.Substring( 0, 1 ).Trim();
            dataGenerazioneFile = testata.Substring( 1, 8 ).Trim();
            tipologiaDichiarazione = testata.Substring( 9, 4 ).Trim();
            codiceFornitura = testata.Substring( 13, 2 ).Trim();
            tipoFornitore = testata.Substring( 15, 1 ).Trim();
            // Offset 16 with width 16 takes characters 16 to 31, the span just after the
            // one-character supplier type at offset 15.
            codiceFiscaleFornitore = testata.Substring( 16, 16 ).Trim();
            cognome = testata.Substring( 32, 32 ).Trim();
            nome = testata.Substring( 64, 32 ).Trim();
            denominazioneFornitore = testata.Substring( 96, 36 ).Trim();
            emailFornitore = testata.Substring( 132, 50 ).Trim();
            comuneResidenza = testata.Substring( 182, 36 ).Trim();
            provinciaResidenza = testata.Substring( 218, 3 ).Trim();
            indirizzo = testata.Substring( 221, 40 ).Trim();
            cap = testata.Substring( 261, 5 ).Trim();
            domiciliazione = testata.Substring( 266, 1 ).Trim();
            valida = true;
            listaErrori = new List<ErroreRed>();
            ControllaTestata_NEW( tipoCampagna,annoCampagna );
        }
    #region proprières

        public string TipoRecord {
            get { return tipoRecord; }
        }

        public string DataGenerazioneFile {
            get { return dataGenerazioneFile; }
        }

        public string TipologiaDichiarazione {
            get { return tipologiaDichiarazione; }
        }

        public string CodiceFornitura {
            get { return codiceFornitura; }
        }

        public string TipoFornitore {
            get { return tipoFornitore; }
        }

        public string CodiceFiscaleFornitore {
            get { return codiceFiscaleFornitore; }
        }

        public string Cognome {
            get { return cognome; }
        }

        public string Nome {
            get { return nome; }
        }

        public string DenominazioneFornitore {
            get { return denominazioneFornitore; }
        }

        /// <summary>
        /// Lowercases the address each time it is read, while the stored field keeps the case it
        /// was built with.
        /// </summary>
        public string EmailFornitore {
            get { return emailFornitore.ToLower(); }
        }

        public string ComuneResidenza {
            get { return comuneResidenza; }
        }

        public string ProvinciaResidenza {
            get { return provinciaResidenza; }
        }

        public string Indirizzo {
            get { return indirizzo; }
        }

        public string Cap {
            get { return cap; }
        }

        public string Domiciliazione {
            get { return domiciliazione; }
        }

        public bool Valida {
            get {
                return valida;
            }
        }

        /// <summary>
        /// Returns the list object itself, so changes a caller makes to it affect this header.
        /// </summary>
        public List<ErroreRed> ListaErrori {
            get {
                return listaErrori;
            }
        }

    #endregion

        private void ControllaTestata_NEW( string tipoCampagna, string annoCampagna ) {
            // Program.Errori is static and shared. Clearing it here means the text written to the
            // log holds only what builds up while these five checks run.
            Program.Errori = "";

            // Only these five fields are checked; the name, address and other fields are stored
            // without validation. The campaign type and year are used only by the date check.
            ControlloreTestata.ControllaTipoRecord( tipoRecord, listaErrori, ref valida );
            ControlloreTestata.ControllaDataGenerazioneFile_NEW( dataGenerazioneFile, listaErrori, ref valida,tipoCampagna,annoCampagna );
            ControlloreTestata.ControllaTipologiaDichiarazione( tipologiaDichiarazione, listaErrori, ref valida );            
            ControlloreTestata.ControllaCodiceFornitura( codiceFornitura, listaErrori, ref valida );
            ControlloreTestata.ControllaCodiceFiscaleFornitore( codiceFiscaleFornitore, listaErrori, ref valida );

            // Writes to the log only when the header ended up invalid and a log file name has been
            // set.
            if( !valida && Controlla.nomeFileLog != null ) {
                Controlla.scriviFileLog( Controlla.nomeFileLog, Program.Errori );
            }
            // Clears the shared text again so the next record's messages start from empty.
            Program.Errori = "";
        }

    }
}
