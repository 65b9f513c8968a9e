/*
 * Builds a one-off PDF statement, with iTextSharp, that a pensioner has moved residence abroad,
 * and then opens it. ScriviDocumento assembles the A4 document in a MemoryStream in this order: a
 * header with the logo and the model code with matricola, the provider's certification, the
 * declarant's line, and the foreign address. The signature phrase and the personal-data block
 * supplied by FooterPdfPageEventHelper follow. Only when every step succeeds are the bytes written
 * under Program.PercorsoTempPdf and the file started. Set fornitore and TipoUtente before calling
 * ScriviDocumento: AddPhraseEsonero reads fornitore whenever TipoUtente is not A, B or C, while
 * the signature text takes the provider from Program.FORNITORE.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DichiarazioniReddituali.DataAccessLayer;
using DichiarazioniReddituali.BusinessEntityLayer;
using System.Linq;

namespace DichiarazioniReddituali.Report
{
    public class StampaEspatrio2013 
    {
        /// <summary>
        /// Read only by AddPhraseEsonero; the signature block uses Program.FORNITORE instead.
        /// </summary>
        public ANAGRAFICAFORNITORE fornitore;

        // Font del documento PDF
        public string TipoUtente = string.Empty;
        protected iTextSharp.text.Font oFontNormal_8 = iTextSharp.text.FontFactory.GetFont("verdana", 8f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontMonoSpaced_8 = iTextSharp.text.FontFactory.GetFont("courier", 8f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontBold_8 = iTextSharp.text.FontFactory.GetFont("verdana", 8f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontNormal_10 = iTextSharp.text.FontFactory.GetFont("verdana", 10f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontBold_10 = iTextSharp.text.FontFactory.GetFont("verdana", 10f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        /// <summary>
        /// Despite its name, this font is 11-point bold Courier.
        /// </summary>
        protected iTextSharp.text.Font oFontMonoSpaced_10 = iTextSharp.text.FontFactory.GetFont("courier", 11f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontNormal_12 = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontItalic_12 = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.ITALIC, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontBold_12 = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0));
        protected iTextSharp.text.Font oFontBold_12_Blue = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 230));
        protected iTextSharp.text.Font oFontBold_12_RED = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(230, 0, 0));
        protected iTextSharp.text.Font oFontBold_14_Red = iTextSharp.text.FontFactory.GetFont("verdana", 14f, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(230, 0, 0));

        /// <summary>
        /// Pure blue, used for the model code and the matricola in the header.
        /// </summary>
        private iTextSharp.text.Font oFontNormal_12Blue = iTextSharp.text.FontFactory.GetFont("verdana", 12f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0xff));

        public void ScriviDocumento(DichiarazioneReddituale dichiarazioneRED)
        {
            // Holds the PDF until the finally block. doc.Close must run first so that the bytes
            // are complete.
            MemoryStream ms = new MemoryStream();
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);

            PdfWriter writer = null;
            bool stampaCompleta = false;

            try
            {
                writer = PdfWriter.GetInstance(doc, ms);
                // The same helper object is used further down to build the signature phrase and
                // the personal-data block.
                FooterPdfPageEventHelper pageEventHelper = new FooterPdfPageEventHelper();
                writer.PageEvent = pageEventHelper;
                
                doc.Open();

                doc.PageCount = 1;

                Phrase phrase = new Phrase("\n");

             
                // Riaggancio del titolare
                Soggetto soggetto = dichiarazioneRED.Nucleo.getTitolare();
                // Without a holder none of the body is added, yet stampaCompleta is still set to
                // true.
                if (soggetto != null)
                {
                    Table intestazione = new Table(3);
                    intestazione.Border = Rectangle.NO_BORDER;
                    intestazione.Width = 100;
                    // Relative widths: logo 40, empty spacer 10, model block 40.
                    intestazione.SetWidths(new int[] { 40, 10, 40 });
                    intestazione.Cellpadding = 0f;
                    intestazione.Cellspacing = 0f;

                    Cell rangeLogo = new Cell();
                    rangeLogo.Border = Rectangle.NO_BORDER;
                    rangeLogo.HorizontalAlignment = Element.ALIGN_LEFT;
                    rangeLogo.VerticalAlignment = Element.ALIGN_TOP;

                    Cell rangeCell2 = new Cell();
                    rangeCell2.Border = Rectangle.NO_BORDER;
                    rangeCell2.HorizontalAlignment = Element.ALIGN_LEFT;
                    rangeCell2.VerticalAlignment = Element.ALIGN_TOP;

                    Cell rangeModello = new Cell();
                    rangeModello.Border = Rectangle.NO_BORDER;
                    rangeModello.HorizontalAlignment = Element.ALIGN_LEFT;
                    rangeModello.VerticalAlignment = Element.ALIGN_TOP;

                    AddLogoInps(rangeLogo);
                    AddPhraseModello(dichiarazioneRED.MATRICOLA.MatricolaCompleta, "Mod. CERT. RED/5", rangeModello);
                    intestazione.AddCell(rangeLogo);
                    intestazione.AddCell(rangeCell2);
                    intestazione.AddCell(rangeModello);

                    doc.Add(intestazione);

                    // Holds the COMUNICAZIONE heading. It is added to the document after the
                    // provider's certification text, so that text appears above the heading.
                    Table tabellaEsonero = new Table(1);
                    tabellaEsonero.Border = Rectangle.NO_BORDER;
                    tabellaEsonero.Width = 100;
                    tabellaEsonero.SetWidths(new int[] { 100 });
                    tabellaEsonero.Cellpadding = 10f;
                    tabellaEsonero.Cellspacing = 0f;

                    Cell rangeEsonero = new Cell();
                    rangeEsonero.Border = Rectangle.NO_BORDER;
                    rangeEsonero.HorizontalAlignment = Element.ALIGN_CENTER;
                    rangeEsonero.VerticalAlignment = Element.ALIGN_CENTER;

                    Phrase phrase_Esonero = new Phrase();
                    phrase_Esonero.Add(new iTextSharp.text.Chunk("COMUNICAZIONE ", oFontBold_12_Blue));

                    rangeEsonero.Add(phrase_Esonero);
                    tabellaEsonero.AddCell(rangeEsonero);

                    phrase = new Phrase("\n");
                    doc.Add(phrase);

                    AddPhraseEsonero(doc, soggetto.CF_RIENTRATO.ToUpper().Trim(), soggetto.NOME.ToUpper().Trim(), soggetto.COGNOME.ToUpper().Trim());
                    doc.Add(tabellaEsonero);

                    Phrase phraseCodFisc2 = new Phrase();
                    // Positions 10–11 of an Italian fiscal code hold the day of birth, increased
                    // by 40 for women. A value of 45 therefore selects the feminine wording and 12
                    // the masculine. Non-digits there make int.Parse throw, which the catch below
                    // reports, and no PDF is written.
                    if (int.Parse(soggetto.CF_RIENTRATO.Substring(9, 2)) > 31)
                        phraseCodFisc2.Add(new iTextSharp.text.Chunk(" La sottoscritta ", oFontNormal_10));
                    else
                        phraseCodFisc2.Add(new iTextSharp.text.Chunk(" Il sottoscritto ", oFontNormal_10));

                    phraseCodFisc2.Add(new iTextSharp.text.Chunk(soggetto.COGNOME.ToUpper() + " " + soggetto.NOME.ToUpper() + "  " + soggetto.CF_RIENTRATO.ToUpper(), oFontNormal_10));

                    doc.Add(phraseCodFisc2);
                    doc.Add(phrase);

                    string strData = "";
                    // An 8-character date in yyyyMMdd form, alone or followed by 'T' and a time, is turned
                    // into dd/MM/yyyy, so "20130415" becomes "15/04/2013". Any other value is printed as stored.
                    if (soggetto.DATAEVENTO.Length == 8 || soggetto.DATAEVENTO.IndexOf('T') == 8)
                    {
                        strData = soggetto.DATAEVENTO.Substring(6, 2) + "/" + soggetto.DATAEVENTO.Substring(4, 2) + "/" + soggetto.DATAEVENTO.Substring(0, 4);
                    }
                    else
                        strData = soggetto.DATAEVENTO;

                    // A blank description is filled from RedNazioni using the state code, and " ("
                    // is appended to it. The residence line always adds the state code and ")", so
                    // a looked-up description D prints as "D (XX)". The soggetto object keeps the
                    // changed value.
                    if (soggetto.RE_DescEstesaStato.Trim() == "")
                    {
                        soggetto.RE_DescEstesaStato = ValorizzaComboStatiEsteri(dichiarazioneRED.RE_Stato);
                        soggetto.RE_DescEstesaStato = soggetto.RE_DescEstesaStato + " (";
                    }


                    Phrase phraseEspatrio = new Phrase();
                    phraseEspatrio.Add(new iTextSharp.text.Chunk(" DICHIARA, sotto la propria responsabilità, che ha trasferito la propria residenza all'estero \n", oFontNormal_10));
                    phraseEspatrio.Add(new iTextSharp.text.Chunk(" a decorrere dal " + strData + "  e che pertanto la nuova residenza è: \n", oFontNormal_10));
                    phraseEspatrio.Add(new iTextSharp.text.Chunk(" " + dichiarazioneRED.RE_Indirizzo + " " + dichiarazioneRED.RE_NumeroCivico + " \n", oFontNormal_10));
                    phraseEspatrio.Add(new iTextSharp.text.Chunk(" " + dichiarazioneRED.RE_CAP + " " + dichiarazioneRED.RE_Comune + " - " + soggetto.RE_DescEstesaStato + dichiarazioneRED.RE_Stato + ")\n ", oFontNormal_10));

                    doc.Add(phraseEspatrio);
                    doc.Add(phrase);


                    // Scrittura di firme ed impegni

                    Phrase phrase_firme = new Phrase();
                    String ilFornitore = "";

                    // A CAF with a blank denomination is named by its name and surname, otherwise
                    // by its denomination. Any other provider type is labelled as a freelance
                    // professional.
                    if (Program.FORNITORE.TIPOFORNITORE == "CAF")
                    {
                        if (Program.FORNITORE.DENOMINAZIONE.Trim().Length == 0)
                            ilFornitore = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();
                        else
                            ilFornitore = "Il Centro di assistenza Fiscale : " + Program.FORNITORE.DENOMINAZIONE.Trim();
                    }
                    else
                        ilFornitore = "Il Libero Professionista : " + Program.FORNITORE.NOME.Trim() + " " + Program.FORNITORE.COGNOME.Trim();

                    // The helper composes the signature and undertaking text from the user type,
                    // the presentation date and the presenter's data, using ilFornitore as the
                    // provider label.
                    phrase_firme = pageEventHelper.ImpostaDichiarazioneObbligatoria(TipoUtente,dichiarazioneRED.DATAPRESENTAZIONE, soggetto.TIPODICHIARAZIONE,
                                        dichiarazioneRED.PRESENTATODA, dichiarazioneRED.COGNOMEPRESENTAZIONE, dichiarazioneRED.NOMEPRESENTAZIONE,
                                        dichiarazioneRED.DSTIPOSOGGPRESENTAZIONE, dichiarazioneRED.TIPOSOGGPRESENTAZIONE, ilFornitore);


                    doc.Add(phrase_firme);

                    // ---------------------------- Scrittura del blocco finale soggetto
                    Phrase blocco_soggetto = new Phrase();
                    // The empty Phrase created above is replaced by the helper's personal-data
                    // block. That block is shown in a single light-grey cell with thin borders.
                    blocco_soggetto = pageEventHelper.ScriviBloccoDAtiPersonali();

                    Table tab_studente = new Table(1, 1);
                    tab_studente.Border = Rectangle.TOP_BORDER;
                    tab_studente.Width = 100;
                    tab_studente.SetWidths(new int[] { 100 });
                    tab_studente.Cellpadding = 0.5f;
                    tab_studente.Cellspacing = 0.5f;

                    Cell range_studente = new Cell();
                    range_studente.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    range_studente.Border = Rectangle.TOP_BORDER;
                    range_studente.HorizontalAlignment = Element.ALIGN_LEFT;
                    range_studente.VerticalAlignment = Element.ALIGN_TOP;
                    range_studente.BorderWidthLeft = 0.3f;
                    range_studente.BorderWidthRight = 0.3f;
                    range_studente.BorderWidthTop = 0.3f;
                    range_studente.BorderWidthBottom = 0.3f;

                    range_studente.Add(blocco_soggetto);
                    tab_studente.AddCell(range_studente);
                    doc.Add(tab_studente);
                }
                // Reached only if nothing above threw.
                stampaCompleta = true;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown. stampaCompleta stays false, so
                // no file is written.
                MessageBox.Show(ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing the document flushes the PDF into ms, so it must come before ms.ToArray.
                doc.Close();
                // The file is written and opened only when the document was built without errors.
                if (stampaCompleta)
                {
                    // The name carries the current date and time to the second. PercorsoTempPdf is
                    // concatenated directly, so it has to end with a path separator.
                    string nomePdf = "pdf_" + DateTime.Now.ToString("yyyyMMdd-hh_mm_ss") + ".pdf";

                    FileStream thumbnailOut = new FileStream(Program.PercorsoTempPdf + nomePdf, FileMode.Create);
                    byte[] contenutoPdf = ms.ToArray();
                    thumbnailOut.Write(contenutoPdf, 0, contenutoPdf.Length);
                    thumbnailOut.Close();
                    // Starting a process with the PDF path opens the file in the program
                    // associated with .pdf files.
                    Process p = new Process();
                    p.StartInfo.FileName = Program.PercorsoTempPdf + nomePdf;
                    p.Start();
                }
                // The stream is closed whether or not the PDF was written.
                ms.Close();
            }
        }


        /// <summary>
        /// Returns the description of the nation whose sigla matches, or an empty string when none
        /// matches.
        /// </summary>
        public string ValorizzaComboStatiEsteri(string SiglaNazione)
        {

            DataSet _dstRed = null;
            string _Return = "";           
            GestioneQuery _gestioneQuery = new GestioneQuery();
            // Single quotes are doubled so that a sigla containing one stays inside the SQL
            // literal, and null is treated as empty. When several rows match, ordering by
            // descrizione makes the alphabetically first description win.
            string strQuery1 = "SELECT descrizione FROM RedNazioni where sigla = '" + (SiglaNazione ?? "").Replace("'", "''") + "' order by descrizione ";
            _dstRed = _gestioneQuery.EseguiRicerca(strQuery1);
            if (_dstRed != null && _dstRed.Tables.Count > 0 && _dstRed.Tables[0].Rows.Count > 0)
            {
                // A result with at least one row is read at row 0; otherwise the description stays empty.
                _Return = _dstRed.Tables[0].Rows[0]["descrizione"].ToString();
            }
            return _Return;

        }

        /// <summary>
        /// Adds nothing for TipoUtente A, B or C. Otherwise it prints which provider certifies,
        /// followed by the pensioner's name, surname and fiscal code in that order, although the
        /// parameters arrive as fiscal code, name, surname.
        /// </summary>
        protected void AddPhraseEsonero(iTextSharp.text.Document doc, string CodFisc, string Nome, string Cognome)
        {
            if (TipoUtente != "A" && TipoUtente != "B" && TipoUtente != "C")
            {
                Phrase phrase = new Phrase();
                if (fornitore.TIPOFORNITORE.Equals("CAF"))
                {
                    if (fornitore.DENOMINAZIONE.Trim().Length == 0)
                        phrase.Add(new iTextSharp.text.Chunk("Il Centro di assistenza Fiscale : " + fornitore.NOME.Trim() + " " + fornitore.COGNOME.Trim() + " \n", oFontNormal_10));
                    else
                        phrase.Add(new iTextSharp.text.Chunk("Il Centro di assistenza Fiscale : " + fornitore.DENOMINAZIONE.Trim() + " \n", oFontNormal_10));
                }
                else 
                {
                    phrase.Add(new iTextSharp.text.Chunk("Il Libero Professionista : " + fornitore.NOME + " " + fornitore.COGNOME + " \n", oFontNormal_10));
                }
                phrase.Add(new iTextSharp.text.Chunk("certifica che il pensionato " + Nome + " " + Cognome + " " + CodFisc + " ha dichiarato quanto è sotto riportato e si impegna a trasmettere questi dati all’INPS, esonerando l'interessato da ogni ulteriore incombenza. \n", oFontNormal_10));
                doc.Add(phrase);
            }

        }

        protected void AddLogoInps(Cell range)
        {
            // A missing logo file is reported but does not stop the build: the cell stays empty
            // and the rest of the document is still produced.
            if (!File.Exists(Program.PercorsoLogoPdf))
            {
                MessageBox.Show("Il file del logo INPS è stata spostato o rimosso. Impossibile produrre la stampa.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();            
            iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(Program.PercorsoLogoPdf);
            // Scales the image to 40% of its natural size.
            gif.ScalePercent(40);
            range.Add(gif);
            return;
        }

        /// <summary>
        /// Stacks, in one cell, the model code in blue, a blank line, a small "Matricola" label and
        /// then the matricola in blue.
        /// </summary>
        protected void AddPhraseModello(string sMatricola, string codiceModello, Cell range)
        {
            Phrase phrase = new Phrase();
            //testo intestazione
            phrase.Add(new iTextSharp.text.Chunk(codiceModello, oFontNormal_12Blue));
            phrase.Add(new iTextSharp.text.Chunk("\n\n"));
            //matricola
            phrase.Add(new iTextSharp.text.Chunk("Matricola", oFontNormal_8));
            phrase.Add(new iTextSharp.text.Chunk("\n"));
            phrase.Add(new iTextSharp.text.Chunk(sMatricola, oFontNormal_12Blue));
            range.Add(phrase);
            return;
        }  

    }
}
