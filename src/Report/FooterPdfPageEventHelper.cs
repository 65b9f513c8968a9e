/*
 * Builds two blocks of PDF text for a declaration form with iTextSharp: the personal-data notice,
 * and the declaration of responsibility with the presenter's details and signature labels. Each
 * method returns a Phrase for the caller to place in the document, and the page-end event is
 * overridden but draws nothing. ScriviBloccoDAtiPersonali appends to a Phrase held in a field,
 * while ImpostaDichiarazioneObbligatoria builds a new Phrase on each call, so only the first keeps
 * state between calls.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.Report
{
    public class FooterPdfPageEventHelper : PdfPageEventHelper
    {
        private PdfContentByte cb;
        private PdfPTable footer;
        /// <summary>
        /// Shared by every call to ScriviBloccoDAtiPersonali: each call appends the full notice
        /// again, so a second call on the same instance returns the text twice.
        /// </summary>
        Phrase infoPhrase = new Phrase();
        
        public FooterPdfPageEventHelper()
        {
            
        }
        
        /// <summary>
        /// Restituisce un oggetto di tipo <b>Phrase</b> contenente la frase relativa al trattamento
        /// dei dati.
        /// </summary>
        public Phrase ScriviBloccoDAtiPersonali()
        {
            // setto il font da utilizzare per le informazioni
            Font fontInformazioni = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));

            Font fFontNormal_1 = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontMonoSpaced_1 = FontFactory.GetFont("courier", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontBold_1 = FontFactory.GetFont("verdana", 8, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontNormal_2 = FontFactory.GetFont("verdana", 10, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontBold_2 = FontFactory.GetFont("verdana", 10, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontMonoSpaced_2 = FontFactory.GetFont("courier", 11, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontNormal_3 = FontFactory.GetFont("verdana", 12, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontItalic_3 = FontFactory.GetFont("verdana", 12, Font.ITALIC, new iTextSharp.text.BaseColor(0, 0, 0));
            Font fFontBold_3 = FontFactory.GetFont("verdana", 12, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));

            // Chunks are joined with no separator, so the break between two pieces rests on the
            // spaces each string carries at its start or end.
            infoPhrase.Add(new Chunk("(Art. 13 del d. lgs. 30 giugno 2003, n. 196, recante “Codice in materia di protezione dei dati personali”). ", fontInformazioni));
            infoPhrase.Add(new Chunk("L’ Landerio con sede in Roma, via Esempio, 1, in qualità di Titolare del trattamento, la informa che ", fontInformazioni));
            infoPhrase.Add(new Chunk(" tutti i dati personali che la riguardano, compresi quelli sensibili e giudiziari, raccolti attraverso ", fontInformazioni));
            infoPhrase.Add(new Chunk(" la compilazione del presente modulo, saranno trattati in osservanza dei presupposti e dei limiti stabiliti ", fontInformazioni));
            infoPhrase.Add(new Chunk(" dal Codice, nonché dalla legge e dai regolamenti, al fine di svolgere le funzioni  istituzionali in ", fontInformazioni));
            infoPhrase.Add(new Chunk(" materia previdenziale, fiscale, assicurativa, assistenziale e amministrativa su base sanitaria. ", fontInformazioni));
            infoPhrase.Add(new Chunk(" Il trattamento dei dati avverrà, anche con l'utilizzo di strumenti elettronici, ad opera di dipendenti", fontInformazioni));
            infoPhrase.Add(new Chunk(" dell'Istituto opportunamente incaricati e istruiti, attraverso logiche strettamente correlate alle ", fontInformazioni));
            infoPhrase.Add(new Chunk(" finalità per le quali sono raccolti; eccezionalmente potranno conoscere i suoi dati altri soggetti,", fontInformazioni));
            infoPhrase.Add(new Chunk(" che forniscono servizi o svolgono attività strumentali per conto dell'Landerio e operano in qualità di ", fontInformazioni));
            infoPhrase.Add(new Chunk(" Responsabili designati dall'Istituto. I suoi dati personali potranno essere comunicati, se strettamente ", fontInformazioni));
            infoPhrase.Add(new Chunk(" necessario per la definizione della pratica, ad altri soggetti pubblici o privati, tra cui Istituti di ",fontInformazioni));
            infoPhrase.Add(new Chunk(" credito o Uffici Postali, altre Amministrazioni, Enti o Casse di previdenza obbligatoria. ",fontInformazioni));
            infoPhrase.Add(new Chunk("Il conferimento dei dati è obbligatorio e la mancata fornitura potrà comportare impossibilità ",fontInformazioni));
            infoPhrase.Add(new Chunk(" o ritardi nella definizione dei  procedimenti che la riguardano. ",fontInformazioni));
            infoPhrase.Add(new Chunk(" L'Landerio la informa, infine, che è nelle sue facoltà esercitare il diritto di  ",fontInformazioni));
            infoPhrase.Add(new Chunk(" accesso previsto dall'art. 7 del Codice, rivolgendosi direttamente ",fontInformazioni));
            infoPhrase.Add(new Chunk(" al direttore della struttura territorialmente competente all'istruttoria ",fontInformazioni));
            infoPhrase.Add(new Chunk(" della presente domanda; se si tratta di una agenzia o una filiale, l'istanza  ",fontInformazioni));
            infoPhrase.Add(new Chunk(" deve essere presentata al direttore provinciale, ",fontInformazioni));
            infoPhrase.Add(new Chunk(" anche per il tramite dell'agenzia o filiale stessa. ",fontInformazioni));

            // Returns the infoPhrase field itself, so later changes to the returned Phrase also
            // change the field.
            return infoPhrase;
        }





        /// <summary>
        /// Restituisce un oggetto di tipo <b>Phrase</b> contenente la frase relativa alle dichiarazioni di
        /// responsabilità, ai dati del presentante e al nome e al cognome del presentante.
        /// </summary>
        public Phrase ImpostaDichiarazioneObbligatoria(string tipoUtente, string dataDichiarazione,
            string TipoDich, string cfPresentante, string cognomePresentante, string nomePresentante,
            string dsTipoPresentante, string tipoPresentante, string denominazioneCAF)
        {

            // Stays empty for any code other than the six handled below, null included, so the
            // role line then ends right after its label.
            string TipoPresentante = "";

            switch (tipoPresentante)
            {
                case "T":
                    TipoPresentante = "Titolare";
                    break;
                case "C":
                    TipoPresentante = "Coniuge";
                    break;
                case "F":
                    TipoPresentante = "Figlio";
                    break;
                case "D":
                    TipoPresentante = "Delegato";
                    break;
                case "R":
                    TipoPresentante = "Rappresentante Legale";
                    break;
                // Code A takes its wording from dsTipoPresentante instead of a fixed label.
                case "A":
                    TipoPresentante = dsTipoPresentante;
                    break;

                default:
                    break;
            }

            // A new Phrase is built on every call. It receives the heading, the legal statement,
            // the optional undertaking, the date, the presenter's fiscal code and name, the role,
            // and two space-padded signature labels. The tipoUtente and denominazioneCAF arguments
            // are not read here.
            Phrase PresFirmaPhrase = new Phrase();

            Font FontFooter = FontFactory.GetFont("verdana", 8, Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));

            // Bold blue 10-point sets the heading apart from the 8-point body.
            Font FontNote = FontFactory.GetFont("verdana", 10, Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 230));


            PresFirmaPhrase.Add(new Chunk("DICHIARAZIONE DI RESPONSABILITA’", FontNote));
            PresFirmaPhrase.Add(new Chunk("\n", FontFooter));
            PresFirmaPhrase.Add(new Chunk("Il sottoscritto, consapevole delle responsabilità penali che si assume per falsità in atti e dichiarazioni ", FontFooter));
            PresFirmaPhrase.Add(new Chunk("mendaci (artt. 75 e 76 del D.P.R. N. 445/2000), dichiara che i dati indicati sono completi e veritieri. ", FontFooter));

            // Type "4" leaves out the undertaking to report changes within 30 days; every other
            // value, null included, keeps it.
            if (TipoDich != "4")
            {
                PresFirmaPhrase.Add(new Chunk("Si impegna a comunicare, entro 30 giorni dal verificarsi, qualsiasi variazione consapevole che l’omessa o ", FontFooter));
                PresFirmaPhrase.Add(new Chunk("incompleta comunicazione dei fatti influenti sul diritto o sulla misura della pensione, comporta anche il ", FontFooter));
                PresFirmaPhrase.Add(new Chunk("recupero delle somme riscosse indebitamente.", FontFooter));
            }
            PresFirmaPhrase.Add(new Chunk("\n", FontFooter));
            // Reads dataDichiarazione as digits with no separators: characters 0-3 are the year,
            // 4-5 the month and 6-7 the day, printed as day/month/year. A string under 8
            // characters throws ArgumentOutOfRangeException, and extra characters are ignored.
            PresFirmaPhrase.Add(new Chunk("Data presentazione " + dataDichiarazione.Substring(6, 2) + "/" + dataDichiarazione.Substring(4, 2) + "/" + dataDichiarazione.Substring(0, 4), FontFooter));
            PresFirmaPhrase.Add(new Chunk("\nModulo presentato da:  ", FontFooter));
            
            // Values are inserted as given, so a null name or code prints as nothing after its
            // label.
            PresFirmaPhrase.Add(new Chunk("CF: " + cfPresentante + "     Cognome: " + cognomePresentante + "     Nome: " + nomePresentante, FontFooter));
            PresFirmaPhrase.Add(new Chunk("\nIn qualità di: " + TipoPresentante, FontFooter));

                        
            PresFirmaPhrase.Add(new Chunk("\n", FontFooter));
            // PadLeft brings the 21-character label to 450 characters, adding 429 leading spaces;
            // these spaces, not an alignment setting, decide where the label falls.
            PresFirmaPhrase.Add(new Chunk("Firma del dichiarante".PadLeft(450, ' '), FontFooter));
            PresFirmaPhrase.Add(new Chunk("\n", FontFooter));
            // The 41-character label is padded to 436 characters, leaving 395 leading spaces.
            PresFirmaPhrase.Add(new Chunk("Timbro e firma del soggetto convenzionato".PadLeft(436, ' '), FontFooter));

            return PresFirmaPhrase;
                     
        }

        /// <summary>
        /// Overridden with an empty body, so nothing is drawn when a page ends; this class never
        /// adds the two phrases to a document itself.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
        }

    }
}
