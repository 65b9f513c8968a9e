/*
 * Reads a fixed-format text packet of taxpayer rows and turns it into income-declaration entities.
 * LeggiTXT reads the lines with ReadTextFile and classifies each one with ScompattaRighe. It keeps
 * the supplier row and groups subject rows by Matricola into either the ordinary or the reminder
 * map, as tipoCampagna selects, while it counts subjects and flags rows with field errors.
 * createEntityPacket then walks the selected map and builds one DichiarazioneReddituale per key,
 * filling a Soggetto with its income lines for each row. getEntityPacket chains the two calls,
 * which must receive the same tipoCampagna because only one map is ever filled.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.DataAccessLayer;

namespace DichiarazioniReddituali.ReadTxtPacket
{
    /// <summary>
    /// The class holds only constants, and each call builds its own PacketRead or EntityPacket, so
    /// one instance can process several files in turn.
    /// </summary>
    public class LeggiPacchettoTxt
    {
        #region MEMBERS

        /// <summary>
        /// valorizzaFornitore writes CAF into TIPOFORNITORE when the supplier type code is 0, and
        /// LPR for any other code.
        /// </summary>
        public const string CAF = "CAF";
        public const string LPR = "LPR";

        #endregion

        #region METHODS

        /// <summary>
        /// Metodo che legge, valida e processa un file txt contenente le informazioni dei contribuenti
        /// </summary>
        /// <param name="pathFile">path file txt</param>
        /// <param name="tipoCampagna">tipo campagna</param>
        /// <param name="annoCampagna">anno campagna</param>
        /// <param name="fissaAnnoRedd">true se l'anno di reddito deve essere fissato</param>
        public PacketRead LeggiTXT(string pathFile, string tipoCampagna, string annoCampagna, bool fissaAnnoRedd, int annoRedd)
        {
            // Esito starts as OK_LETTURA_RIGHE and is lowered only by a failed read or by an
            // exception while unpacking a line. Field errors inside a line only set
            // ErroreInCampoRiga.
            PacketRead pktRawData = new PacketRead();
            pktRawData.ListaRigheSoggetti = new List<SoggettoRigaScompattata>();
            pktRawData.Esito = EsitoLetturaPacchettoTXT.OK_LETTURA_RIGHE;

            // Each map goes from Matricola to every subject row that shares it, and each key later
            // becomes one declaration. The maps are attached to the result before they are filled,
            // so the packet holds every row added below.
            Dictionary<string, List<SoggettoRigaScompattata>> mappaOrdinarie = new Dictionary<string, List<SoggettoRigaScompattata>>();
            Dictionary<string, List<SoggettoRigaScompattata>> mappaSolleciti = new Dictionary<string, List<SoggettoRigaScompattata>>();

            pktRawData.MappaOrdinarie = mappaOrdinarie;
            pktRawData.MappaSolleciti = mappaSolleciti;

            List<SoggettoRigaScompattata> listaSoggettiScompattati;
            List<SoggettoRigaScompattata> listaSoggettiScompattatiSol;

            ReadTextFile rtf = new ReadTextFile(pathFile);
            TextRead textRead = rtf.Read();

            // A non-zero Errore skips all parsing: the result keeps empty maps and zero counts and
            // gets ERRORE_SPACCHETTAMENTO_RIGHE.
            if (textRead.Errore == 0)
                //SE LETTURA RIGHE AVVENUTA CORRETTAMENTE
            {
                List<string> lista = textRead.ListaRighe;

                ScompattaRighe sr = new ScompattaRighe();
                ScompattaRighe.TipoRecordPacchetto tipo;
                SoggettoRigaScompattata riga;
                SoggettoRigaScompattata rigaSol;
                foreach (string item in lista)
                {
                    try
                    {
                        // A line of unknown type only sets PresenzaTipoRecordSconosciuto and is
                        // skipped, so it neither stops the reading nor adds to any count.
                        tipo = sr.getTiporecord(item);

                        //SE RIGA NON E' NE DI FORNITORE NE DI SOGGETTO
                        if (tipo != ScompattaRighe.TipoRecordPacchetto.Fornitore && tipo != ScompattaRighe.TipoRecordPacchetto.SoggettoOrdinario && tipo != ScompattaRighe.TipoRecordPacchetto.SoggettoSollecitato)
                        {
                            pktRawData.PresenzaTipoRecordSconosciuto = true;
                            continue;
                        }

                        //SE RIGA DEL FORNITORE
                        if (tipo == ScompattaRighe.TipoRecordPacchetto.Fornitore)
                        {
                            // Each supplier line overwrites RigaFornitore, so with several such
                            // lines the last one is kept. Its field errors still flag the whole
                            // packet.
                            pktRawData.RigaFornitore = sr.getRigaFornitoreSompattata(item);

                            if (pktRawData.RigaFornitore.errori.Count != 0)
                            {
                                pktRawData.ErroreInCampoRiga = true;
                            }
                        }
                        else
                        //SE RIGA DI SOGGETTO
                        {
                            //SOGGETTO O ORDINARIO
                            if (tipoCampagna == "1")
                            {
                                riga = sr.getRigaSoggettoScompattata(item, fissaAnnoRedd, annoRedd);
                                pktRawData.ListaRigheSoggetti.Add(riga);

                                // A null Matricola makes the indexer below throw, which ends the
                                // loop with ERRORE_LETTURA_RIGHE. An empty Matricola always takes
                                // the else branch, so each such row replaces the list under key ""
                                // and only the last one stays in the map, although all of them
                                // stay in ListaRigheSoggetti.
                                if (!string.IsNullOrEmpty(riga.Matricola) && mappaOrdinarie.ContainsKey(riga.Matricola))
                                {
                                    listaSoggettiScompattati = mappaOrdinarie[riga.Matricola];
                                    listaSoggettiScompattati.Add(riga);
                                }
                                else
                                {
                                    listaSoggettiScompattati = new List<SoggettoRigaScompattata>();
                                    listaSoggettiScompattati.Add(riga);
                                    mappaOrdinarie[riga.Matricola] = listaSoggettiScompattati;
                                }

                                // This counts rows, not declarations; the declaration counts come
                                // from the map sizes after the loop. Example: three rows for
                                // matricola X and one for Y give 4 subjects and 2 declarations.
                                pktRawData.NumeroSoggettiOrdinaria += 1;

                                // B increments NumeroTitolari, C NumeroConiugi and F
                                // NumeroFamiliari. Any other code, including T, which
                                // createEntityPacket treats like B, counts as unknown.
                                if (riga.Soggetto == "B")
                                {
                                    pktRawData.NumeroTitolari += 1;
                                }
                                else if (riga.Soggetto == "C")
                                {
                                    pktRawData.NumeroConiugi += 1;
                                }
                                else if (riga.Soggetto == "F")
                                {
                                    pktRawData.NumeroFamiliari += 1;
                                }
                                else
                                {
                                    pktRawData.NumeroSoggettiSconosciuti += 1;
                                }

                                // A row with field errors stays in the list and in the map; it is
                                // only flagged and copied into RigheSoggettiErrati.
                                // createEntityPacket does not check these flags and still builds a
                                // declaration from the row.
                                if (riga.errori.Count != 0)
                                {
                                    pktRawData.ErroreInCampoRiga = true;
                                    pktRawData.RigheSoggettiErrati.Add(riga);
                                }

                            }
                                //SE CAMPAGNA SOLLECITI
                            else if (tipoCampagna == "2")
                            {
                                // Same steps as the ordinary branch, but the rows go into
                                // mappaSolleciti and are counted in NumeroSoggettiSolleciti.
                                rigaSol = sr.getRigaSoggettoScompattata(item, fissaAnnoRedd, annoRedd);
                                pktRawData.ListaRigheSoggetti.Add(rigaSol);

                                if (!string.IsNullOrEmpty(rigaSol.Matricola) && mappaSolleciti.ContainsKey(rigaSol.Matricola))
                                {
                                    listaSoggettiScompattatiSol = mappaSolleciti[rigaSol.Matricola];
                                    listaSoggettiScompattatiSol.Add(rigaSol);
                                }
                                else
                                {
                                    listaSoggettiScompattatiSol = new List<SoggettoRigaScompattata>();
                                    listaSoggettiScompattatiSol.Add(rigaSol);
                                    mappaSolleciti[rigaSol.Matricola] = listaSoggettiScompattatiSol;
                                }

                                pktRawData.NumeroSoggettiSolleciti += 1;

                                if (rigaSol.Soggetto == "B")
                                {
                                    pktRawData.NumeroTitolari += 1;
                                }
                                else if (rigaSol.Soggetto == "C")
                                {
                                    pktRawData.NumeroConiugi += 1;
                                }
                                else if (rigaSol.Soggetto == "F")
                                {
                                    pktRawData.NumeroFamiliari += 1;
                                }
                                else
                                {
                                    pktRawData.NumeroSoggettiSconosciuti += 1;
                                }

                                if (rigaSol.errori.Count != 0)
                                {
                                    pktRawData.ErroreInCampoRiga = true;
                                    pktRawData.RigheSoggettiErrati.Add(rigaSol);
                                }

                            }
                        }
                    }
                    catch
                    {
                        // Any exception on one line stops the whole read: later lines are not
                        // processed, while the counts and maps keep what was gathered up to that
                        // point.
                        pktRawData.Esito = EsitoLetturaPacchettoTXT.ERRORE_LETTURA_RIGHE;
                        break;
                    }
                }//fine foreach

                // Distinct Matricola keys give the declaration counts. These are set only when the
                // file was read, including after a break caused by an exception.
                pktRawData.NumeroDicOrdinarie = pktRawData.MappaOrdinarie.Count;
                pktRawData.NumeroDicSolleciti = pktRawData.MappaSolleciti.Count;

            }
            else
            {
                pktRawData.Esito = EsitoLetturaPacchettoTXT.ERRORE_SPACCHETTAMENTO_RIGHE;
            }

            return pktRawData;
        }


        /// <summary>
        /// crea e valida le entities contenute nel pacchetto
        /// </summary>
        public EntityPacket createEntityPacket(PacketRead rawPacket, string tipoCampagna, string annoCampagna)
        {
            // Esito is assigned here only in the two failure cases; a successful build leaves it
            // as the new EntityPacket holds it.
            EntityPacket entPacket = new EntityPacket();
            ANAGRAFICAFORNITORE anaFor = new ANAGRAFICAFORNITORE();
            List<DichiarazioneReddituale> lstDic = new List<DichiarazioneReddituale>();

            entPacket.ListaDichiarazioni = lstDic;
            entPacket.AnagraficaFornitore = anaFor;

            // The header values are copied from the raw packet as they are; LeggiTXT assigns none
            // of them.
            entPacket.ProceduraAcquisizione = rawPacket.ProceduraAcquisizione;
            entPacket.Versione = rawPacket.Versione;
            entPacket.AnnoCampagna = rawPacket.AnnoCampagna;
            entPacket.AnnoReddito = rawPacket.AnnoReddito;
            entPacket.TipoCampagna = rawPacket.TipoCampagna;
            entPacket.FlagPresaVisione = rawPacket.FlagPresaVisione;

            DichiarazioneReddituale dich = null;
            // The map starts empty, so an unrecognised tipoCampagna produces a packet with
            // supplier data but no declarations.
            Dictionary<string, List<SoggettoRigaScompattata>> mappa = new Dictionary<string, List<SoggettoRigaScompattata>>();
            string matricola = string.Empty;

            // Only the two read failures block the build. A packet with unknown record types or
            // field errors still goes on.
            if (rawPacket.Esito == EsitoLetturaPacchettoTXT.ERRORE_LETTURA_RIGHE ||
                rawPacket.Esito == EsitoLetturaPacchettoTXT.ERRORE_SPACCHETTAMENTO_RIGHE)
            {

                entPacket.Esito = EsitoCreazioneEntityPacket.IMPOSSIBILE_CREARE_PACCHETTO;
            }
            else
            {

                // A supplier line is required: if it is not marked as filled, no declaration is
                // built and Esito becomes FORNITORE_MANCANTE_O_ERRATO.
                if (rawPacket.RigaFornitore.isValorizzato)
                {
                    //VALORIZZO ANAGRAFICA FORNITORE
                    valorizzaFornitore(anaFor, rawPacket.RigaFornitore);


                    // tipoCampagna must match the value given to LeggiTXT, because only the map of
                    // that campaign type was filled.
                    if (tipoCampagna == "1")
                    {
                        mappa = rawPacket.MappaOrdinarie;
                    }
                    else if (tipoCampagna == "2")
                    {
                        mappa = rawPacket.MappaSolleciti;
                    }


                    //PUNTO D'ATTACCO RELATIVO ALLE MAPPE
                    foreach (var item in mappa)
                    {

                        //VALORIZZA DICHIARAZIONE
                        dich = new DichiarazioneReddituale();
                        // One declaration is built per Matricola key, and every row under that key
                        // becomes a member of its Nucleo, in file order.
                        matricola = item.Key;

                        // Campaign year and type come from the arguments, not from the packet
                        // header. valorizzaSoggetto later copies them onto each Soggetto.
                        dich.ANNOCAMPAGNA = annoCampagna;
                        dich.TIPOCAMPAGNA = tipoCampagna;

                        ParametriMatricola par = new ParametriMatricola();
                        par.ANNOCAMPAGNA = annoCampagna;
                        par.TIPOCAMPAGNA = tipoCampagna;

                        // The key is trimmed before it is parsed. The parsed TipoRigo becomes
                        // ID_RIGHI, which valorizzaRedditiSoggetto passes to
                        // Soggetto.recuperaElencoRedditi, and Emissione later fills ENTE.
                        dich.MATRICOLA = new Matricola(matricola.Trim(), par);
                        dich.ID_RIGHI = dich.MATRICOLA.TipoRigo.Key.ToString();
                        dich.RIGHI = dich.MATRICOLA.TipoRigo.Key.ToString();

                        // Every declaration built from a text packet gets these same values,
                        // whatever its rows contain.
                        dich.FASEDICHIARAZIONE = "M";//M
                        dich.FLAGDELEGA = "1";//1
                        dich.OBBLIGORED = "1"; ;//1

                        foreach (SoggettoRigaScompattata itemSRS in item.Value)
                        {
                            // Declaration-level fields come from the holder row, B or T. With
                            // several holder rows the last one overwrites the earlier values.
                            // Because rows are handled in file order, a spouse row that comes
                            // before its holder sees CON not yet filled from that holder.
                            if (itemSRS.Soggetto == "B" || itemSRS.Soggetto == "T")
                            {

                                dich.FIGLI = itemSRS.ConfermaNumeroFigli;
                                dich.CON = itemSRS.ConiugeDichiarato;
                                dich.DATAPRESENTAZIONE = itemSRS.DataDiPresentazione.ToShortDateString();
                                dich.DATAACQUISIZIONE = itemSRS.DataDiAcquisizione.ToString();
                                dich.STATOCIVILERIENTRATO = itemSRS.StatoCivileConfermato;
                                // Short date strings depend on the current culture;
                                // valorizzaSoggetto parses DATAVARSTATOCIVILE back with
                                // DateTime.Parse under the same culture.
                                dich.DATAVARSTATOCIVILE = itemSRS.DataDiVariazioneStatoCivile.ToShortDateString();
                                dich.TIPODICHIARAZIONE = itemSRS.CodiceDichiarazione.ToString();
                                // Declaration type 9 marks the declaration as cancelled, with
                                // cancellation type 2.
                                if (dich.TIPODICHIARAZIONE == "9")
                                {
                                    dich.FLAGANNULLATA = "S";
                                    dich.TIPOANNULLAMENTO = "2";
                                }
                                // Contact fields are not taken from the row: they are blanked,
                                // except the telephone, which gets a fixed string of ten zeros.
                                dich.CELLULARE = string.Empty;
                                dich.TELEFONO = "0000000000";
                                dich.EMAIL = string.Empty;
                                dich.PEC = string.Empty;
                                dich.ENTE = dich.MATRICOLA.Emissione.Key.ToString();
                                dich.FLAGSTATOLAVORAZIONE = "T";
                                dich.TIT = "S";
                                // Type 4 fills declarant and presenter with fixed identity values
                                // tagged SOLLECITITXT. Every other type uses the holder's own
                                // fiscal code and name for both roles.
                                if (dich.TIPODICHIARAZIONE == "4")
                                {
                                    dich.TIPODICHIARANTE = "A";
                                    dich.SOGGETTODICHIARANTE = "DCDDDT12A01H501Q";
                                    dich.DSTIPODICHIARANTE = "SOLLECITITXT";
                                    dich.COGNOMEDICHIARANTE = "DECEDUTO";
                                    dich.NOMEDICHIARANTE = "DECEDUTO";
                                    dich.TIPOSOGGPRESENTAZIONE = "A";
                                    dich.PRESENTATODA = "DCDDDT12A01H501Q";
                                    dich.DSTIPOSOGGPRESENTAZIONE = "SOLLECITITXT";
                                    dich.NOMEPRESENTAZIONE = "DECEDUTO";
                                    dich.COGNOMEPRESENTAZIONE = "DECEDUTO";
                                }
                                else
                                {
                                    dich.TIPODICHIARANTE = "T";
                                    dich.SOGGETTODICHIARANTE = itemSRS.CodiceFiscale;
                                    dich.DSTIPODICHIARANTE = string.Empty;
                                    dich.COGNOMEDICHIARANTE = itemSRS.Cognome;
                                    dich.NOMEDICHIARANTE = itemSRS.Nome;
                                    dich.TIPOSOGGPRESENTAZIONE = "T";
                                    dich.PRESENTATODA = itemSRS.CodiceFiscale;
                                    dich.DSTIPOSOGGPRESENTAZIONE = string.Empty;
                                    dich.NOMEPRESENTAZIONE = itemSRS.Nome;
                                    dich.COGNOMEPRESENTAZIONE = itemSRS.Cognome;
                                }
                            }
                            // Every row, holder or not, becomes one Soggetto in the Nucleo.
                            // valorizzaSoggetto also fills its income lines and reads dich fields
                            // set by the holder rows handled so far.
                            Soggetto s = new Soggetto();

                            valorizzaSoggetto(s, itemSRS, dich);
                            dich.Nucleo.aggiungiComponente(s, true);
                        }//fine foreach su SoggettRigaScompattata
                        #region Elenco Redditi Decesso Estero
                        // For types 3, 4, 5 and 6, once all members are filled, each member's
                        // income list is replaced by an empty array, which discards the amounts
                        // set by inserisciRedditi.
                        if (dich.TIPODICHIARAZIONE == "4" || dich.TIPODICHIARAZIONE == "3" || dich.TIPODICHIARAZIONE == "5" || dich.TIPODICHIARAZIONE == "6")
                        {
                            foreach (Soggetto itemSoggetto in dich.Nucleo.COMPONENTIFAMIGLIA)
                            {
                                itemSoggetto.ElencoRedditi = new TIPOREDDITO[0];
                            }
                        }
                        #endregion

                        // The declaration is added whatever errors its rows carry.
                        entPacket.ListaDichiarazioni.Add(dich);
                    }//fine foreach su MAP (dim 1)
                }
                else
                {
                    //PACCHETTO SENZA FORNITORE O CON FORNITORE ERRATO
                    entPacket.Esito = EsitoCreazioneEntityPacket.FORNITORE_MANCANTE_O_ERRATO;
                }
            }//fine else

            return entPacket;
        } //fine metodo createEntityPacket()

        /// <summary>
        /// Copies one unpacked row into a Soggetto. Holder rows (B or T) get event data from the
        /// declaration type and civil status from dich; every other code becomes spouse C or family
        /// member F. It ends by filling the income lines, which read the fields set here.
        /// </summary>
        private void valorizzaSoggetto(Soggetto sogg, SoggettoRigaScompattata srs, DichiarazioneReddituale dich)
        {
            //SE TITOLARE
            if (srs.Soggetto == "B" || srs.Soggetto == "T")
            {
                sogg.MATRICOLA = srs.Matricola;
                sogg.CF_RIENTRATO = srs.CodiceFiscale;
                sogg.CODICEFISCALE = srs.CodiceFiscale;
                sogg.TIPOSOGGETTO = "T";

                sogg.COGNOME = srs.Cognome;
                sogg.NOME = srs.Nome;

                sogg.DATANASCITA = srs.DataDiNascita.ToShortDateString();
                // A declaration code of zero or less becomes "1". Example: CodiceDichiarazione 0
                // gives "1", which takes the branch that records ESPATRIO when an event date is
                // present.
                sogg.TIPODICHIARAZIONE = srs.CodiceDichiarazione > 0 ? srs.CodiceDichiarazione.ToString() : "1";
                // Types 4 and 5 always copy DataEvento, even when it is DateTime.MinValue. Types
                // 3, 1, 7 and 8 set the event only when the date differs from MinValue; otherwise
                // only DATAEVENTO is blanked and EVENTO is left as it was.
                if (sogg.TIPODICHIARAZIONE == "4")
                {
                    sogg.EVENTO = "DECESSO";
                    sogg.DATAEVENTO = srs.DataEvento.ToShortDateString();
                }
                else if (sogg.TIPODICHIARAZIONE == "5")
                {
                    sogg.EVENTO = "ESPATRIO";
                    sogg.DATAEVENTO = srs.DataEvento.ToShortDateString();
                }
                else if (sogg.TIPODICHIARAZIONE == "3")
                {
                    if (srs.DataEvento != DateTime.MinValue)
                    {
                        sogg.EVENTO = "RINUNCIA";
                        sogg.DATAEVENTO = srs.DataEvento.ToShortDateString();
                    }
                    else
                    {
                        sogg.DATAEVENTO = string.Empty;
                    }
                }

                else if (sogg.TIPODICHIARAZIONE == "1"||
                            sogg.TIPODICHIARAZIONE == "7" ||
                            sogg.TIPODICHIARAZIONE == "8")
                {
                    if (srs.DataEvento != DateTime.MinValue)
                    {
                        sogg.EVENTO = "ESPATRIO";
                        sogg.DATAEVENTO = srs.DataEvento.ToShortDateString();
                    }
                    else
                    {
                        sogg.DATAEVENTO = string.Empty;
                    }
                }
                else
                {
                    sogg.EVENTO = string.Empty;
                    sogg.DATAEVENTO = string.Empty;
                }
                sogg.TIPOVARCF = "0";

                sogg.VARIAZIONERED = "2";
                sogg.DOCUMENTATO = srs.CodiceCertificazione.ToString() == "0" || srs.CodiceCertificazione.ToString() == "1" ? srs.CodiceCertificazione.ToString() : "0";
                // Only codes 0 and 1 are kept and any other value becomes "0"; for example,
                // CodiceCertificazione 2 gives "0". DICHIARATO "0" later makes inserisciRedditi
                // skip optional income lines.
                sogg.DICHIARATO = srs.CodiceRighiFacoltativi.ToString() == "0" || srs.CodiceRighiFacoltativi.ToString() == "1" ? srs.CodiceRighiFacoltativi.ToString() : "0";
                sogg.ANNOCAMPAGNA = dich.ANNOCAMPAGNA;
                sogg.TIPOCAMPAGNA = dich.TIPOCAMPAGNA;
                sogg.FASESOGGETTO = "I";
                sogg.SESSO = getSessoSoggetto(srs);

                //VALORIZZA STATO CIVILE
                sogg.STATOCIVILE = dich.STATOCIVILERIENTRATO;
                DateTime dtv;
                // The date is parsed back from its string. A MinValue date or a string that fails
                // to parse gives an empty value, and an empty dich value leaves the Soggetto field
                // unassigned.
                if (!string.IsNullOrEmpty(dich.DATAVARSTATOCIVILE))
                {
                    try
                    {
                        dtv = DateTime.Parse(dich.DATAVARSTATOCIVILE);
                        if (dtv != DateTime.MinValue)
                        {
                            sogg.DATAVARSTATOCIVILE = dtv.ToShortDateString();
                        }
                        else
                        {
                            sogg.DATAVARSTATOCIVILE = string.Empty;
                        }
                    }
                    catch
                    {
                        sogg.DATAVARSTATOCIVILE = string.Empty;
                    }
                }
            }

            //SE CONIUGE O FAMILIARE
            else
            {
                sogg.MATRICOLA = srs.Matricola;
                sogg.CF_RIENTRATO = srs.CodiceFiscale;
                sogg.CODICEFISCALE = srs.CodiceFiscale;
                // C stays spouse, while F and any other code become F. LeggiTXT has already
                // counted codes other than B, C and F as unknown.
                if (srs.Soggetto == "C")
                {
                    sogg.TIPOSOGGETTO = "C";
                }
                else if (srs.Soggetto == "F")
                {
                    sogg.TIPOSOGGETTO = "F";
                }
                else
                {
                    sogg.TIPOSOGGETTO = "F";
                }

                sogg.COGNOME = srs.Cognome;
                sogg.NOME = srs.Nome;

                sogg.DATANASCITA = srs.DataDiNascita.ToShortDateString();
                sogg.TIPODICHIARAZIONE = srs.CodiceDichiarazione > 0 ? srs.CodiceDichiarazione.ToString() : "1";
                sogg.EVENTO = string.Empty;
                sogg.DATAEVENTO = string.Empty;
                sogg.TIPOVARCF = "0";

                sogg.VARIAZIONERED = "2";
                sogg.DOCUMENTATO = srs.CodiceCertificazione.ToString() == "0" || srs.CodiceCertificazione.ToString() == "1" ? srs.CodiceCertificazione.ToString() : "0";
                sogg.DICHIARATO = srs.CodiceRighiFacoltativi.ToString() == "0" || srs.CodiceRighiFacoltativi.ToString() == "1" ? srs.CodiceRighiFacoltativi.ToString() : "0";
                sogg.ANNOCAMPAGNA = dich.ANNOCAMPAGNA;
                sogg.TIPOCAMPAGNA = dich.TIPOCAMPAGNA;
                // Non-holders get phase M and holders get I.
                sogg.FASESOGGETTO = "M";



                sogg.SESSO = getSessoSoggetto(srs);

                // A type 3 spouse is excluded, with FLAGRINUNCIA "1", only when the holder's
                // ConiugeDichiarato is "2". An excluded member still gets its income list but no
                // amounts, because valorizzaRedditiSoggetto then skips inserisciRedditi.
                if (sogg.TIPOSOGGETTO == "C")
                {
                    if (sogg.TIPODICHIARAZIONE == "3")
                    {
                        if (dich.CON == "2")
                        {
                            sogg.ESCLUSODICHIARAZIONE = true;
                            sogg.FLAGRINUNCIA = "1";
                        }
                    }
                }
                // Civil status belongs to the holder only, so the other members get empty values.
                sogg.STATOCIVILE = string.Empty;
                sogg.DATAVARSTATOCIVILE = string.Empty;
            }
            // Must run after the fields above are set, because it reads MATRICOLA, DICHIARATO,
            // TIPOSOGGETTO and ESCLUSODICHIARAZIONE.
            valorizzaRedditiSoggetto(sogg, srs, dich);
        }

        /// <summary>
        /// Fills the supplier registry from the supplier row. The fiscal-code field may hold a code
        /// and an office part separated by '-'.
        /// </summary>
        private void valorizzaFornitore(ANAGRAFICAFORNITORE anaFor, FornitoreRigaScompattata frs)
        {
            anaFor.CAP = frs.CAP;
            anaFor.CELLULARE = string.Empty;//PROVVISORIO
            anaFor.COGNOME = frs.Cognome;
            anaFor.COMUNE = frs.ComuneDiResidenza;
            anaFor.DENOMINAZIONE = frs.DenominazioneDelFornitore;
            anaFor.DOMICILIAZIONE = frs.Domiciliazione;
            anaFor.FAX = string.Empty;
            anaFor.INDIRIZZO = frs.Indirizzo;
            anaFor.MAIL = frs.E_mailDelFornitore;
            anaFor.NOME = frs.Nome;
            anaFor.PEC = string.Empty;
            anaFor.PROVINCIA = frs.ProvinciaDiResidenza;
            anaFor.TELEFONO = string.Empty;
            anaFor.TELEFONO = "0000000000";

            // Example: "12345-678" gives CODICEFORNITORE "12345", and for type 0 office code
            // "678". Without a dash the whole value becomes the code.
            int indice = frs.CodiceFiscaleDelFornitore.IndexOf('-');
            if (indice == -1)//se non c'è il trattino
            {
                anaFor.CODICEFORNITORE = frs.CodiceFiscaleDelFornitore;
            }
            else
            {
                anaFor.CODICEFORNITORE = frs.CodiceFiscaleDelFornitore.Substring(0, indice);
            }

            string cod_uff = "000";
            if (frs.TipoFornitore == 0 /*CODICE PER "CAF"*/)
            {
                int indice2 = frs.CodiceFiscaleDelFornitore.IndexOf('-');
                if (indice2 != -1)
                {
                    try
                    {
                        // If fewer than three characters follow the dash, Substring throws and the
                        // default "000" stays.
                        cod_uff = frs.CodiceFiscaleDelFornitore.Substring(indice2 + 1, 3).ToString();
                    }
                    catch { }
                }
            }

            if (frs.TipoFornitore == 0/*CODICE PER "CAF"*/)
            {
                anaFor.TIPOFORNITORE = CAF;
                anaFor.CODICEUFFICIOFORNITORE = cod_uff.PadLeft(3, '0');
            }
            else
            {
                // For any non-zero type, the office code is the type number as text; for example,
                // type 2 gives "2".
                anaFor.TIPOFORNITORE = LPR;
                anaFor.CODICEUFFICIOFORNITORE = frs.TipoFornitore + "";
            }
        }

        /// <summary>
        /// Reads characters 9–10 (0-based) of the fiscal code, the birth-day field, to which the
        /// Italian fiscal code adds 40 for women. Example: "45" is over 40, so the result is F. A
        /// null, too short or non-numeric code throws and falls back to M.
        /// </summary>
        private string getSessoSoggetto(SoggettoRigaScompattata srs)
        {
            string cf = srs.CodiceFiscale;
            string sesso = "M";
            try
            {
                string g_s = cf.Substring(9, 2);

                if (int.Parse(g_s) > 40)
                {
                    sesso = "F";
                }
            }
            catch //qualora il cf non fosse sufficentemente lungo da contenere il giorno del cf
            {
                sesso = "M";
            }
            return sesso;
        }

        /// <summary>
        /// Maps the row's 22 income amounts by line id, loads the income lines for the
        /// declaration's rigo type, and writes the amounts unless the member is excluded.
        /// </summary>
        private void valorizzaRedditiSoggetto(Soggetto sogg, SoggettoRigaScompattata srs, DichiarazioneReddituale dich)
        {
            Dictionary<string, int> mappaRedditiSRS = new Dictionary<string, int>();

            mappaRedditiSRS.Add("A1", srs.RedditoRigoA1);
            mappaRedditiSRS.Add("A2", srs.RedditoRigoA2);
            mappaRedditiSRS.Add("A3", srs.RedditoRigoA3);
            mappaRedditiSRS.Add("A4", srs.RedditoRigoA4);
            mappaRedditiSRS.Add("B1", srs.RedditoRigoB1);
            mappaRedditiSRS.Add("B2", srs.RedditoRigoB2);
            mappaRedditiSRS.Add("C1", srs.RedditoRigoC1);
            mappaRedditiSRS.Add("D1", srs.RedditoRigoD1);
            mappaRedditiSRS.Add("E1", srs.RedditoRigoE1);
            mappaRedditiSRS.Add("E2", srs.RedditoRigoE2);
            mappaRedditiSRS.Add("E3", srs.RedditoRigoE3);
            mappaRedditiSRS.Add("F1", srs.RedditoRigoF1);
            mappaRedditiSRS.Add("F2", srs.RedditoRigoF2);
            mappaRedditiSRS.Add("F3", srs.RedditoRigoF3);
            mappaRedditiSRS.Add("F4", srs.RedditoRigoF4);
            mappaRedditiSRS.Add("G1", srs.RedditoRigoG1);
            mappaRedditiSRS.Add("G2", srs.RedditoRigoG2);
            mappaRedditiSRS.Add("H1", srs.RedditoRigoH1);
            mappaRedditiSRS.Add("H2", srs.RedditoRigoH2);
            mappaRedditiSRS.Add("H3", srs.RedditoRigoH3);
            mappaRedditiSRS.Add("H4", srs.RedditoRigoH4);
            mappaRedditiSRS.Add("H5", srs.RedditoRigoH5);

            DataSet dsElencoRedditi = Soggetto.recuperaElencoRedditi(dich.ID_RIGHI);
            // The character at index 25 of the member's Matricola is passed on. A Matricola
            // shorter than 26 characters, or a null one, throws here, and nothing in
            // createEntityPacket catches it.
            sogg.ValorizzaElencoRedditi(dsElencoRedditi, sogg.MATRICOLA.Substring(25, 1));
            if (!sogg.ESCLUSODICHIARAZIONE)
            {
                inserisciRedditi(mappaRedditiSRS, sogg, dich);
            }
        }

        /// <summary>
        /// For each income line of the member, it skips undeclared optional lines, treats the
        /// holder's A2–A4 by the Matricola's FlagLavoroAutonomo, and otherwise ensures a
        /// January–December period and writes the row's amount.
        /// </summary>
        private void inserisciRedditi(Dictionary<string, int> mappaRedditiSRS, Soggetto Componente, DichiarazioneReddituale DICH)
        {
            string DICHIARATO;
            foreach (TIPOREDDITO red in Componente.ElencoRedditi)
            {
                DICHIARATO = Componente.DICHIARATO;
                DICHIARATO = string.IsNullOrEmpty(DICHIARATO) ? "0" : DICHIARATO;
                // An empty DICHIARATO counts as "0". Example: OBBLIGATORIO "0" with DICHIARATO "0"
                // skips the line and leaves its IMPORTIRED untouched.
                if ((red.OBBLIGATORIO == "0" && DICHIARATO == "0")) continue;
                if (Componente.TIPOSOGGETTO == "T")
                {
                    // The holder's A2, A3 and A4 always reach the continue after the switch, so
                    // they never get the generic fill below. Each case writes only when slot 0 is
                    // still empty, so an existing entry is kept.
                    if (red.IDRIGO.Trim() == "A2" || red.IDRIGO.Trim() == "A3" || red.IDRIGO.Trim() == "A4")
                    {
                        switch (DICH.MATRICOLA.FlagLavoroAutonomo.Key.ToString())
                        {
                            // Flag 0: only mandatory lines among A2–A4 are filled, each with
                            // NOREDDITO "N".
                            case "0":
                                if (red.OBBLIGATORIO == "1" && red.IMPORTIRED[0] == null)
                                {
                                    red.IMPORTIRED[0] = new IMPORTIPERIODO();
                                    red.IMPORTIRED[0].MESEINIZIO = "1";
                                    red.IMPORTIRED[0].MESEFINE = "12";
                                    // The income year comes from the ANNORICHIESTA system
                                    // parameter for this campaign type and year, not from the row.
                                    red.IMPORTIRED[0].ANNOREDDITO = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                                    red.IMPORTIRED[0].NOREDDITO = "N";

                                    try
                                    {


                                        // A line id missing from the 22-entry map throws
                                        // KeyNotFoundException, which is caught so the amount
                                        // becomes 0.
                                        red.IMPORTIRED[0].IMPORTO = mappaRedditiSRS[red.IDRIGO.Trim()];
                                    }
                                    catch
                                    {
                                        red.IMPORTIRED[0].IMPORTO = 0;
                                    }

                                }
                                break;
                            // Flags 1 and 2 fill only A2, without NOREDDITO, and leave A3 and A4
                            // as loaded. Any other flag fills none of the three.
                            case "1":
                                if (red.IDRIGO.Trim() == "A2" && red.IMPORTIRED[0] == null)
                                {
                                    red.IMPORTIRED[0] = new IMPORTIPERIODO();
                                    red.IMPORTIRED[0].MESEINIZIO = "1";
                                    red.IMPORTIRED[0].MESEFINE = "12";
                                    red.IMPORTIRED[0].ANNOREDDITO = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;

                                    try
                                    {


                                        red.IMPORTIRED[0].IMPORTO = mappaRedditiSRS[red.IDRIGO.Trim()];
                                    }
                                    catch
                                    {
                                        red.IMPORTIRED[0].IMPORTO = 0;
                                    }
                                }
                                break;

                            case "2":
                                if (red.IDRIGO.Trim() == "A2" && red.IMPORTIRED[0] == null)
                                {
                                    red.IMPORTIRED[0] = new IMPORTIPERIODO();
                                    red.IMPORTIRED[0].MESEINIZIO = "1";
                                    red.IMPORTIRED[0].MESEFINE = "12";
                                    red.IMPORTIRED[0].ANNOREDDITO = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;

                                    try
                                    {


                                        red.IMPORTIRED[0].IMPORTO = mappaRedditiSRS[red.IDRIGO.Trim()];
                                    }
                                    catch
                                    {
                                        red.IMPORTIRED[0].IMPORTO = 0;
                                    }
                                }
                                break;
                        }
                        continue;
                    }
                }
                // Generic path: a period is created only when slot 0 is empty, but the amount is
                // written in both cases, so an existing period gets the row's amount.
                if (red.IMPORTIRED[0] == null)
                {
                    red.IMPORTIRED[0] = new IMPORTIPERIODO();
                    red.IMPORTIRED[0].MESEINIZIO = "1";
                    red.IMPORTIRED[0].MESEFINE = "12";
                    red.IMPORTIRED[0].ANNOREDDITO = Program.DATISISTEMA.GetParametro(DICH.TIPOCAMPAGNA, DICH.ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                }

                try
                {


                    red.IMPORTIRED[0].IMPORTO = mappaRedditiSRS[red.IDRIGO.Trim()];
                }
                catch
                {
                    red.IMPORTIRED[0].IMPORTO = 0;
                }
            }
        }

        /// <summary>
        /// Uses the same campaign type and year for both steps. The intermediate PacketRead, with
        /// its counts and error flags, is not returned, so callers that need it must call the two
        /// methods themselves.
        /// </summary>
        public EntityPacket getEntityPacket(string filePath, string tipoCampagna, string annoCampagna, bool fissaAnnoRedd, int annoRedd)
        {
            PacketRead pr = LeggiTXT(filePath, tipoCampagna, annoCampagna, fissaAnnoRedd, annoRedd);
            EntityPacket ep = createEntityPacket(pr, tipoCampagna, annoCampagna);



            return ep;
        }

        #endregion

        #region ENUMERAZIONI

        /// <summary>
        /// LeggiTXT sets these in PacketRead.Esito, and createEntityPacket refuses to build on
        /// either error value.
        /// </summary>
        public enum EsitoLetturaPacchettoTXT : int
        {
            OK_LETTURA_RIGHE,
            ERRORE_LETTURA_RIGHE,
            ERRORE_SPACCHETTAMENTO_RIGHE
        }

        /// <summary>
        /// createEntityPacket assigns only the two failure values itself.
        /// </summary>
        public enum EsitoCreazioneEntityPacket : int
        {
            OK,
            FORNITORE_MANCANTE_O_ERRATO,
            IMPOSSIBILE_CREARE_PACCHETTO
        }

        #endregion

    }


}
