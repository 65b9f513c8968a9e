/*
 * Cuts fixed-width text records of a packet into typed objects and checks each field as it goes.
 * getTiporecord reads the first character of a line to choose the record kind. The caller then
 * passes the line to getRigaFornitoreSompattata for the provider record or to
 * getRigaSoggettoScompattata for a subject record. Each field is a fixed slice of the line, read
 * in its own try block, so a bad or missing field adds one TipoErrore to the result's errori list
 * and parsing goes on with the next field. Every method builds and returns a new object and keeps
 * no state between calls.
 */
using System;
using System.Linq;
using System.Text;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of lines, in any order of calls.
    /// </summary>
    public class ScompattaRighe
    {
        /// <summary>
        /// The first three members match the leading characters 'A', 'U' and 'S'. Sconosciuto is
        /// what any other first character gives.
        /// </summary>
        public enum TipoRecordPacchetto { Fornitore, SoggettoOrdinario, SoggettoSollecitato,Sconosciuto, }

        /// <summary>
        /// Looks only at the first character and is case-sensitive, so "u..." gives Sconosciuto.
        /// There is no try block here, so an empty or null line throws back to the caller instead
        /// of giving Sconosciuto.
        /// </summary>
        public TipoRecordPacchetto getTiporecord(string riga)
        {
            TipoRecordPacchetto t = TipoRecordPacchetto.Sconosciuto;
            // Substring(0,1) throws ArgumentOutOfRangeException on an empty string and
            // NullReferenceException on null.
            string p=riga.Substring(0,1);
            switch (p)
            {
                case "A":
                    t = TipoRecordPacchetto.Fornitore;
                    break;
                case "S":
                    t=TipoRecordPacchetto.SoggettoSollecitato;
                break ;
                case "U":
                t = TipoRecordPacchetto.SoggettoOrdinario;
                break;
                
            }
            return t;
        }

        /// <summary>
        /// Always returns an object, even for garbage input: failures show up only as entries in
        /// rigaFornitore.errori. A property whose slice could not be read, or whose number could
        /// not be parsed, keeps its default value. The record layout uses 360 characters: data up
        /// to index 357, then two separator characters.
        /// </summary>
        public FornitoreRigaScompattata getRigaFornitoreSompattata(string riga)
        {

            FornitoreRigaScompattata rigaFornitore = new FornitoreRigaScompattata();
            // Set before any parsing, so it is true even when every field then fails. It marks
            // that a line was processed, not that the line was valid.
            rigaFornitore.isValorizzato = true;
            //Tipo Record A
            try
            {
                // Every slice in this method is written as Substring(start, end - start), with end
                // exclusive. Here that is (0, 1), one character at index 0.
                string Stipo_recordA = riga.Substring(0, (1-0));
                // A wrong letter is recorded as an error, but the letter is still stored below so
                // the caller can see what was read.
                if (Stipo_recordA != "A")
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipoRecord);
                }
                rigaFornitore.TipoRecord = Stipo_recordA.Trim();
            }
            catch
            {
                // The outer catch runs only when Substring itself throws, that is when the line is
                // null or too short for this slice. The Contains check keeps each TipoErrore in
                // the list at most once.
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.TipoRecord))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipoRecord);
                }
            }

            //Data Creazione File ddmmaaaa
            try
            {
                // Eight characters, indexes 1 to 8, laid out as ddmmaaaa.
                string SDataCreazioneFile = riga.Substring(1, (9 - 1));
                bool dataCorretta = true;
                DateTime dAttriCreaFile = DateTime.MinValue;
                try
                {
                    // Example: "15032012" gives d=15, m=3, a=2012. A non-digit in any part makes
                    // Int32.Parse throw, and the inner catch handles it.
                    int d = Int32.Parse(SDataCreazioneFile.Substring(0, (2 - 0)));
                    int m = Int32.Parse(SDataCreazioneFile.Substring(2, (4 - 2)));
                    int a = Int32.Parse(SDataCreazioneFile.Substring(4, (8 - 4)));

                    // An impossible calendar date such as "31022012" makes the DateTime
                    // constructor throw ArgumentOutOfRangeException, which counts as an incorrect
                    // date.
                    dAttriCreaFile = new DateTime(a, m, d);

                    // Dates before 1 January 2012 are rejected and DataGenerazioneDelFile is left
                    // unset. So "31122011" is a valid date but still an error.
                    if (dAttriCreaFile < new DateTime(2012, 1, 1))
                    {
                        dataCorretta = false;
                    }
                    else
                    {
                        rigaFornitore.DataGenerazioneDelFile = dAttriCreaFile;
                    }
                }
                catch
                {
                    dataCorretta = false;
                }

                // A parse failure and a too-early date both end here, so either case adds exactly
                // one DataGenerazioneDelFile error.
                if (!dataCorretta)
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.DataGenerazioneDelFile);
                }
            }
            catch
            {
                // Reached only when the line is shorter than 9 characters. In that case the inner
                // parsing never ran, so no error of this kind exists yet.
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.DataGenerazioneDelFile))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.DataGenerazioneDelFile);
                }
            }
            //tipologia dichiarazione
            try
            {
                // Four characters, indexes 9 to 12. Contains accepts "RED" at offset 0 or 1 of the
                // slice, so both "RED1" and " RED" pass.
                string sTipologiaDicAnnodiImposta = riga.Substring(9, (13 - 9));
                if (sTipologiaDicAnnodiImposta.Contains("RED"))
                {
                    rigaFornitore.TipologiaDichiarazione = sTipologiaDicAnnodiImposta.Trim();
                }
                else
                {
                    // The rejected text is still stored, trimmed, as in the accepted branch. Only
                    // the errori entry tells the two cases apart.
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipologiaDichiarazione);
                    rigaFornitore.TipologiaDichiarazione = sTipologiaDicAnnodiImposta.Trim();
                }
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.TipologiaDichiarazione))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipologiaDichiarazione);
                }
            }

            //CodiceFornitura
            try
            {
                // The slice has exactly two characters, so each Contains check here works as an
                // equality test against A1, R2 or A2.
                string sCodiceFornitura = riga.Substring(13, (15 - 13));
                if (sCodiceFornitura.Contains("A1") || sCodiceFornitura.Contains("R2") || sCodiceFornitura.Contains("A2"))
                {
                    rigaFornitore.CodiceFornitura = sCodiceFornitura.Trim();
                }
                else
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.CodiceFornitura);
                    rigaFornitore.CodiceFornitura = sCodiceFornitura.Trim();
                }
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.CodiceFornitura))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.CodiceFornitura);
                }
            }
            //Tipo Fornitore
            try
            {
                // One character at index 15, which must be a digit.
                string STipoFornitore = riga.Substring(15, (16 - 15));
                bool correttoTipoFornitore = true;
                try
                {
                    int tipofornitore = Int32.Parse(STipoFornitore);
                    // The digit 9 is parsed and stored but flagged as an error. Every other digit
                    // is accepted.
                    if (tipofornitore == 9)
                    {
                        correttoTipoFornitore = false;
                        rigaFornitore.TipoFornitore = tipofornitore;

                    }
                    else
                    {
                        rigaFornitore.TipoFornitore = tipofornitore;
                    }
                }
                catch
                {
                    // A non-digit such as a space makes Int32.Parse throw before any assignment,
                    // so TipoFornitore keeps its default value.
                    correttoTipoFornitore = false;
                }

                if (!correttoTipoFornitore)
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipoFornitore);
                }
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.TipoFornitore))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.TipoFornitore);
                }
            }
            //codiceFiscaleDelFornitore
            try
            {

                // Sixteen characters, indexes 16 to 31. There is no content check, so this field
                // fails only when the line is too short.
                string SCodiceFiscaleFornitore = riga.Substring(16, (32 - 16));
                rigaFornitore.CodiceFiscaleDelFornitore = SCodiceFiscaleFornitore.Trim();

            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.CodiceFiscaleDelFornitore))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.CodiceFiscaleDelFornitore);
                }
            }
            //Cognome
            try
            {
                // Thirty-two characters, indexes 32 to 63, stored trimmed. As with the other text
                // fields, a blank value is stored as an empty string with no error.
                string SCognomeFornitore = riga.Substring(32, (64 - 32));
                rigaFornitore.Cognome = SCognomeFornitore.Trim();
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.Cognome))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.Cognome);
                }
            }
            //Nome
            try
            {
                // Thirty-two characters, indexes 64 to 95.
                string SNomeFornitore = riga.Substring(64, (96 - 64));
                rigaFornitore.Nome = SNomeFornitore.Trim();
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.Nome))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.Nome);
                }
            }
            //DenominazioneDelFornitore
            try
            {
                // Thirty-six characters, indexes 96 to 131.
                string SNominativoFornitore = riga.Substring(96, (132 - 96));
                rigaFornitore.DenominazioneDelFornitore = SNominativoFornitore.Trim();
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.DenominazioneDelFornitore))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.DenominazioneDelFornitore);
                }
            }
            //E_mailDelFornitore
            try
            {
                // Fifty characters, indexes 132 to 181. The text is stored as read, without any
                // format check.
                string SemailFornitore = riga.Substring(132, (182 - 132));
                rigaFornitore.E_mailDelFornitore = SemailFornitore.Trim();

            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.E_mailDelFornitore))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.E_mailDelFornitore);
                }
            }
            //ComuneDiResidenza
            try
            {
                // The local variable name does not match the field. This slice, indexes 182 to
                // 217, is what goes into ComuneDiResidenza.
                string STipoDiDichiarazioneInSerie = riga.Substring(182, (218 - 182));
                rigaFornitore.ComuneDiResidenza = STipoDiDichiarazioneInSerie.Trim();
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.ComuneDiResidenza))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.ComuneDiResidenza);
                }
            }
            //ProvinciaDiResidenza
            try
            {
                // Three characters, indexes 218 to 220, stored in ProvinciaDiResidenza despite the
                // local variable's name.
                string SnumeroDichiarazioneInSerie = riga.Substring(218, (221 - 218));
                rigaFornitore.ProvinciaDiResidenza = SnumeroDichiarazioneInSerie.Trim();

            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.ProvinciaDiResidenza))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.ProvinciaDiResidenza);
                }
            }
            //Indirizzo
            try
            {

                // Forty characters, indexes 221 to 260, stored in Indirizzo.
                string SNumeroDichiarazioniCorrettive = riga.Substring(221, (261 - 221));
                rigaFornitore.Indirizzo = SNumeroDichiarazioniCorrettive.Trim();

            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.Indirizzo))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.Indirizzo);
                }
            }
            //CAP
            try
            {
                // Five characters, indexes 261 to 265. They are kept as a string, so leading zeros
                // such as "00100" survive.
                string SserialeAnnullamenti = riga.Substring(261, (266 - 261));
                rigaFornitore.CAP = SserialeAnnullamenti.Trim();
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.CAP))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.CAP);
                }
            }
            //Domiciliazione
            try
            {
                // One character at index 266, parsed into Domiciliazione.
                string STipoFornitura = riga.Substring(266, (267 - 266));
                bool stipoForn = true;
                try
                {
                    int domic = Int32.Parse(STipoFornitura);
                    // Only 1 and 2 are accepted. Any other digit is stored and flagged, and a
                    // non-digit leaves Domiciliazione unset and is flagged.
                    if (domic == 1 || domic == 2)
                    {
                        rigaFornitore.Domiciliazione = domic;
                    }
                    else
                    {
                        stipoForn = false;
                        rigaFornitore.Domiciliazione = domic;
                    }
                }
                catch
                {
                    stipoForn = false;
                }

                if (!stipoForn)
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.Domiciliazione);
                }
            }
            catch
            {
                if (!rigaFornitore.errori.Contains(FornitoreRigaScompattata.TipoErrore.Domiciliazione))
                {
                    rigaFornitore.errori.Add(FornitoreRigaScompattata.TipoErrore.Domiciliazione);
                }
            }

            //FillerELemento
            try
            {
                // Ninety-one characters, indexes 267 to 357, kept untrimmed. A line too short for
                // this slice gets an empty filler and no error.
                string Fill = riga.Substring(267, (358 - 267));
                rigaFornitore.FillerRiempitivo = Fill;

            }
            catch
            {
                rigaFornitore.FillerRiempitivo = "";
            }

            //separatori
            try
            {
                // Indexes 358 and 359 close the 360-character record. A missing separator, like a
                // missing filler, falls back to an empty string and adds no error.
                string Fill = riga.Substring(358, (360 - 358));
                rigaFornitore.Separatori = Fill;          

            }
            catch
            {
                rigaFornitore.Separatori = "";
            }



            // The caller decides what to do with the line by checking rigaFornitore.errori. This
            // method never throws for a bad provider line.
            return rigaFornitore;
        }

        /// <summary>
        /// Parses a U or S record into a new SoggettoRigaScompattata and reports each bad field
        /// through errori. When fissaAnnoRedd is true, the digit annoRedd is written into the
        /// identifier before it is stored, and the identifier's last character is recomputed.
        /// </summary>
        public SoggettoRigaScompattata getRigaSoggettoScompattata(string riga, bool fissaAnnoRedd, int annoRedd)
        {
            SoggettoRigaScompattata rigaSoggetto = new SoggettoRigaScompattata();
            rigaSoggetto.isValorizzato = true;


            //Tipo Record U o S
            try
            {
                // Accepts 'U' or 'S' whatever getTiporecord returned earlier. The character read
                // is stored in both branches.
                string Sdichiarazione = riga.Substring(0, (1 - 0));
                if (Sdichiarazione == "U" || Sdichiarazione == "S")
                {

                    rigaSoggetto.TipoRecord = Sdichiarazione.Trim();
                }
                else
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.TipoRecord);
                    rigaSoggetto.TipoRecord = Sdichiarazione.Trim();
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.TipoRecord))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.TipoRecord);
                }
            }



            //identificativo fiscale
            try
            {
                // Twenty-eight characters, indexes 1 to 28 of the line. The identifier is stored
                // in Matricola after the optional rewrite below.
                string SMatricolaIsctituto = riga.Substring(1, (29 - 1));

                // The rewrite runs in two passes whose order matters. First the year digit is
                // replaced, then the last character is computed over the string that already holds
                // the new digit.
                if (fissaAnnoRedd)
                {
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < SMatricolaIsctituto.Length; i++)
                    {

                        // Position 17 of the 28-character slice, which is index 18 of the line.
                        if (i == 17)
                        {
                            // Char.Parse needs a one-character string, so only an annoRedd from 0
                            // to 9 works. For example, 2 becomes '2', while 12 or -1 throws
                            // FormatException, the catch records a Matricola error, and Matricola
                            // stays unset.
                            sb.Append(Char.Parse(annoRedd + ""));
                        }
                        else
                        {
                            sb.Append(SMatricolaIsctituto[i]);
                        }



                    }//end FOR
                    SMatricolaIsctituto = sb.ToString();

                    // The second pass copies the updated string and changes only position 27, its
                    // last character.
                    sb = new StringBuilder();
                    for (int i = 0; i < SMatricolaIsctituto.Length; i++)
                    {

                        if (i == 27)
                        {
                            // The Matricola helper receives the string that already carries the
                            // new year digit. The old last character is still in that string at
                            // this point.
                            Matricola m = new Matricola(SMatricolaIsctituto);
                            string ContRcalcolato = m.CalcolaControCodiceRed(SMatricolaIsctituto);
                            // Whatever CalcolaControCodiceRed returns must be exactly one
                            // character, or Char.Parse throws and the whole identifier is
                            // rejected.
                            sb.Append(Char.Parse(ContRcalcolato));
                        }
                        else
                        {
                            sb.Append(SMatricolaIsctituto[i]);
                        }
                    }//end FOR

                    SMatricolaIsctituto = sb.ToString();




                }//end fissaAnnoRedd


                // Trim removes padding only after both rewrites. The positions 17 and 27 therefore
                // refer to the untrimmed 28-character slice.
                rigaSoggetto.Matricola = SMatricolaIsctituto.Trim();
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.Matricola))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.Matricola);
                }
            }

            //Soggetto B,C,F,T
            try
            {
                // One character at index 29. It must be B, C, F or T, and any other value is
                // stored and flagged.
                string Ssogg = riga.Substring(29, (30 - 29));
                if (Ssogg == "B" || Ssogg == "C" || Ssogg == "F" || Ssogg == "T")
                {
                    rigaSoggetto.Soggetto = Ssogg.Trim();
                }
                else
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.Soggetto);
                    rigaSoggetto.Soggetto = Ssogg.Trim();
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.Soggetto))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.Soggetto);
                }
            }

            //codice fiscale 
            try
            {

                // Sixteen characters, indexes 30 to 45. Only a line too short for this slice
                // produces an error.
                string SCodiceFiscale = riga.Substring(30, (46 - 30));
                rigaSoggetto.CodiceFiscale = SCodiceFiscale.Trim();

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.CodiceFiscale))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceFiscale);
                }
            }

            //Cognome 
            try
            {
                // Thirty-two characters, indexes 46 to 77.
                string SCognomeSoggetto = riga.Substring(46, (78 - 46));
                rigaSoggetto.Cognome = SCognomeSoggetto.Trim();
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.Cognome))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.Cognome);
                }
            }

            // nome 
            try
            {
                // Thirty-two characters, indexes 78 to 109.
                string SNomeSoggetto = riga.Substring(78, (110 - 78));
                rigaSoggetto.Nome = SNomeSoggetto.Trim();
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.Nome))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.Nome);
                }
            }

            //data di Nascita            
            try
            {
                // Eight characters, indexes 110 to 117, in ddmmaaaa. This date is mandatory:
                // unlike the optional dates below, a blank value fails Int32.Parse and is flagged.
                string SdataNascitaDelSoggetto = riga.Substring(110, (118 - 110));

                DateTime dNascita = DateTime.MinValue;
                try
                {
                    int d = Int32.Parse(SdataNascitaDelSoggetto.Substring(0, (2 - 0)));
                    int m = Int32.Parse(SdataNascitaDelSoggetto.Substring(2, (4 - 2)));
                    int a = Int32.Parse(SdataNascitaDelSoggetto.Substring(4, (8 - 4)));

                    dNascita = new DateTime(a, m, d);

                    rigaSoggetto.DataDiNascita = dNascita;
                }
                catch
                {
                    // No Contains check is needed here. The outer catch runs only when Substring
                    // fails, and then this inner catch never ran, so the error cannot be added
                    // twice.
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiNascita);
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.DataDiNascita))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiNascita);
                }
            }
            //Ente Pensionistico
            try
            {
                // One character at index 118. The digits 1, 2 and 3 are accepted, and any other
                // digit is stored and flagged.
                string Sage = riga.Substring(118, (119 - 118));

                // A space or letter makes Int32.Parse throw, so the outer catch flags
                // EntePensionistico and leaves it unset.
                int ag = Int32.Parse(Sage);
                if (ag == 1 || ag == 2 || ag == 3)
                {
                    rigaSoggetto.EntePensionistico = ag;
                }
                else
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.EntePensionistico);
                    rigaSoggetto.EntePensionistico = ag;
                }
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.EntePensionistico))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.EntePensionistico);
                }
            }


            //codice Righi
            try
            {
                // Two characters, indexes 119 and 120, stored trimmed with no content check.
                string ScodRighi = riga.Substring(119, (121 - 119));
                rigaSoggetto.CodiceRighi = ScodRighi.Trim();

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.CodiceRighi))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceRighi);
                }
            }





            #region CodiciFacoltativi
            //stato Civile
            try
            {
                // One character at index 121. A blank is accepted as an empty string, and
                // otherwise it must be a digit from 1 to 5.
                string SstatoCivile = riga.Substring(121, (122 - 121));
                if (String.IsNullOrEmpty(SstatoCivile.Trim()))
                {
                    rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                }
                else
                {
                    // A non-blank non-digit, such as "X", throws here and reaches the outer catch
                    // as a StatoCivileConfermato error.
                    int statoC = Int32.Parse(SstatoCivile);
                    switch (statoC)
                    {
                        case 1:
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;
                        case 2:
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;

                        case 3:
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;

                        case 4:
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;

                        case 5:
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;
                        // For a single digit this branch is reached only by 0, 6, 7, 8 or 9. Those
                        // values are kept but flagged.
                        default:
                            rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.StatoCivileConfermato);
                            rigaSoggetto.StatoCivileConfermato = SstatoCivile.Trim();
                            break;

                    }

                }
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.StatoCivileConfermato))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.StatoCivileConfermato);
                }
            }

            // data variazione stato civile       
            try
            {

                // Eight characters, indexes 122 to 129, holding an optional ddmmaaaa date.
                string Svarstatocivile = riga.Substring(122, (130 - 122));
                // Only a value that is 8 characters long after trimming is parsed. For example,
                // "12032011" is parsed, while "1203" plus spaces, or all spaces, is not.
                if (Svarstatocivile.Trim().Length == 8)
                {
                    DateTime dvariazioneStatoCivile = DateTime.MinValue;
                    try
                    {
                        int d = Int32.Parse(Svarstatocivile.Substring(0, (2 - 0)));
                        int m = Int32.Parse(Svarstatocivile.Substring(2, (4 - 2)));
                        int a = Int32.Parse(Svarstatocivile.Substring(4, (8 - 4)));

                        dvariazioneStatoCivile = new DateTime(a, m, d);
                        rigaSoggetto.DataDiVariazioneStatoCivile = dvariazioneStatoCivile;



                    }
                    catch
                    {
                        // Eight non-blank characters that do not form a real date, such as
                        // "99999999", are flagged.
                        rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiVariazioneStatoCivile);

                    }
                }
                else
                {
                    // A blank or partial value becomes DateTime.MinValue without an error, so
                    // MinValue means that no date was given.
                    rigaSoggetto.DataDiVariazioneStatoCivile = DateTime.MinValue;
                }



            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.DataDiVariazioneStatoCivile))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiVariazioneStatoCivile);
                }
            }

            //      coniuge Dichiarato
            try
            {
                // One character at index 130. A blank is accepted, and otherwise it must be a
                // digit from 0 to 2.
                string SconiugeDICHIARATO = riga.Substring(130, (131 - 130));
                if (String.IsNullOrEmpty(SconiugeDICHIARATO.Trim()))
                {
                    rigaSoggetto.ConiugeDichiarato = SconiugeDICHIARATO.Trim();
                }
                else
                {
                    int ConiugeDI = Int32.Parse(SconiugeDICHIARATO);
                    switch (ConiugeDI)
                    {
                        case 0:
                            rigaSoggetto.ConiugeDichiarato = SconiugeDICHIARATO.Trim();
                            break;
                        case 1:
                            rigaSoggetto.ConiugeDichiarato = SconiugeDICHIARATO.Trim();
                            break;

                        case 2:
                            rigaSoggetto.ConiugeDichiarato = SconiugeDICHIARATO.Trim();
                            break;


                        // A single digit from 3 to 9 ends up here. The digit is stored and
                        // flagged.
                        default:
                            rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.ConiugeDichiarato);
                            rigaSoggetto.ConiugeDichiarato = SconiugeDICHIARATO.Trim();
                            break;

                    }

                }
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.ConiugeDichiarato))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.ConiugeDichiarato);
                }
            }


            // numero figli conferma
            try
            {
                // Two characters, indexes 131 and 132. A blank is accepted, and otherwise the
                // value must parse as an integer.
                string SnumFigliConferma = riga.Substring(131, (133 - 131));
                if (String.IsNullOrEmpty(SnumFigliConferma.Trim()))
                {
                    rigaSoggetto.ConfermaNumeroFigli = SnumFigliConferma.Trim();
                }
                else
                {
                    int NumFigli = Int32.Parse(SnumFigliConferma);
                    // The limit is 14. For example, "03" or "14" passes, while "15" to "99" are
                    // stored and flagged.
                    if (NumFigli <= 14)
                    {
                        rigaSoggetto.ConfermaNumeroFigli = SnumFigliConferma.Trim();
                    }
                    else
                    {
                        rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.ConfermaNumeroFigli);
                        rigaSoggetto.ConfermaNumeroFigli = SnumFigliConferma.Trim();
                    }


                }
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.ConfermaNumeroFigli))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.ConfermaNumeroFigli);
                }
            }

            //Codice Righi Facoltativi
            try
            {
                // One character at index 133. A blank is not allowed here: it fails Int32.Parse
                // and is flagged.
                string SCodRighiFac = riga.Substring(133, (134 - 133));
                int CRF = Int32.Parse(SCodRighiFac);
                // Only 0 and 1 are valid. Any other digit is stored and flagged.
                if (CRF == 0 || CRF == 1)
                {
                    rigaSoggetto.CodiceRighiFacoltativi = CRF;
                }
                else
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceRighiFacoltativi);
                    rigaSoggetto.CodiceRighiFacoltativi = CRF;
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.CodiceRighiFacoltativi))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceRighiFacoltativi);
                }
            }

            //  codice Certificazione 
            try
            {
                // One character at index 134, with the same rule as the previous field: 0 or 1, a
                // blank is an error.
                string SCodiceCertificazione = riga.Substring(134, (135 - 134));
                int CCertif = Int32.Parse(SCodiceCertificazione);
                if (CCertif == 0 || CCertif == 1)
                {
                    rigaSoggetto.CodiceCertificazione = CCertif;
                }
                else
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceCertificazione);
                    rigaSoggetto.CodiceCertificazione = CCertif;
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.CodiceCertificazione))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceCertificazione);
                }
            }

            //      Codice Dichiarazione
            try
            {
                // One character at index 135. A blank or non-digit throws in Int32.Parse and is
                // flagged by the outer catch.
                string CodiceDic = riga.Substring(135, (136 - 135));
                int CD = Int32.Parse(CodiceDic);
                switch (CD)
                {
                    case 1:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;
                    case 2:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 3:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 4:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 5:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 6:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 7:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;

                    case 8:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;
                    case 9:
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;
                    // Since the field is one character and cases 1 to 9 are listed, the only digit
                    // that reaches this branch is 0.
                    default:
                        rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceDichiarazione);
                        rigaSoggetto.CodiceDichiarazione = CD;
                        break;
                }
            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.CodiceDichiarazione))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.CodiceDichiarazione);
                }
            }


            try
            {
                // Eight characters, indexes 136 to 143, stored in DataEvento. It follows the same
                // optional-date rule as the civil-status change date: only 8 trimmed characters
                // are parsed, anything shorter becomes MinValue.
                string SDataEventoStatoCivile = riga.Substring(136, (144 - 136));
                if (SDataEventoStatoCivile.Trim().Length == 8)
                {
                    DateTime dDataEventoStatoCivile = DateTime.MinValue;
                    try
                    {
                        int d = Int32.Parse(SDataEventoStatoCivile.Substring(0, (2 - 0)));
                        int m = Int32.Parse(SDataEventoStatoCivile.Substring(2, (4 - 2)));
                        int a = Int32.Parse(SDataEventoStatoCivile.Substring(4, (8 - 4)));

                        dDataEventoStatoCivile = new DateTime(a, m, d);
                        rigaSoggetto.DataEvento = dDataEventoStatoCivile;



                    }
                    catch
                    {
                        rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataEvento);

                    }
                }
                else
                {
                    rigaSoggetto.DataEvento = DateTime.MinValue;
                }




            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.DataEvento))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataEvento);
                }
            }


            //data di Presentazione          
            try
            {
                // Eight characters, indexes 144 to 151. This date is mandatory, so a blank field
                // fails Int32.Parse and is flagged.
                string SDataPresentazione = riga.Substring(144, (152 - 144));

                DateTime dDataPresentazione = DateTime.MinValue;
                try
                {
                    int d = Int32.Parse(SDataPresentazione.Substring(0, (2 - 0)));
                    int m = Int32.Parse(SDataPresentazione.Substring(2, (4 - 2)));
                    int a = Int32.Parse(SDataPresentazione.Substring(4, (8 - 4)));

                    dDataPresentazione = new DateTime(a, m, d);

                    rigaSoggetto.DataDiPresentazione = dDataPresentazione;
                }
                catch
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiPresentazione);
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.DataDiPresentazione))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiPresentazione);
                }
            }

            //data di Acquisizione           
            try
            {
                // Eight characters, indexes 152 to 159. It is also mandatory and follows the same
                // ddmmaaaa parsing as the date of birth.
                string SDataAcquisizione = riga.Substring(152, (160 - 152));

                DateTime dDataAcquisizione = DateTime.MinValue;
                try
                {
                    int d = Int32.Parse(SDataAcquisizione.Substring(0, (2 - 0)));
                    int m = Int32.Parse(SDataAcquisizione.Substring(2, (4 - 2)));
                    int a = Int32.Parse(SDataAcquisizione.Substring(4, (8 - 4)));

                    dDataAcquisizione = new DateTime(a, m, d);

                    rigaSoggetto.DataDiAcquisizione = dDataAcquisizione;
                }
                catch
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiAcquisizione);
                }

            }
            catch
            {
                if (!rigaSoggetto.errori.Contains(SoggettoRigaScompattata.TipoErrore.DataDiAcquisizione))
                {
                    rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.DataDiAcquisizione);
                }
            }

            //reddito RigoA1           
            try
            {
                
                // From index 160 the line holds 22 amount fields of 9 characters each, named A1 to
                // H5: 160 + 22 × 9 = 358, where the separators start. Nine digits can be at most
                // 999999999, which is below Int32.MaxValue, so Int32.Parse cannot overflow on
                // these fields.
                string SredditoRigoA1 = riga.Substring(160, (169 - 160));
                // Trim plus Int32.Parse turns "000012345" into 12345 and accepts a leading minus
                // sign. An all-blank amount trims to "" and throws, so a blank amount counts as an
                // error.
                int ra1 = Int32.Parse(SredditoRigoA1.Trim());
                rigaSoggetto.RedditoRigoA1 = ra1;
                

            }
            catch
            {
                // The amount blocks add the error without a Contains check. Each block runs once
                // per line, so each amount error still appears at most once, and the property
                // keeps its default value.
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoA1);
            }

            //reddito RigoA2       
            try
            {

                string SredditoRigoA2 = riga.Substring(169, (178 - 169));               
                int ra2 = Int32.Parse(SredditoRigoA2.Trim());
                rigaSoggetto.RedditoRigoA2 = ra2;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoA2);
            }

            //reddito RigoA3          
            try
            {
                
                string SredditoRigoA3 = riga.Substring(178, (187 - 178));              
                int ra3 = Int32.Parse(SredditoRigoA3.Trim());
                rigaSoggetto.RedditoRigoA3 = ra3;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoA3);
            }

            //reddito RigoA4           
            try
            {

                string SredditoRigoA4 = riga.Substring(187, (196 - 187));               
                int ra4 = Int32.Parse(SredditoRigoA4.Trim());
                rigaSoggetto.RedditoRigoA4 = ra4;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoA4);
            }

            //reddito RigoB1          
            try
            {
             
                // Indexes 196 to 204, the first of the two B amounts.
                string SredditoRigoB1 = riga.Substring(196, (205 - 196));              
                int rb1 = Int32.Parse(SredditoRigoB1.Trim());
                rigaSoggetto.RedditoRigoB1 = rb1;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoB1);
            }

            //reddito RigoB2       
            try
            {

                string SredditoRigoB2 = riga.Substring(205, (214 - 205));              
                int rb2 = Int32.Parse(SredditoRigoB2.Trim());
                rigaSoggetto.RedditoRigoB2 = rb2;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoB2);
            }

            //reddito RigoC1           
            try
            {
               
                // Indexes 214 to 222, the only C amount.
                string SredditoRigoC1 = riga.Substring(214, (223 - 214));               
                int rc1 = Int32.Parse(SredditoRigoC1.Trim());
                rigaSoggetto.RedditoRigoC1 = rc1;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoC1);
            }

            //reddito RigoD1          
            try
            {

                // Indexes 223 to 231, the only D amount.
                string SredditoRigoD1 = riga.Substring(223, (232 - 223));             
                int rd1 = Int32.Parse(SredditoRigoD1.Trim());
                rigaSoggetto.RedditoRigoD1 = rd1;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoD1);
            }

            //reddito RigoE1            
            try
            {
              
                // Indexes 232 to 240, the first of the three E amounts.
                string SredditoRigoE1 = riga.Substring(232, (241 - 232));               
                int re1 = Int32.Parse(SredditoRigoE1.Trim());
                rigaSoggetto.RedditoRigoE1 = re1;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoE1);
            }

            //reddito RigoE2           
            try
            {
              
                string SredditoRigoE2 = riga.Substring(241, (250 - 241));               
                int re2 = Int32.Parse(SredditoRigoE2.Trim());
                rigaSoggetto.RedditoRigoE2 = re2;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoE2);
            }

            //reddito RigoE3          
            try
            {
             
                string SredditoRigoE3 = riga.Substring(250, (259 - 250));              
                int re3 = Int32.Parse(SredditoRigoE3.Trim());
                rigaSoggetto.RedditoRigoE3 = re3;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoE3);
            }

            //reddito RigoF1           
            try
            {
               
                // Indexes 259 to 267, the first of the four F amounts.
                string SredditoRigoF1 = riga.Substring(259, (268 - 259));               
                int rf1 = Int32.Parse(SredditoRigoF1.Trim());
                rigaSoggetto.RedditoRigoF1 = rf1;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoF1);
            }

            //reddito RigoF2      
            try
            {
                
                string SredditoRigoF2 = riga.Substring(268, (277 - 268));               
                int rf2 = Int32.Parse(SredditoRigoF2.Trim());
                rigaSoggetto.RedditoRigoF2 = rf2;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoF2);
            }

            //reddito RigoF3         
            try
            {
                
                string SredditoRigoF3 = riga.Substring(277, (286 - 277));
                int rf3 = Int32.Parse(SredditoRigoF3.Trim());
                rigaSoggetto.RedditoRigoF3 = rf3;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoF3);
            }

            //reddito RigoF4           
            try
            {
               
                string SredditoRigoF4 = riga.Substring(286, (295 - 286));               
                // The local variable is named rt4 but is stored in RedditoRigoF4. It covers
                // indexes 286 to 294.
                int rt4 = Int32.Parse(SredditoRigoF4.Trim());
                rigaSoggetto.RedditoRigoF4 = rt4;
              

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoF4);
            }

            //reddito RigoG1
            try
            {
                
                // Indexes 295 to 303, the first of the two G amounts.
                string SredditoRigoG1 = riga.Substring(295, (304 - 295));               
                int rg1 = Int32.Parse(SredditoRigoG1.Trim());
                rigaSoggetto.RedditoRigoG1 = rg1;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoG1);
            }

            //reddito RigoG2          
            try
            {
               
                string SredditoRigoG2 = riga.Substring(304, (313 - 304));               
                int rg2 = Int32.Parse(SredditoRigoG2.Trim());
                rigaSoggetto.RedditoRigoG2 = rg2;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoG2);
            }

            //reddito RigoH1       
            try
            {
               
                // Indexes 313 to 321, the first of the five H amounts.
                string SredditoRigoH1 = riga.Substring(313, (322 - 313));              
                int rh1 = Int32.Parse(SredditoRigoH1.Trim());
                rigaSoggetto.RedditoRigoH1 = rh1;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoH1);
            }

            //reddito RigoH2
            try
            {
               
                string SredditoRigoH2 = riga.Substring(322, (331 - 322));              
                int rh2 = Int32.Parse(SredditoRigoH2.Trim());
                rigaSoggetto.RedditoRigoH2 = rh2;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoH2);
            }

            //reddito RigoH3          
            try
            {
               
                string SredditoRigoH3 = riga.Substring(331, (340 - 331));               
                int rh3 = Int32.Parse(SredditoRigoH3.Trim());
                rigaSoggetto.RedditoRigoH3 = rh3;
                

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoH3);
            }

            //reddito RigoH4        
            try
            {
               
                string SredditoRigoH4 = riga.Substring(340, (349 - 340));               
                int rh4 = Int32.Parse(SredditoRigoH4.Trim());
                rigaSoggetto.RedditoRigoH4 = rh4;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoH4);
            }

            //reddito RigoH5           
            try
            {
                // Indexes 349 to 357, the last amount, which ends right before the separators.
                string SredditoRigoH5 = riga.Substring(349, (358 - 349));
                int rh5 = Int32.Parse(SredditoRigoH5.Trim());
                rigaSoggetto.RedditoRigoH5 = rh5;
               

            }
            catch
            {
                rigaSoggetto.errori.Add(SoggettoRigaScompattata.TipoErrore.RedditoRigoH5);
            }
            // codice separatori record
            try
            {
                // Indexes 358 and 359, the same two-character slice as the provider record's
                // Separatori. It is stored untrimmed.
                string SNote = riga.Substring(358, (360 - 358));
                rigaSoggetto.CodiciSeparatoriRecord = SNote;

            }
            catch
            {              
                // A line that stops at 358 characters or fewer loses only the separators here,
                // without any error. The amount fields before them are still flagged if they were
                // cut off.
                rigaSoggetto.CodiciSeparatoriRecord =string.Empty;
            }

            #endregion


            // The subject record is always returned, even when it is full of errors. The caller
            // must inspect errori to decide whether the line is usable.
            return rigaSoggetto;
        }
    }

     


}
