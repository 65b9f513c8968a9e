using System;
using System.Collections.Generic;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    /// <summary>
    /// rappresenta la scompattazione della riga del fornitore (parte iniziale del file) proveniente dal file ottenuto dal TeleFisc
    /// </summary>
    public class FornitoreRigaScompattata
    {
        /// <summary>
        /// errori riscontrati durante lo scompattamento del record
        /// </summary>
        public List<TipoErrore> errori { get; set; }

        /// <summary>
        /// indica se si è riusciti a valorizzare i campi a partire dalla riga del packet
        /// </summary>
        public bool isValorizzato { get; set; }

        #region CAMPI DI "FORNITORE"

        //regioni corrispondenti alle etichette del file in base alle pagine del documento TeleFisc PACKET_specifiche_tecniche pag. 22
        /* il valore nel file non comprende il rispettivo nome del campo o le parentesi quadre */

        #region TIPO RECORD

        /// <summary>
        /// Valore conrispondente al "Tipo record" del fornitore proveniente dal file
        /// </summary>
        public string TipoRecord { get; set; }
        #endregion
        #region DATA GENERAZIONE FILE

        /// <summary>
        /// Valore corrispondente a "Data di generazione del file" proveniente dal file
        /// </summary>
        public DateTime DataGenerazioneDelFile { get; set; }
        #endregion
        #region TIPOLOGIA DICHIARAZIONE

        /// <summary>
        /// Valore corrispondente alla "Tipologia dichiarazioni" proveniente dal file
        /// </summary>
        public string TipologiaDichiarazione { get; set; }
        #endregion
        #region CODICE FORNITURA

        /// <summary>
        /// Valore corrispondente a "Codice fornitura" proveniente dal file
        /// </summary>
        public string CodiceFornitura { get; set; }
        #endregion
        #region TIPO FORNITORE

        /// <summary>
        /// Valore corrispondente a "Tipo fornitore" proveniente dal file
        /// </summary>
        public int TipoFornitore { get; set; }
        #endregion
        #region CODICE FISCALE DEL FORNITORE

        /// <summary>
        /// Valore corrispondente a "Codice fiscale del fornitore" proveniente dal file
        /// </summary>
        public string CodiceFiscaleDelFornitore { get; set; }
        #endregion
        #region COGNOME

        /// <summary>
        /// Valore corrispondente a "Cognome" proveniente dal file
        /// </summary>
        public string Cognome { get; set; }
        #endregion
        #region NOME

        /// <summary>
        /// Valore corrispondente a "Nome" proveniente dal file
        /// </summary>
        public string Nome { get; set; }
        #endregion
        #region DENOMINAZIONE DEL FORNITORE

        /// <summary>
        /// Valore corrispondente a "Denominazione del fornitore" proveniente dal file
        /// </summary>
        public string DenominazioneDelFornitore { get; set; }
        #endregion
        #region E-mail DEL FORNITORE

        /// <summary>
        /// Valore corrispondente a "E-mail del fornitore" proveniente dal file
        /// </summary>
        public string E_mailDelFornitore { get; set; }
        #endregion
        #region COMUNE DI RESIDENZA

        /// <summary>
        /// Valore corrispondente a "Comune di residenza" proveniente dal file
        /// </summary>
        public string ComuneDiResidenza { get; set; }
        #endregion
        #region PROVINCIA DI RESIDENZA

        /// <summary>
        /// Valore corrispondente a "Provincia di residenza" proveniente dal file
        /// </summary>
        public string ProvinciaDiResidenza { get; set; }
        #endregion
        #region INDIRIZZO (VIA E NUMERO CIVICO)

        /// <summary>
        /// Valore corrispondente all'"Indirizzo (via e n° civico) proveniente dal file
        /// </summary>
        public string Indirizzo { get; set; }
        #endregion
        #region CAP

        /// <summary>
        /// Valore corrispondente al "CAP" proveniente dal file
        /// </summary>
        public string CAP { get; set; }
        #endregion
        #region DOMICILIAZIONE

        /// <summary>
        /// Valore corrispondente alla "Domiciliazione" proveniente dal file
        /// </summary>
        public int Domiciliazione { get; set; }
        #endregion
        #region FILLER

        /// <summary>
        /// Valore corrispondente ai cartteri spazio aggiunti dal sistema e provenienti dal file
        /// </summary>
        public string FillerRiempitivo { get; set; }
        #endregion
        #region SEPARATORI

        /// <summary>
        /// Valore corrispondente al separatore '|' posizionato dal sistema ed ottenuto dal file
        /// </summary>
        public string Separatori { get; set; }
        #endregion

        #endregion


        /// <summary>
        /// enumeratore che indica l'errore di mancata valorizzazione dei campi (riempiti parzialmente o per niente)
        /// </summary>
        [Serializable()]
        public enum TipoErrore
        {
            /// <summary>
            /// Campo Tipo record
            /// </summary>
            TipoRecord,
            /// <summary>
            /// Campo Data di generazione del file
            /// </summary>
            DataGenerazioneDelFile,
            /// <summary>
            /// Campo Tipologia dichiarazioni
            /// </summary>
            TipologiaDichiarazione,
            /// <summary>
            /// Campo Codice fornitura"
            /// </summary>
            CodiceFornitura,
            /// <summary>
            /// Campo Tipo fornitore
            /// </summary>
            TipoFornitore,
            /// <summary>
            /// Campo Codice fiscale del fornitore
            /// </summary>
            CodiceFiscaleDelFornitore,
            /// <summary>
            /// Campo Cognome
            /// </summary>
            Cognome,
            /// <summary>
            /// Campo Nome
            /// </summary>
            Nome,
            /// <summary>
            /// Campo Denominazione del fornitore
            /// </summary>
            DenominazioneDelFornitore,
            /// <summary>
            /// Campo E-mail del fornitore
            /// </summary>
            E_mailDelFornitore,
            /// <summary>
            /// Campo Comune di residenza
            /// </summary>
            ComuneDiResidenza,
            /// <summary>
            /// Campo Provincia di residenza
            /// </summary>
            ProvinciaDiResidenza,
            /// <summary>
            /// Campo Indirizzo (via e n° civico)
            /// </summary>
            Indirizzo,
            /// <summary>
            /// Campo CAP
            /// </summary>
            CAP,
            /// <summary>
            /// Campo Domiciliazione
            /// </summary>
            Domiciliazione,
        }

        /// <summary>
        /// Costruttore della classe FornitoreRigaScompattata
        /// </summary>
        public FornitoreRigaScompattata()
        {
            // The list starts empty rather than null, so callers can always enumerate it or add to
            // it; an empty list alone does not mean the parse succeeded, which is why
            // isValorizzato is kept as a separate flag.
            this.errori = new List<TipoErrore>();

            // A new instance counts as not filled until the parser has assigned the fields from
            // the header line, so a default-constructed object is never mistaken for valid data.
            this.isValorizzato = false;
        }

    }
}
