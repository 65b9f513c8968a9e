/*
 * Holds the user-facing Italian texts of the declarations program as compile-time string
 * constants: notification labels, confirmation questions, error notices and numbered validation
 * errors. The file declares no methods and no shared state; other code reads these values by name.
 * The constants fall into two regions. In the first, some error texts end with a bracketed code,
 * as in "(Codice 0900)". In the second, every validation text starts with a four-digit code, and
 * the same digits end its constant name.
 */
using System.Windows.Forms;

namespace DichiarazioniReddituali {
    /// <summary>
    /// Has only public const members and no instance data, so creating an instance gains nothing;
    /// members are reached through the class name. C# copies const values into each caller at
    /// compile time, so a changed text only shows up in code that has been recompiled against the
    /// new value.
    /// </summary>
    class MessaggiErroreENotifica {
        #region Costanti Messaggi

        /// <summary>
        /// These are short labels without codes: a save outcome and the names of declaration states
        /// such as draft, acquired, transmitted and cancelled.
        /// </summary>
        public const string SALVATAGGIO_OK = "Salvataggio Riuscito!";
        public const string SALVATAGGIO_NO = "Salvataggio NON Riuscito!";
        public const string ACQUISIZIONE_DICHIARAZIONE = "Acquisizione della Dichiarazione";
        public const string DICHIARAZIONE_IN_BOZZA = "Dichiarazione in Bozza";
        public const string DICHIARAZIONE_ACQUISITA = "Dichiarazione Acquisita";
        public const string DICHIARAZIONE_TRASMESSA = "Dichiarazione Trasmessa";
        public const string DIC_ANNULLATA = "Dichiarazione Annullata";

        
        /// <summary>
        /// The three "not possible to cancel" texts are identical apart from their codes 0900, 0901
        /// and 0902. The code is the only part of the message that tells the three cases apart.
        /// </summary>
        public const string CANC_DIC = "Dichiarazione cancellata con successo!";
        public const string NO_CANC_DIC_ERRORE_IMPORTI = "NON è stato possibile cancellare la Dichiarazione (Codice 0900)";
        public const string NO_CANC_DIC_ERRORE_SOGGETTI = "NON è stato possibile cancellare la Dichiarazione (Codice 0901)";
        public const string NO_CANC_DIC_ERRORE_DIC = "NON è stato possibile cancellare la Dichiarazione (Codice 0902)";
        /// <summary>
        /// The texts from here to the foreign-address block are mostly yes/no questions or
        /// warnings. They ask the user to confirm a step that discards or changes data.
        /// </summary>
        public const string CANC_DIC_DOMANDA = "Sei sicuro di voler cancellare la Dichiarazione?";
        /// <summary>
        /// The "\n" splits the question onto two lines. The second line starts with a space, so it
        /// appears slightly indented.
        /// </summary>
        public const string CHIUDI_DOMANDA = "Sei sicuro di voler chiudere?\n I dati non salvati andranno persi";
        /// <summary>
        /// This constant and CHIUDI_PACCHETTO_DOMANDA hold exactly the same text. Changing one does
        /// not change the other.
        /// </summary>
        public const string CHIUDI_DOMANDA_2 = "Sei sicuro di voler chiudere?";
        public const string CHIUDI_PACCHETTO_DOMANDA = "Sei sicuro di voler chiudere?";
        public const string NUOVA_MATRICOLA_DOMANDA = "Sei sicuro di voler inserire una nuova matricola?\n I dati non salvati andranno persi";
        /// <summary>
        /// This warning says choosing the declaration type deletes all household members except the
        /// holder, and deletes all amounts. The "\n" places the final "Procedere?" on its own line.
        /// </summary>
        public const string DIC_BREVE_DOMANDA = "Attenzione avendo selezionato questo tipo di dichiarazione verranno cancellati tutti i componenti del nucleo familiare, eccetto il Titolare, e verranno cancellati tutti gli importi.\nProcedere?";
        /// <summary>
        /// Codes 0800 and 0801 use the same bracketed "(Codice ...)" form as the cancellation
        /// errors above.
        /// </summary>
        public const string TIPO_DIC_NON_PRESENTE_ERRORE = "Attenzione Tipo dichiarazione non presente. (Codice 0800)";
        public const string PROBLEMI_IMPOSTA_NUCLEO_ERRORE = "Nucleo non impostato correttamente. (Codice 0801)";
        public const string PASSAGGIO_A_MODIFICA = "Attenzione la Dichiarazione sta entrando nello stato di Bozza, procedere? ";
        public const string IMPOSTA_NUCLEO_SELEZIONARE_COMPONENTE_ERRORE = "Selezionare almeno un componente per il Sollecito";
        public const string CANCELLA_TUTTI_FIGLI_DOMANDA = "Attenzione il numero di figli selezionato è minore del numero di figli già presenti nella dichiarazione! Procedendo cancellerai tutti i figli; procedere?";
        /// <summary>
        /// Unlike its neighbours, this text starts with a dash and ends with "\n". That shape makes
        /// it read as one item when several such texts are joined into a list.
        /// </summary>
        public const string CANCELLA_TUTTI_FIGLI = "-Figli (il numero dei figli selezionato è minore del numero di figli presenti).\n";
        /// <summary>
        /// It has the same meaning as STATO_CIVILE_NON_NOTO_0044 further down but carries no code.
        /// The same holds for STATO_CIVILE_NON_VALIDO and its 0045 counterpart.
        /// </summary>
        public const string STATO_CIVILE_NON_NOTO = "Lo stato civile NON NOTO non può essere assegnato come nuovo stato civile.";
        public const string STATO_CIVILE_NON_VALIDO = "Lo stato civile selezionato non è valido rispetto a quello definito nella matricola.";
        public const string INDICARE_VAR_RED = "Indicare la variazione dei redditi rispetto all'anno precedente.";
        public const string CONTROLLARE_CAMPI = "Attenzione riempire correttamente i campi!";
        
        /// <summary>
        /// These texts report the result of a convalidation check. One covers a transmitted
        /// declaration, one covers a general refusal, and one reports that the declaration passed.
        /// </summary>
        public const string DIC_TRASMESSA_NON_CONVALIDABILE = "La dichiarazione è nello stato Trasmessa, non può essere convalidata.";
        public const string DIC_ERROR_NON_CONVALIDABILE = "La dichiarazione non può essere convalidata.";
        public const string DIC_CONTROLLO_PASSATO = "Dichiarazione corretta!";
        
        /// <summary>
        /// These three texts concern removing a household member. The first asks for confirmation;
        /// the others report that the deletion failed, or that saving after it failed.
        /// </summary>
        public const string RIMUOVI_FAMILIARE_DOMANDA = "Attenzione stai per eliminare il soggetto con tutti i suoi redditi. Continuare?";
        public const string IMPOSSIBILE_CANC_FAMILIARE_ERRORE = "Impossibile cancellare il soggetto.";
        public const string NO_SALVATAGGIO_POST_CANC_FAMILIARE_ERRORE = "Non è stato possibile salvare la dichiarazione dopo l'eliminazione del soggetto.";

        /// <summary>
        /// The question asks whether to continue acquiring the declaration when the spouse has
        /// filed a waiver.
        /// </summary>
        public const string CONIUGE_ESCLUSO_DOMANDA = "Il coniuge ha presentato dichiarazione di Rinuncia. Continuare con l'acquisizione della dichiarazione?";

        public const string SALVATAGGIO_ELENCO_FASE = "Salvataggio dell'Elenco di Dichiarazioni.";
        /// <summary>
        /// The spouse texts report adding the spouse to, or removing it from, the subjects who
        /// receive a reminder. CONIUGE_NON_RIMOVIBILE says the spouse stays while the holder is
        /// still selected.
        /// </summary>
        public const string CONIUGE_AGGIUNTO_SOLL = "Il coniuge è stato aggiunto ai soggetti sollecitati.";
        public const string CONIUGE_RIMOSSO_SOLL = "Il coniuge è stato rimosso dai soggetti sollecitati.";
        public const string CONIUGE_NON_RIMOVIBILE = "Il coniuge non può essere rimosso dai soggetti sollecitati. È legato al titolare! rimuovere prima il titolare.";

        #endregion

        #region Errori Validazione

        /// <summary>
        /// Each validation text has the form "NNNN description". The digits equal the constant
        /// name's suffix: DICHIARANTE_NON_SEL_0001 holds "0001 ...". Constants follow the form's
        /// topics, not numeric order, so 0027 sits between 0006 and 0007. Every code in this region
        /// is used once.
        /// </summary>
        public const string DICHIARANTE_NON_SEL_0001 = "0001 Dichiarante non selezionato.";
        public const string MATRICOLA_NON_PRE_0002 = "0002 La matricola inserita non è corretta.";
        public const string DATA_PRESENTAZIONE_NON_PRE_0003 = "0003 Manca la data di presentazione.";
        public const string CHK_ACQ_NON_PRE_0004 = "0004 Per procedere bisogna dichiarare di essere in possesso della richiesta sottoscritta dal pensionato.";
        public const string CF_DICHIARANTE_NON_PRE_0005 = "0005 Manca il Codice Fiscale(o Partita Iva) del dichiarante, oppure non è corretto.";
        public const string NOME_DICHIARANTE_NON_PRE_0006 = "0006 Il nome del dichiarante non trova riscontro nel Codice Fiscale.";
        /// <summary>
        /// The _PI_ variants 0027 and 0028 check the name and surname without referring to the
        /// Codice Fiscale. Their counterparts 0006 and 0007 check against it.
        /// </summary>
        public const string NOME_DICHIARANTE_NON_PRE_PI_0027 = "0027 Il nome del dichiarante non è corretto.";
        public const string COGNOME_DICHIARANTE_NON_PRE_0007 = "0007 Il cognome del dichiarante non trova riscontro nel Codice Fiscale.";
        public const string COGNOME_DICHIARANTE_NON_PRE_PI_0028 = "0028 Il cognome del dichiarante non è corretto.";
        public const string CHK_OBBLIGO_REDD_NON_PRE_0026 = "0026 Attenzione dichiarare ex obbligatorietà a presentare la dichiarazione ai sensi dell'Art. 2 della convenzione.";
        public const string CF_PRESENTANTE_NON_PRE_0034 = "0034 Manca il Codice Fiscale del soggetto che presenta la Dichiarazione, oppure non è corretto.";
        public const string PRESENTANTE_NON_SEL_0035 = "0035 Manca il soggetto che presenta la Dichiarazione.";
        public const string NOME_PRESENTANTE_NON_PRE_0036 = "0036 Il nome del soggetto che presenta la Dichiarazione non trova riscontro nel Codice Fiscale.";
        public const string COGNOME_PRESENTANTE_NON_PRE_0037 = "0037 Il cognome del soggetto che presenta la Dichiarazione non trova riscontro nel Codice Fiscale.";
        public const string DESCRIZIONE_PRESENTANTE_NON_PRE_0038 = "0038 Manca il tipo del soggetto che presenta la Dichiarazione oppure è errato.";
        public const string DESCRIZIONE_DICHIARANTE_NON_PRE_0042 = "0042 Manca il tipo del Dichiarante oppure è errato.";
        public const string CF_DIC_PRE_DIVERSI_0039 = "0039 Il Codice Fiscale del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.";
        public const string NOME_DIC_PRE_DIVERSI_0040 = "0040 Il Nome del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.";
        public const string COGNOME_DIC_PRE_DIVERSI_0041 = "0041 Il Cognome del soggetto che presenta la Dichiarazione non coincide con quello del Dichiarante.";
        public const string DIC_DECESSO_NON_APPLICABILE_0029 = "0029 Attenzione tipo Dichiarante non compatibile con il tipo di dichiarazione scelto.";
        public const string DIC_DECESSO_NON_APPLICABILE_0043 = "0043 Attenzione il soggetto che presenta la Dichiarazione non compatibile con il tipo di dichiarazione scelto.";

        /// <summary>
        /// Codes 0047 to 0051 report a missing part of the declarant's foreign address: street,
        /// house number, postcode, country or municipality.
        /// </summary>
        public const string DIC_ESPATRIO_INDIRIZZO_ESTERO_MANCANTE_0047 = "0047 Attenzione Inserire il nuovo indirizzo estero per il dichiarante.";
        public const string DIC_ESPATRIO_NUMCIVICO_ESTERO_MANCANTE_0048 = "0048 Attenzione Inserire il numero civico dell'indirizzo estero per il dichiarante.";
        public const string DIC_ESPATRIO_CAP_ESTERO_MANCANTE_0049 = "0049 Attenzione Inserire il CAP dell'indirizzo estero per il dichiarante.";
        public const string DIC_ESPATRIO_STATO_ESTERO_MANCANTE_0050 = "0050 Attenzione Selezionare lo stato dell'indirizzo estero per il dichiarante.";
        public const string DIC_ESPATRIO_COMUNE_ESTERO_MANCANTE_0051 = "0051 Attenzione Inserire il comune dell'indirizzo estero per il dichiarante.";

        /// <summary>
        /// Codes 0054 to 0058 report the same five address parts as present but incorrect. They are
        /// listed in street, number, postcode, country, municipality order, so 0058 comes before
        /// 0057 and 0056.
        /// </summary>
        public const string DIC_ESPATRIO_INDIRIZZO_ESTERO_ERRATO_0054 = "0054 Attenzione l'indirizzo estero del dichiarante non è corretto.";
        public const string DIC_ESPATRIO_NUMCIVICO_ESTERO_ERRATO_0055 = "0055 Attenzione il numero civico dell'indirizzo estero per il dichiarante non è corretto.";
        public const string DIC_ESPATRIO_CAP_ESTERO_ERRATO_0058 = "0058 Attenzione il CAP dell'indirizzo estero per il dichiarante non è corretto.";
        public const string DIC_ESPATRIO_STATO_ESTERO_ERRATO_0057 = "0057 Attenzione Lo stato dell'indirizzo estero per il dichiarante non è corretto.";
        public const string DIC_ESPATRIO_COMUNE_ESTERO_ERRATO_0056 = "0056 Attenzione il comune dell'indirizzo estero per il dichiarante non è corretto.";

        
        
        
        /// <summary>
        /// Code 0008 requires at least one subject to be selected.
        /// </summary>
        public const string SOGGETTI_NON_PRE_0008 = "0008 Si deve selezionare almeno un soggetto.";

        

        /// <summary>
        /// Codes 0009 to 0014 and 0021 to 0024, with 0044 to 0046, concern the holder's data. The
        /// texts of 0009, 0013 and 0014 match those of the family-member codes 0015, 0018 and 0019.
        /// </summary>
        public const string CF_RIENTRATO_TIT_NON_PRE_0009 = "0009 Non è stato inserito il CF rientrato, oppure non è corretto.";
        public const string NOME_TITOLARE_NON_PRE_0010 = "0010 Il nome del Titolare non trova riscontro nel Codice Fiscale.";
        public const string COGNOME_TITOLARE_NON_PRE_0011 = "0011 Il cognome del Titolare non trova riscontro nel Codice Fiscale.";
        /// <summary>
        /// Code 0012 needs at least one valid phone number or email. Codes 0021 to 0024 report a
        /// single badly formed email, certified-email, mobile or phone value.
        /// </summary>
        public const string EMAIL_O_NUMERO_NON_PRE_0012 = "0012 È necessario almeno un numero di telefono o un indirizzo email corretto.";
        public const string TIPO_VAR_CF_NON_PRE_0013 = "0013 Selezionare un tipo di variazione del Codice Fiscale.";
        public const string DIC_VAR_NON_PRE_0014 = "0014 Indicare se la Dichiarazione è variata rispetto l'anno precedente.";
        public const string EMAIL_NON_PRE_0021 = "0021 L'email inserita non è formalmente corretta.";
        public const string PEC_NON_PRE_0022 = "0022 L'email PEC inserita non è formalmente corretta.";
        public const string CELLULARE_NON_PRE_0023 = "0023 Il numero di cellulare inserito non è formalmente corretto.";
        public const string TELEFONO_NON_PRE_0024 = "0024 Il numero di telefono inserito non è formalmente corretto.";
        public const string STATO_CIVILE_NON_NOTO_0044 = "0044 Lo stato civile NON NOTO non può essere assegnato.";
        public const string STATO_CIVILE_NON_VALIDO_0045 = "0045 Lo stato civile selezionato non è valido rispetto a quello definito nella matricola.";
        /// <summary>
        /// Code 0046 requires the expatriation date to fall in the current year.
        /// </summary>
        public const string DATA_ESPATRIO_NON_VALIDA_0046 = "0046 Lo data di espatrio deve essere nell'anno corrente.";

        
        
        /// <summary>
        /// Codes 0015 to 0020 repeat checks like the holder's for a family member. Code 0025
        /// reports a subject already stored in the database.
        /// </summary>
        public const string CF_RIENTRATO_FAM_NON_PRE_0015 = "0015 Non è stato inserito il CF rientrato, oppure non è corretto.";
        public const string NOME_FAM_NON_PRE_0016 = "0016 Il nome del Famigliare non trova riscontro nel Codice Fiscale.";
        public const string COGNOME_FAM_NON_PRE_0017 = "0017 Il cognome del Famigliare non trova riscontro nel Codice Fiscale.";
        public const string TIPO_VAR_CF_NON_PRE_0018 = "0018 Selezionare un tipo di variazione del Codice Fiscale.";
        public const string DIC_VAR_NON_PRE_0019 = "0019 Indicare se la Dichiarazione è variata rispetto l'anno precedente.";
        public const string CF_EMESSO_FAM_NON_PRE_0020 = "0020 Non è stato inserito il CF, oppure non è corretto.";
        public const string SOGG_GIA_IN_DB_0025 = "0025 Il soggetto è già presente nel DB.";
        
        /// <summary>
        /// Codes 0030 to 0033 cover the acquirer's name, surname, Codice Fiscale and birth date.
        /// Unlike most texts in this region, they end without a full stop.
        /// </summary>
        public const string NOME_ACQUISITORE_ERRATO_0030 = "0030 Il nome dell'acquisitore non è corretto";
        public const string COGNOME_ACQUISITORE_ERRATO_0031 = "0031 Il cognome dell'acquisitore non è corretto";
        public const string CF_ACQUISITORE_ERRATO_0032 = "0032 Il Codice Fiscale dell'acquisitore non è corretto";
        public const string DATA_NASCITA_ACQUISITORE_ERRATO_0033 = "0033 La data di nascita dell'acquisitore non è corretta";
        #endregion
    }
}
