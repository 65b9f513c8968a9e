/*
 * Converts income-declaration packages between the in-memory Pack model and XML files, in both
 * directions. Writing starts in CreaPacchetto: a Pacchetto root with header attributes is built in
 * the shared XMLDoc, the supplier element comes from creaNodoFornitore, and each declaration
 * becomes a Dichiarazione element whose household members are rendered by ScriviSoggetto. Reading
 * in ValorizzaClasseDaXML is one forward pass of an XmlTextReader. Element names are matched
 * without regard to case, a five-slot S/N array records which structural nodes have been seen, and
 * locals hold the current declaration, subject and income row, so each Soggetto, TipoRigo, Anno
 * and Periodo element attaches to the last one opened. Package-level errors go to Pack, while
 * value errors go to the declaration's own list and clear its validity flag. The TIPOCAMPAGNA and
 * ANNOCAMPAGNA fields must be set before either direction runs, because the year parameters
 * fetched from Program.DATISISTEMA are keyed on them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Linq;
using DichiarazioniReddituali.BusinessLogicLayer;

namespace DichiarazioniReddituali.BusinessEntityLayer
{
    /// <summary>
    /// Because XMLDoc and TotDichiarazioniPAcchetto live on the instance and nothing here clears
    /// them, one instance can give its document only one root element, and its counter keeps
    /// growing across calls.
    /// </summary>
    internal class GestioneXML
    {
        /// <summary>
        /// Package model shared by both directions: the writers walk its DichiarazioniPacchetto
        /// list, and ValorizzaClasseDaXML fills its header fields, supplier record, declaration
        /// list and package-level error list.
        /// </summary>
        public PACCHETTO Pack = new PACCHETTO();
        /// <summary>
        /// Reader kept in a field, opened by both reading methods and closed by them before each
        /// return; every new read replaces it with a fresh reader.
        /// </summary>
        public XmlTextReader LettoreXML;
        /// <summary>
        /// The writers save to this name with .xml appended, while ValorizzaClasseDaXML opens it
        /// exactly as given; for example a value of pacchetto is saved as pacchetto.xml but read
        /// from pacchetto.
        /// </summary>
        public string NomeFileXML = String.Empty;
        /// <summary>
        /// Owner document for every node created in this class; nodes must come from it because
        /// XmlNode.AppendChild rejects a node created by another document.
        /// </summary>
        private XmlDocument XMLDoc = new XmlDocument();
        /// <summary>
        /// Number of declarations written so far, shown in the progress label; it is only ever
        /// incremented, so a second build on the same instance continues from the previous total.
        /// </summary>
        public int TotDichiarazioniPAcchetto = 0;
        /// <summary>
        /// Campaign type and year used as keys for GetParametro lookups of VERSIONE, ANNORICHIESTA
        /// and ANNOPREVENTIVO, and copied into the header by the writers when no explicit header is
        /// given.
        /// </summary>
        public string TIPOCAMPAGNA;
        /// <summary>
        /// The reader also compares every period year with ANNORICHIESTA looked up with these two
        /// fields, not with the package's own values, so they must be set before reading too.
        /// </summary>
        public string ANNOCAMPAGNA;

        /// <summary>
        /// Builds the ProceduraAcquisizione header value by hashing the full identifiers of the
        /// first and last declaration joined in list order. The list needs at least one item, and
        /// both callers only get here after checking Count &gt; 0. With one declaration, that
        /// identifier is joined with itself. Reordering the list changes the result.
        /// </summary>
        private string CodiceProceduraAcquisizione(List<DichiarazioneReddituale> Dichiarazioni)
        {
            string valoreA = Dichiarazioni[0].MATRICOLA.MatricolaCompleta;
            string valoreB = Dichiarazioni[Dichiarazioni.Count - 1].MATRICOLA.MatricolaCompleta;
            FunzioniHash cifra = new FunzioniHash();
            return cifra.Cifra(valoreA + valoreB);
        }

        /// <summary>
        /// Writes the whole package to NomeFileXML plus .xml, with Program.FORNITORE as supplier
        /// and header values taken from the campaign fields. It returns false, without creating any
        /// node, when the global supplier data fail their check or when there are no declarations,
        /// and it returns true after saving. lblDich must not be null, because its Text is set on
        /// every iteration.
        /// </summary>
        public bool CreaPacchetto(Label lblDich)
        {
            if (!Program.FORNITORE.controllaDatiFornitore())
            {
                return false;
            }
            // An empty package and an invalid supplier both give false, so a caller cannot tell
            // the two cases apart from the return value.
            if (Pack.DichiarazioniPacchetto.Count() > 0)
            {
                // The root is built entirely in memory and only attached to XMLDoc after every
                // declaration has been added to it.
                XmlNode nodo = XMLDoc.CreateNode(XmlNodeType.Element, "Pacchetto", null);
                XmlAttribute xmlAttr = XMLDoc.CreateAttribute("ProceduraAcquisizione");
                // The hash depends only on the first and last identifiers, so adding or removing
                // declarations in the middle of the list leaves it unchanged.
                xmlAttr.Value = CodiceProceduraAcquisizione(Pack.DichiarazioniPacchetto);
                XmlAttribute xmlVers = XMLDoc.CreateAttribute("Versione");
                // Versione comes from the system parameters for this campaign.
                // ValorizzaClasseDaXML rejects any package whose trimmed Versione is not 4, so a
                // file written with another parameter value cannot be read back by this class.
                xmlVers.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "VERSIONE").Valore;
                XmlAttribute xmlAnno = XMLDoc.CreateAttribute("AnnoCampagna");
                xmlAnno.Value = ANNOCAMPAGNA;
                XmlAttribute xmlAnnoRED = XMLDoc.CreateAttribute("AnnoReddito");
                // AnnoReddito is the ANNORICHIESTA parameter, the same value the reader uses to
                // split Periodo elements between the current year and the estimate year.
                xmlAnnoRED.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                XmlAttribute xmlTipoCamp = XMLDoc.CreateAttribute("TipoCampagna");
                xmlTipoCamp.Value = TIPOCAMPAGNA;
                nodo.Attributes.Append(xmlAttr);
                nodo.Attributes.Append(xmlVers);
                nodo.Attributes.Append(xmlAnno);
                nodo.Attributes.Append(xmlAnnoRED);
                nodo.Attributes.Append(xmlTipoCamp);
                // Here the supplier always comes from Program.FORNITORE, through the overload that
                // writes a Recapito address element and a nested contact element.
                XmlNode Fornitore = creaNodoFornitore();
                nodo.AppendChild(Fornitore);
                XmlNode ElenchDich = XMLDoc.CreateNode(XmlNodeType.Element, "Dichiarazioni", null);
                foreach (DichiarazioneReddituale Dichiarazione in Pack.DichiarazioniPacchetto)
                {
                    // The counter and label are updated before the declaration is built. DoEvents
                    // lets the form repaint and handle input, because the whole loop runs on the
                    // caller's thread.
                    TotDichiarazioniPAcchetto++;
                    lblDich.Text = TotDichiarazioniPAcchetto.ToString();
                    lblDich.Update();
                    Application.DoEvents();
                    XmlNode NodoDich = XMLDoc.CreateNode(XmlNodeType.Element, "Dichiarazione", null);

                    // Stringa carries the full identifier. The reader rebuilds Matricola from it
                    // and derives the row type and self-employment flag from that object.
                    XmlAttribute nomeMatricola = XMLDoc.CreateAttribute("Stringa");
                    nomeMatricola.Value = Dichiarazione.MATRICOLA.MatricolaCompleta;
                    NodoDich.Attributes.Append(nomeMatricola);

                    XmlAttribute nomeFigli = XMLDoc.CreateAttribute("NumerofigliDichiarati");
                    // This overload takes children count and spouse flag from the parsed
                    // identifier, while the other overload writes the FIGLI and CON values stored
                    // on the declaration.
                    nomeFigli.Value = Dichiarazione.MATRICOLA.NumeroFigli.Valore;
                    NodoDich.Attributes.Append(nomeFigli);

                    XmlAttribute nomeConiuge = XMLDoc.CreateAttribute("DichiarazioneConiuge");
                    nomeConiuge.Value = Dichiarazione.MATRICOLA.CodiceRilevanzaConiuge.Key.ToString();
                    NodoDich.Attributes.Append(nomeConiuge);

                    XmlAttribute nomeDataPresentazione = XMLDoc.CreateAttribute("DataPresentazione");
                    nomeDataPresentazione.Value = Dichiarazione.DATAPRESENTAZIONE;
                    NodoDich.Attributes.Append(nomeDataPresentazione);

                    XmlAttribute nomeDataAcquisizione = XMLDoc.CreateAttribute("DataAcquisizione");
                    nomeDataAcquisizione.Value = Dichiarazione.DATAACQUISIZIONE.ToString();
                    NodoDich.Attributes.Append(nomeDataAcquisizione);

                    XmlAttribute nomeFlagDelega = XMLDoc.CreateAttribute("FlagDelega");
                    nomeFlagDelega.Value = Dichiarazione.FLAGDELEGA;
                    NodoDich.Attributes.Append(nomeFlagDelega);

                    XmlAttribute nomeStatoCivileRientrato = XMLDoc.CreateAttribute("StatoCivileRientrato");
                    // The civil status and its change date come from the holder. A declaration
                    // without a holder gets empty strings for both.
                    nomeStatoCivileRientrato.Value = Dichiarazione.Nucleo.getTitolare() != null ? Dichiarazione.Nucleo.getTitolare().STATOCIVILE : "";
                    NodoDich.Attributes.Append(nomeStatoCivileRientrato);

                    XmlAttribute nomeDataVariazioneStatoCivile = XMLDoc.CreateAttribute("DataVariazioneStatoCivile");
                    nomeDataVariazioneStatoCivile.Value = Dichiarazione.Nucleo.getTitolare() != null ? Dichiarazione.Nucleo.getTitolare().DATAVARSTATOCIVILE : "";
                    // A value that, trimmed, is neither empty nor exactly eight characters is
                    // taken as a day/month/year text with one-character separators and rearranged.
                    // For example ab/cd/efgh becomes efghcdab through Substring(6,4),
                    // Substring(3,2) and Substring(0,2). The substrings run on the untrimmed
                    // value, so it must be at least ten characters long or Substring throws.
                    if (nomeDataVariazioneStatoCivile.Value.ToString().Trim().Length != 8 && nomeDataVariazioneStatoCivile.Value.ToString().Trim().Length != 0)
                    {
                        nomeDataVariazioneStatoCivile.Value = nomeDataVariazioneStatoCivile.Value.Substring(6, 4) +
                                                         nomeDataVariazioneStatoCivile.Value.Substring(3, 2) +
                                                          nomeDataVariazioneStatoCivile.Value.Substring(0, 2);
                    }
                    NodoDich.Attributes.Append(nomeDataVariazioneStatoCivile);
                    #region nuova modalita'
                    //11/04/2014
                    XmlAttribute nomeFlagDatoParz = XMLDoc.CreateAttribute("ObbligoRED");
                    // Only this overload writes ObbligoRED; the other overload leaves the
                    // attribute out.
                    nomeFlagDatoParz.Value = Dichiarazione.OBBLIGORED;
                    NodoDich.Attributes.Append(nomeFlagDatoParz);

                    XmlAttribute xmlTIPODICHIARAZIONE = XMLDoc.CreateAttribute("TipoDichiarante");
                    xmlTIPODICHIARAZIONE.Value = Dichiarazione.TIPODICHIARANTE;
                    NodoDich.Attributes.Append(xmlTIPODICHIARAZIONE);

                    XmlAttribute xmlSOGGETTODICHIARANTE = XMLDoc.CreateAttribute("CFSoggettoDichiarante");
                    xmlSOGGETTODICHIARANTE.Value = Dichiarazione.SOGGETTODICHIARANTE;
                    NodoDich.Attributes.Append(xmlSOGGETTODICHIARANTE);

                    XmlAttribute xmlDSTIPODICHIARANTE = XMLDoc.CreateAttribute("DsTipoDichiarante");
                    xmlDSTIPODICHIARANTE.Value = Dichiarazione.DSTIPODICHIARANTE;
                    NodoDich.Attributes.Append(xmlDSTIPODICHIARANTE);

                    XmlAttribute xmlTIPOANNULLAMENTO = XMLDoc.CreateAttribute("TipoAnnullamento");
                    xmlTIPOANNULLAMENTO.Value = Dichiarazione.TIPOANNULLAMENTO;
                    NodoDich.Attributes.Append(xmlTIPOANNULLAMENTO);
                    #endregion

                    // The holder is written first and receives the declaration's self-employment
                    // flag key. ScriviSoggetto compares that key with 2 to decide whether an
                    // estimate year is added.
                    if (Dichiarazione.Nucleo.getTitolare() != null)
                    {
                        XmlNode NodoSogg = ScriviSoggetto(Dichiarazione.Nucleo.getTitolare(), Dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString(), Dichiarazione);
                        NodoDich.AppendChild(NodoSogg);
                    }
                    // The other members are written in list order, and type T is skipped so the
                    // holder does not appear twice. The loop stops at the first null entry, so
                    // members after a null slot are not written.
                    foreach (Soggetto Sogg in Dichiarazione.Nucleo.COMPONENTIFAMIGLIA)
                    {
                        if (Sogg == null)
                        {
                            break;
                        }
                        if (Sogg.TIPOSOGGETTO != "T")
                        {
                            // Non-holders get Autonomo 0. It has no effect, because ScriviSoggetto
                            // writes yearly detail for type T only.
                            XmlNode NodoSogg2 = ScriviSoggetto(Sogg, "0", Dichiarazione);
                            NodoDich.AppendChild(NodoSogg2);
                        }
                    }

                    ElenchDich.AppendChild(NodoDich);
                }
                nodo.AppendChild(ElenchDich);
                // XmlDocument accepts a single document element, so this append succeeds only the
                // first time a package is built with this instance.
                XMLDoc.AppendChild(nodo);
                // Saves to NomeFileXML with .xml appended; any IO exception from Save reaches the
                // caller.
                XMLDoc.Save(NomeFileXML + ".xml");
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the package with an optional supplier and an optional header. A null anaFor falls
        /// back to Program.FORNITORE without the supplier check of the other overload. A null pip
        /// builds the header from the campaign fields with FlagPresaVisione fixed to 1; otherwise
        /// every header attribute is copied from pip. lblDich may be null.
        /// </summary>
        public bool CreaPacchetto(Label lblDich, ANAGRAFICAFORNITORE anaFor, ParametriIntestazionePacchetto pip)
        {
            ANAGRAFICAFORNITORE fornitore;
            if (anaFor == null) fornitore = Program.FORNITORE;
            else fornitore = anaFor;

            // It returns false for an empty package. It also returns false when TIPOCAMPAGNA is 1
            // and a declaration has no holder; in that case nothing is saved.
            if (Pack.DichiarazioniPacchetto.Count() > 0)
            {
                XmlNode nodo = XMLDoc.CreateNode(XmlNodeType.Element, "Pacchetto", null);
                if (pip == null)
                {
                    XmlAttribute xmlAttr = XMLDoc.CreateAttribute("ProceduraAcquisizione");
                    xmlAttr.Value = CodiceProceduraAcquisizione(Pack.DichiarazioniPacchetto);
                    XmlAttribute xmlVers = XMLDoc.CreateAttribute("Versione");
                    xmlVers.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "VERSIONE").Valore;
                    XmlAttribute xmlAnno = XMLDoc.CreateAttribute("AnnoCampagna");
                    xmlAnno.Value = ANNOCAMPAGNA;
                    XmlAttribute xmlAnnoRED = XMLDoc.CreateAttribute("AnnoReddito");
                    xmlAnnoRED.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                    XmlAttribute xmlTipoCamp = XMLDoc.CreateAttribute("TipoCampagna");
                    xmlTipoCamp.Value = TIPOCAMPAGNA;
                    nodo.Attributes.Append(xmlAttr);
                    nodo.Attributes.Append(xmlVers);
                    nodo.Attributes.Append(xmlAnno);
                    nodo.Attributes.Append(xmlAnnoRED);
                    nodo.Attributes.Append(xmlTipoCamp);
                    XmlAttribute xmlFlagPresaVisione = XMLDoc.CreateAttribute("FlagPresaVisione");
                    xmlFlagPresaVisione.Value = "1";
                    nodo.Attributes.Append(xmlFlagPresaVisione);
                }
                else
                {
                    // In this branch the caller supplies ProceduraAcquisizione, so no hash of
                    // identifiers is computed.
                    XmlAttribute xmlAttr = XMLDoc.CreateAttribute("ProceduraAcquisizione");
                    xmlAttr.Value = pip.ProceduraAcquisizione;
                    XmlAttribute xmlVers = XMLDoc.CreateAttribute("Versione");
                    xmlVers.Value = pip.Versione;
                    XmlAttribute xmlAnno = XMLDoc.CreateAttribute("AnnoCampagna");
                    xmlAnno.Value = pip.AnnoCampagna;
                    XmlAttribute xmlAnnoRED = XMLDoc.CreateAttribute("AnnoReddito");
                    xmlAnnoRED.Value = pip.AnnoReddito;
                    XmlAttribute xmlTipoCamp = XMLDoc.CreateAttribute("TipoCampagna");
                    xmlTipoCamp.Value = pip.TipoCampagna;
                    nodo.Attributes.Append(xmlAttr);
                    nodo.Attributes.Append(xmlVers);
                    nodo.Attributes.Append(xmlAnno);
                    nodo.Attributes.Append(xmlAnnoRED);
                    nodo.Attributes.Append(xmlTipoCamp);
                    XmlAttribute xmlFlagPresaVisione = XMLDoc.CreateAttribute("FlagPresaVisione");
                    xmlFlagPresaVisione.Value = pip.FlagPresaVisione;
                    nodo.Attributes.Append(xmlFlagPresaVisione);
                }
                // This overload puts the supplier address in a Sede element with a CAP attribute
                // and the contacts directly on one ContattoFornitore element, the shape that
                // ValorizzaClasseDaXML reads back.
                XmlNode Fornitore = creaNodoFornitore(fornitore);
                nodo.AppendChild(Fornitore);
                XmlNode ElenchDich = XMLDoc.CreateNode(XmlNodeType.Element, "Dichiarazioni", null);
                foreach (DichiarazioneReddituale Dichiarazione in Pack.DichiarazioniPacchetto)
                {
                    TotDichiarazioniPAcchetto++;
                    // The label is optional here, but DoEvents still runs on every iteration.
                    if (lblDich != null)
                    {
                        lblDich.Text = TotDichiarazioniPAcchetto.ToString();
                        lblDich.Update();
                    }
                    Application.DoEvents();
                    XmlNode NodoDich = XMLDoc.CreateNode(XmlNodeType.Element, "Dichiarazione", null);

                    XmlAttribute nomeMatricola = XMLDoc.CreateAttribute("Stringa");
                    nomeMatricola.Value = Dichiarazione.MATRICOLA.MatricolaCompleta;
                    NodoDich.Attributes.Append(nomeMatricola);

                    XmlAttribute nomeFigli = XMLDoc.CreateAttribute("NumerofigliDichiarati");
                    // FIGLI and CON are the raw attribute values that ValorizzaClasseDaXML stores,
                    // so a package that is read and then rewritten keeps them unchanged.
                    nomeFigli.Value = Dichiarazione.FIGLI;
                    NodoDich.Attributes.Append(nomeFigli);

                    XmlAttribute nomeConiuge = XMLDoc.CreateAttribute("DichiarazioneConiuge");
                    nomeConiuge.Value = Dichiarazione.CON;
                    NodoDich.Attributes.Append(nomeConiuge);

                    XmlAttribute nomeDataPresentazione = XMLDoc.CreateAttribute("DataPresentazione");
                    nomeDataPresentazione.Value = Dichiarazione.DATAPRESENTAZIONE;
                    NodoDich.Attributes.Append(nomeDataPresentazione);

                    XmlAttribute nomeDataAcquisizione = XMLDoc.CreateAttribute("DataAcquisizione");
                    nomeDataAcquisizione.Value = Dichiarazione.DATAACQUISIZIONE.ToString();
                    NodoDich.Attributes.Append(nomeDataAcquisizione);

                    XmlAttribute nomeFlagDelega = XMLDoc.CreateAttribute("FlagDelega");
                    nomeFlagDelega.Value = Dichiarazione.FLAGDELEGA;
                    NodoDich.Attributes.Append(nomeFlagDelega);

                    XmlAttribute nomeStatoCivileRientrato = XMLDoc.CreateAttribute("StatoCivileRientrato");
                    nomeStatoCivileRientrato.Value = Dichiarazione.Nucleo.getTitolare() != null ? Dichiarazione.Nucleo.getTitolare().STATOCIVILE : "";
                    NodoDich.Attributes.Append(nomeStatoCivileRientrato);

                    XmlAttribute nomeDataVariazioneStatoCivile = XMLDoc.CreateAttribute("DataVariazioneStatoCivile");
                    nomeDataVariazioneStatoCivile.Value = Dichiarazione.Nucleo.getTitolare() != null ? Dichiarazione.Nucleo.getTitolare().DATAVARSTATOCIVILE : "";
                    // Same separator-based rewrite as above: ten-character day/month/year text
                    // becomes year, month, day without separators, and eight-character or empty
                    // values pass unchanged.
                    if (nomeDataVariazioneStatoCivile.Value.ToString().Trim().Length != 8 && nomeDataVariazioneStatoCivile.Value.ToString().Trim().Length != 0)
                    {
                        nomeDataVariazioneStatoCivile.Value = nomeDataVariazioneStatoCivile.Value.Substring(6, 4) +
                                                         nomeDataVariazioneStatoCivile.Value.Substring(3, 2) +
                                                          nomeDataVariazioneStatoCivile.Value.Substring(0, 2);
                    }
                    NodoDich.Attributes.Append(nomeDataVariazioneStatoCivile);
                    
                    #region nuova modalita'
                    //11/04/2014
                    XmlAttribute xmlTIPODICHIARANTE = XMLDoc.CreateAttribute("TipoDichiarante");
                    xmlTIPODICHIARANTE.Value = Dichiarazione.TIPODICHIARANTE;
                    NodoDich.Attributes.Append(xmlTIPODICHIARANTE);

                    XmlAttribute xmlSOGGETTODICHIARANTE = XMLDoc.CreateAttribute("CFSoggettoDichiarante");
                    xmlSOGGETTODICHIARANTE.Value = Dichiarazione.SOGGETTODICHIARANTE;
                    NodoDich.Attributes.Append(xmlSOGGETTODICHIARANTE);

                    XmlAttribute xmlDSTIPODICHIARANTE = XMLDoc.CreateAttribute("DsTipoDichiarante");
                    xmlDSTIPODICHIARANTE.Value = Dichiarazione.DSTIPODICHIARANTE;
                    NodoDich.Attributes.Append(xmlDSTIPODICHIARANTE);

                    XmlAttribute xmlTIPOANNULLAMENTO = XMLDoc.CreateAttribute("TipoAnnullamento");
                    xmlTIPOANNULLAMENTO.Value = Dichiarazione.TIPOANNULLAMENTO;
                    NodoDich.Attributes.Append(xmlTIPOANNULLAMENTO);

                    XmlAttribute xmlNOMEDICHIARANTE = XMLDoc.CreateAttribute("NomeDichiarante");
                    xmlNOMEDICHIARANTE.Value = Dichiarazione.NOMEDICHIARANTE;
                    NodoDich.Attributes.Append(xmlNOMEDICHIARANTE);

                    XmlAttribute xmlCOGNOMEDICHIARANTE = XMLDoc.CreateAttribute("CognomeDichiarante");
                    xmlCOGNOMEDICHIARANTE.Value = Dichiarazione.COGNOMEDICHIARANTE;
                    NodoDich.Attributes.Append(xmlCOGNOMEDICHIARANTE);

                    XmlAttribute xmlTIPODICHIARAZIONE = XMLDoc.CreateAttribute("TipoDichiarazione");
                    xmlTIPODICHIARAZIONE.Value = Dichiarazione.TIPODICHIARAZIONE;
                    NodoDich.Attributes.Append(xmlTIPODICHIARAZIONE);

                    XmlAttribute xmlCFACQUISITORE = XMLDoc.CreateAttribute("CFAcquisitore");
                    xmlCFACQUISITORE.Value = Dichiarazione.CFACQ;
                    NodoDich.Attributes.Append(xmlCFACQUISITORE);

                    XmlAttribute xmlNOMEACQUISITORE = XMLDoc.CreateAttribute("NomeAcquisitore");
                    xmlNOMEACQUISITORE.Value = Dichiarazione.NOMEACQ;
                    NodoDich.Attributes.Append(xmlNOMEACQUISITORE);

                    XmlAttribute xmlCOGNOMEACQUISITORE = XMLDoc.CreateAttribute("CognomeAcquisitore");
                    xmlCOGNOMEACQUISITORE.Value = Dichiarazione.COGNOMEACQ;
                    NodoDich.Attributes.Append(xmlCOGNOMEACQUISITORE);

                    XmlAttribute xmlDATANASCITAACQUISIT = XMLDoc.CreateAttribute("DataNascitaAcquisitore");
                    xmlDATANASCITAACQUISIT.Value = Dichiarazione.DATANASCITAACQ;
                    // The acquirer birth date gets the same rewrite, so the reader's ImpostaData
                    // receives either eight-character text or an empty value.
                    if (xmlDATANASCITAACQUISIT.Value.ToString().Trim().Length != 8 && xmlDATANASCITAACQUISIT.Value.ToString().Trim().Length != 0)
                    {
                        xmlDATANASCITAACQUISIT.Value = xmlDATANASCITAACQUISIT.Value.Substring(6, 4) +
                                                         xmlDATANASCITAACQUISIT.Value.Substring(3, 2) +
                                                          xmlDATANASCITAACQUISIT.Value.Substring(0, 2);
                    }
                    NodoDich.Attributes.Append(xmlDATANASCITAACQUISIT);

                    XmlAttribute xmlPRESENTATODA = XMLDoc.CreateAttribute("PresentatoDa");
                    xmlPRESENTATODA.Value = Dichiarazione.PRESENTATODA;
                    NodoDich.Attributes.Append(xmlPRESENTATODA);

                    XmlAttribute xmlTIPOSOGGPRESENTAZIONE = XMLDoc.CreateAttribute("TipoSoggPresentazione");
                    xmlTIPOSOGGPRESENTAZIONE.Value = Dichiarazione.TIPOSOGGPRESENTAZIONE;
                    NodoDich.Attributes.Append(xmlTIPOSOGGPRESENTAZIONE);

                    XmlAttribute xmlDSTIPOSOGGPRESENTAZIONE = XMLDoc.CreateAttribute("DsTipoSoggPresentazione");
                    xmlDSTIPOSOGGPRESENTAZIONE.Value = Dichiarazione.DSTIPOSOGGPRESENTAZIONE;
                    NodoDich.Attributes.Append(xmlDSTIPOSOGGPRESENTAZIONE);

                    XmlAttribute xmlNOMEPRESENTAZIONE = XMLDoc.CreateAttribute("NomePresentazione");
                    xmlNOMEPRESENTAZIONE.Value = Dichiarazione.NOMEPRESENTAZIONE;
                    NodoDich.Attributes.Append(xmlNOMEPRESENTAZIONE);

                    XmlAttribute xmlCOGNOMEPRESENTAZIONE = XMLDoc.CreateAttribute("CognomePresentazione");
                    xmlCOGNOMEPRESENTAZIONE.Value = Dichiarazione.COGNOMEPRESENTAZIONE;
                    NodoDich.Attributes.Append(xmlCOGNOMEPRESENTAZIONE);

                    XmlAttribute xmlCELLULARE = XMLDoc.CreateAttribute("Cellulare");
                    xmlCELLULARE.Value = Dichiarazione.CELLULARE;
                    NodoDich.Attributes.Append(xmlCELLULARE);

                    // The attribute name contains a hyphen, which XML names allow; the reader asks
                    // for exactly the same spelling for both declaration and supplier contacts.
                    XmlAttribute xmlEMAIL = XMLDoc.CreateAttribute("E-Mail");
                    xmlEMAIL.Value = Dichiarazione.EMAIL;
                    NodoDich.Attributes.Append(xmlEMAIL);

                    XmlAttribute xmlTELEFONO = XMLDoc.CreateAttribute("Telefono");
                    xmlTELEFONO.Value = Dichiarazione.TELEFONO;
                    NodoDich.Attributes.Append(xmlTELEFONO);

                    XmlAttribute xmlPEC = XMLDoc.CreateAttribute("PEC");
                    xmlPEC.Value = Dichiarazione.PEC;
                    NodoDich.Attributes.Append(xmlPEC);
                    #endregion

                    // The foreign residence address is written only for campaign year 2015 and
                    // type 1. The declaration type must be 5, or 1 with a non-blank event date and
                    // event ESPATRIO on the holder. The scan checks each entry for null rather
                    // than stopping at the first null, unlike the member loops.
                    foreach (Soggetto sogg in Dichiarazione.Nucleo.COMPONENTIFAMIGLIA)
                    {
                        if (sogg != null && sogg.TIPOSOGGETTO == "T" && Dichiarazione.ANNOCAMPAGNA == "2015" && Dichiarazione.TIPOCAMPAGNA == "1")
                        {
                            if (Dichiarazione.TIPODICHIARAZIONE == "5" || (Dichiarazione.TIPODICHIARAZIONE == "1" && sogg.DATAEVENTO != null && sogg.DATAEVENTO.Trim() != "" && sogg.EVENTO == "ESPATRIO"))
                            {
                                XmlAttribute xmlRE_Indirizzo = XMLDoc.CreateAttribute("RE_Indirizzo");
                                // Each of the five fields prefers the holder's value and falls
                                // back to the declaration's when the holder's trimmed value is
                                // empty. For example, an empty holder RE_CAP and a declaration
                                // RE_CAP of 12345 give RE_CAP 12345. The holder's RE fields must
                                // not be null, because Trim is called on them.
                                if (sogg.RE_Indirizzo.Trim() != "")
                                {
                                    xmlRE_Indirizzo.Value = sogg.RE_Indirizzo;
                                }
                                else
                                {
                                    xmlRE_Indirizzo.Value = Dichiarazione.RE_Indirizzo;
                                }
                                NodoDich.Attributes.Append(xmlRE_Indirizzo);
                                XmlAttribute xmlRE_NumeroCivico = XMLDoc.CreateAttribute("RE_NumeroCivico");
                                if (sogg.RE_NumeroCivico.Trim() != "")
                                {
                                    xmlRE_NumeroCivico.Value = sogg.RE_NumeroCivico;
                                }
                                else
                                {
                                    xmlRE_NumeroCivico.Value = Dichiarazione.RE_NumeroCivico;
                                }
                                NodoDich.Attributes.Append(xmlRE_NumeroCivico);
                                XmlAttribute xmlRE_Comune = XMLDoc.CreateAttribute("RE_Comune");
                                if (sogg.RE_Comune.Trim() != "")
                                {
                                    xmlRE_Comune.Value = sogg.RE_Comune;
                                }
                                else
                                {
                                    xmlRE_Comune.Value = Dichiarazione.RE_Comune;
                                }
                                NodoDich.Attributes.Append(xmlRE_Comune);
                                XmlAttribute xmlRE_Stato = XMLDoc.CreateAttribute("RE_Stato");
                                if (sogg.RE_Stato.Trim() != "")
                                {
                                    xmlRE_Stato.Value = sogg.RE_Stato;
                                }
                                else
                                {
                                    xmlRE_Stato.Value = Dichiarazione.RE_Stato;
                                }
                                NodoDich.Attributes.Append(xmlRE_Stato);
                                XmlAttribute xmlRE_CAP = XMLDoc.CreateAttribute("RE_CAP");
                                if (sogg.RE_CAP.Trim() != "")
                                {
                                    xmlRE_CAP.Value = sogg.RE_CAP;
                                }
                                else
                                {
                                    xmlRE_CAP.Value = Dichiarazione.RE_CAP;
                                }
                                NodoDich.Attributes.Append(xmlRE_CAP);
                            }
                        }
                    }
                    // A type 1 campaign requires a holder. Without one the method returns false in
                    // the middle of the loop, before the root is attached or saved, so no file is
                    // produced and the declarations built so far are dropped with the unattached
                    // root. Other campaign types write the declaration with its other members
                    // only.
                    if (Dichiarazione.Nucleo.getTitolare() != null)
                    {
                        XmlNode NodoSogg = ScriviSoggetto(Dichiarazione.Nucleo.getTitolare(), Dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString(), Dichiarazione);
                        NodoDich.AppendChild(NodoSogg);
                    }
                    else if (Dichiarazione.Nucleo.getTitolare() == null && TIPOCAMPAGNA == "1")
                    {
                        return false;
                    }

                    // Same member loop as in the first overload: type T is skipped, and the loop
                    // stops at the first null entry.
                    foreach (Soggetto Sogg in Dichiarazione.Nucleo.COMPONENTIFAMIGLIA)
                    {
                        if (Sogg == null)
                        {
                            break;
                        }
                        if (Sogg.TIPOSOGGETTO != "T")
                        {
                            XmlNode NodoSogg2 = ScriviSoggetto(Sogg, "0", Dichiarazione);
                            NodoDich.AppendChild(NodoSogg2);
                        }
                    }

                    ElenchDich.AppendChild(NodoDich);
                }
                nodo.AppendChild(ElenchDich);
                XMLDoc.AppendChild(nodo);
                // Saves to NomeFileXML with .xml appended; reaching this point means every
                // declaration passed the holder requirement.
                XMLDoc.Save(NomeFileXML + ".xml");
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the Fornitore element from Program.FORNITORE. Contacts end up in a
        /// ContattoFornitore element that carries only Fax and contains a second ContattoFornitore
        /// from creaContatto with the other four attributes. The address goes into Recapito with a
        /// Cap attribute. Only the first CreaPacchetto overload uses this version.
        /// </summary>
        public XmlNode creaNodoFornitore()
        {
            XmlNode nodoFornitore = XMLDoc.CreateNode(XmlNodeType.Element, "Fornitore", null);
            XmlAttribute xmlCodFor = XMLDoc.CreateAttribute("CodiceFornitore");
            xmlCodFor.Value = Program.FORNITORE.CODICEFORNITORE;
            nodoFornitore.Attributes.Append(xmlCodFor);
            XmlAttribute xmlTipoFor = XMLDoc.CreateAttribute("TipoFornitore");
            xmlTipoFor.Value = Program.FORNITORE.TIPOFORNITORE;
            nodoFornitore.Attributes.Append(xmlTipoFor);
            XmlAttribute xmlDenomFor = XMLDoc.CreateAttribute("CodiceUfficioFornitore");
            xmlDenomFor.Value = Program.FORNITORE.CODICEUFFICIOFORNITORE;
            nodoFornitore.Attributes.Append(xmlDenomFor);
            XmlAttribute xmlDenomFor1 = XMLDoc.CreateAttribute("Denominazione");
            xmlDenomFor1.Value = Program.FORNITORE.DENOMINAZIONE;
            nodoFornitore.Attributes.Append(xmlDenomFor1);
            XmlAttribute xmlDomil = XMLDoc.CreateAttribute("DomiciliazioneCAF_LPR");
            // DOMICILIAZIONE is numeric and written with ToString. The reader parses it back with
            // int.Parse and stops with T008 when the value is blank.
            xmlDomil.Value = Program.FORNITORE.DOMICILIAZIONE.ToString();
            nodoFornitore.Attributes.Append(xmlDomil);
            XmlAttribute xmlDomil2 = XMLDoc.CreateAttribute("Cognome");
            xmlDomil2.Value = Program.FORNITORE.COGNOME;
            nodoFornitore.Attributes.Append(xmlDomil2);
            XmlAttribute xmlDomil3 = XMLDoc.CreateAttribute("Nome");
            xmlDomil3.Value = Program.FORNITORE.NOME;
            nodoFornitore.Attributes.Append(xmlDomil3);

            XmlNode nodoFornitoreContatto = XMLDoc.CreateNode(XmlNodeType.Element, "ContattoFornitore", null);
            // The array order must match the index order creaContatto reads: e-mail, PEC,
            // telephone, mobile.
            string[] num = { Program.FORNITORE.MAIL, Program.FORNITORE.PEC, Program.FORNITORE.TELEFONO, Program.FORNITORE.CELLULARE };
            nodoFornitoreContatto.AppendChild(creaContatto(num));
            XmlAttribute xmlNum5 = XMLDoc.CreateAttribute("Fax"); xmlNum5.Value = Program.FORNITORE.FAX;
            nodoFornitoreContatto.Attributes.Append(xmlNum5);
            nodoFornitore.AppendChild(nodoFornitoreContatto);

            XmlNode nodoFornitorerecapito = XMLDoc.CreateNode(XmlNodeType.Element, "Recapito", null);
            XmlAttribute fnumato1_1 = XMLDoc.CreateAttribute("Indirizzo");
            fnumato1_1.Value = Program.FORNITORE.INDIRIZZO;
            XmlAttribute fnumato1_2 = XMLDoc.CreateAttribute("Cap");
            fnumato1_2.Value = Program.FORNITORE.CAP;
            XmlAttribute fnumato1_3 = XMLDoc.CreateAttribute("Luogo");
            fnumato1_3.Value = Program.FORNITORE.COMUNE;
            XmlAttribute fnumato1_4 = XMLDoc.CreateAttribute("Provincia");
            fnumato1_4.Value = Program.FORNITORE.PROVINCIA;
            nodoFornitorerecapito.Attributes.Append(fnumato1_1);
            nodoFornitorerecapito.Attributes.Append(fnumato1_2);
            nodoFornitorerecapito.Attributes.Append(fnumato1_3);
            nodoFornitorerecapito.Attributes.Append(fnumato1_4);
            nodoFornitore.AppendChild(nodoFornitorerecapito);
            return nodoFornitore;
        }

        /// <summary>
        /// Builds the same supplier element from the given record. Here the four contacts and Fax
        /// sit directly on one ContattoFornitore, and the address goes into Sede with CAP, which
        /// are the names ValorizzaClasseDaXML looks for. anaFor must not be null, which is why its
        /// caller replaces a null argument with Program.FORNITORE.
        /// </summary>
        public XmlNode creaNodoFornitore(ANAGRAFICAFORNITORE anaFor)
        {
            XmlNode nodoFornitore = XMLDoc.CreateNode(XmlNodeType.Element, "Fornitore", null);
            XmlAttribute xmlCodFor = XMLDoc.CreateAttribute("CodiceFornitore");
            xmlCodFor.Value = anaFor.CODICEFORNITORE;
            nodoFornitore.Attributes.Append(xmlCodFor);
            XmlAttribute xmlTipoFor = XMLDoc.CreateAttribute("TipoFornitore");
            xmlTipoFor.Value = anaFor.TIPOFORNITORE;
            nodoFornitore.Attributes.Append(xmlTipoFor);
            XmlAttribute xmlDenomFor = XMLDoc.CreateAttribute("CodiceUfficioFornitore");
            xmlDenomFor.Value = anaFor.CODICEUFFICIOFORNITORE;
            nodoFornitore.Attributes.Append(xmlDenomFor);
            XmlAttribute xmlDenomFor1 = XMLDoc.CreateAttribute("Denominazione");
            xmlDenomFor1.Value = anaFor.DENOMINAZIONE;
            nodoFornitore.Attributes.Append(xmlDenomFor1);
            XmlAttribute xmlDomil = XMLDoc.CreateAttribute("DomiciliazioneCAF_LPR");
            xmlDomil.Value = anaFor.DOMICILIAZIONE.ToString();
            nodoFornitore.Attributes.Append(xmlDomil);
            XmlAttribute xmlDomil2 = XMLDoc.CreateAttribute("Cognome");
            xmlDomil2.Value = anaFor.COGNOME;
            nodoFornitore.Attributes.Append(xmlDomil2);
            XmlAttribute xmlDomil3 = XMLDoc.CreateAttribute("Nome");
            xmlDomil3.Value = anaFor.NOME;
            nodoFornitore.Attributes.Append(xmlDomil3);

            XmlNode nodoFornitoreContatto = XMLDoc.CreateNode(XmlNodeType.Element, "ContattoFornitore", null);
            // Indices 0 to 3 map to E-Mail, PEC, Telefono and Cellulare, in the same order
            // creaContatto uses.
            string[] num = { anaFor.MAIL, anaFor.PEC, anaFor.TELEFONO, anaFor.CELLULARE };

            XmlAttribute xmlNum1 = XMLDoc.CreateAttribute("E-Mail");
            xmlNum1.Value = num[0];
            XmlAttribute xmlNum2 = XMLDoc.CreateAttribute("PEC");
            xmlNum2.Value = num[1];
            XmlAttribute xmlNum3 = XMLDoc.CreateAttribute("Telefono");
            xmlNum3.Value = num[2];
            XmlAttribute xmlNum4 = XMLDoc.CreateAttribute("Cellulare");
            xmlNum4.Value = num[3];
            nodoFornitoreContatto.Attributes.Append(xmlNum1);
            nodoFornitoreContatto.Attributes.Append(xmlNum2);
            nodoFornitoreContatto.Attributes.Append(xmlNum3);
            nodoFornitoreContatto.Attributes.Append(xmlNum4);
            XmlAttribute xmlNum5 = XMLDoc.CreateAttribute("Fax"); xmlNum5.Value = anaFor.FAX;
            nodoFornitoreContatto.Attributes.Append(xmlNum5);
            nodoFornitore.AppendChild(nodoFornitoreContatto);

            // The reader accepts Sede only while the last structural node it met is Fornitore,
            // that is, before the first Dichiarazione.
            XmlNode nodoFornitorerecapito = XMLDoc.CreateNode(XmlNodeType.Element, "Sede", null);
            XmlAttribute fnumato1_1 = XMLDoc.CreateAttribute("Indirizzo");
            fnumato1_1.Value = anaFor.INDIRIZZO;
            XmlAttribute fnumato1_2 = XMLDoc.CreateAttribute("CAP");
            fnumato1_2.Value = anaFor.CAP;
            XmlAttribute fnumato1_3 = XMLDoc.CreateAttribute("Luogo");
            fnumato1_3.Value = anaFor.COMUNE;
            XmlAttribute fnumato1_4 = XMLDoc.CreateAttribute("Provincia");
            fnumato1_4.Value = anaFor.PROVINCIA;
            nodoFornitorerecapito.Attributes.Append(fnumato1_1);
            nodoFornitorerecapito.Attributes.Append(fnumato1_2);
            nodoFornitorerecapito.Attributes.Append(fnumato1_3);
            nodoFornitorerecapito.Attributes.Append(fnumato1_4);
            nodoFornitore.AppendChild(nodoFornitorerecapito);
            return nodoFornitore;
        }

        /// <summary>
        /// Creates a detached ContattoFornitore element from four values read by index; the caller
        /// decides where to attach it. valori needs at least four entries, or indexing throws
        /// IndexOutOfRangeException. Any extra entries are ignored.
        /// </summary>
        public XmlNode creaContatto(string[] valori)
        {
            XmlNode nodoFornitoreContatto = XMLDoc.CreateNode(XmlNodeType.Element, "ContattoFornitore", null);
            XmlAttribute xmlNum1 = XMLDoc.CreateAttribute("E-Mail");
            xmlNum1.Value = valori[0];
            XmlAttribute xmlNum2 = XMLDoc.CreateAttribute("PEC");
            xmlNum2.Value = valori[1];
            XmlAttribute xmlNum3 = XMLDoc.CreateAttribute("Telefono");
            xmlNum3.Value = valori[2];
            XmlAttribute xmlNum4 = XMLDoc.CreateAttribute("Cellulare");
            xmlNum4.Value = valori[3];
            nodoFornitoreContatto.Attributes.Append(xmlNum1);
            nodoFornitoreContatto.Attributes.Append(xmlNum2);
            nodoFornitoreContatto.Attributes.Append(xmlNum3);
            nodoFornitoreContatto.Attributes.Append(xmlNum4);
            return nodoFornitoreContatto;
        }

        /// <summary>
        /// Builds one Soggetto element for a household member. Identity, birth and event attributes
        /// are always written. The RedditiSoggetto block with income rows is written only when the
        /// member's own TIPODICHIARAZIONE is 1 and its income list is not empty. Autonomo is the
        /// holder's self-employment key, where 2 adds an estimate year, and DICH supplies the
        /// campaign year and row type.
        /// </summary>
        private XmlNode ScriviSoggetto(Soggetto Soggetto, string Autonomo, DichiarazioneReddituale DICH)
        {
            XmlNode nodoSoggetto;
            nodoSoggetto = XMLDoc.CreateNode(XmlNodeType.Element, "Soggetto", null);
            XmlAttribute xmlCFRientrato = XMLDoc.CreateAttribute("CF_rientrato");
            xmlCFRientrato.Value = Soggetto.CF_RIENTRATO;
            nodoSoggetto.Attributes.Append(xmlCFRientrato);
            XmlAttribute xmlCFEmesso = XMLDoc.CreateAttribute("CF_emesso");
            xmlCFEmesso.Value = Soggetto.CODICEFISCALE;
            nodoSoggetto.Attributes.Append(xmlCFEmesso);
            XmlAttribute xmlTipSogg = XMLDoc.CreateAttribute("TipoSoggetto");
            // Only T and C are kept as they are; any other value, including null or empty, is
            // written as F.
            if (Soggetto.TIPOSOGGETTO == "T" || Soggetto.TIPOSOGGETTO == "C")
            {
                xmlTipSogg.Value = Soggetto.TIPOSOGGETTO;
            }
            else
            {
                xmlTipSogg.Value = "F";
            }
            nodoSoggetto.Attributes.Append(xmlTipSogg);
            XmlAttribute xmlConSogg = XMLDoc.CreateAttribute("Cognome");
            xmlConSogg.Value = Soggetto.COGNOME;
            nodoSoggetto.Attributes.Append(xmlConSogg);
            XmlAttribute xmlNomSogg = XMLDoc.CreateAttribute("Nome");
            xmlNomSogg.Value = Soggetto.NOME;
            nodoSoggetto.Attributes.Append(xmlNomSogg);
            XmlAttribute xmlDatNas = XMLDoc.CreateAttribute("DataNascita");
            // Same rewrite from ten-character day/month/year text to eight digits, with
            // eight-character or empty values passed through. DATANASCITA must not be null,
            // because Trim is called on it.
            if (Soggetto.DATANASCITA.Trim().Length != 8 && Soggetto.DATANASCITA.Trim().Length != 0)
            {
                xmlDatNas.Value = Soggetto.DATANASCITA.Substring(6, 4) + Soggetto.DATANASCITA.Substring(3, 2) + Soggetto.DATANASCITA.Substring(0, 2);
            }
            else
            {
                xmlDatNas.Value = Soggetto.DATANASCITA;
            }
            nodoSoggetto.Attributes.Append(xmlDatNas);
            XmlAttribute xmlEvento = XMLDoc.CreateAttribute("Evento");
            xmlEvento.Value = Soggetto.EVENTO;
            nodoSoggetto.Attributes.Append(xmlEvento);
            XmlAttribute xmlDatEvento = XMLDoc.CreateAttribute("DataEvento");
            xmlDatEvento.Value = Soggetto.DATAEVENTO;
            // The event date gets the same rewrite; an empty event date stays empty.
            if (xmlDatEvento.Value.ToString().Trim().Length != 8 && xmlDatEvento.Value.ToString().Trim().Length != 0)
            {
                xmlDatEvento.Value = xmlDatEvento.Value.Substring(6, 4) + xmlDatEvento.Value.Substring(3, 2) + xmlDatEvento.Value.Substring(0, 2);
            }
            nodoSoggetto.Attributes.Append(xmlDatEvento);
            XmlAttribute xmlTipoVar = XMLDoc.CreateAttribute("TipoVarCF");
            xmlTipoVar.Value = Soggetto.TIPOVARCF;
            nodoSoggetto.Attributes.Append(xmlTipoVar);
            XmlAttribute xmlDOCUMENTATO = XMLDoc.CreateAttribute("Asseverato");
            xmlDOCUMENTATO.Value = Soggetto.DOCUMENTATO;
            nodoSoggetto.Attributes.Append(xmlDOCUMENTATO);
            XmlAttribute xmlFLAGRINUNCIA = XMLDoc.CreateAttribute("FlagRinuncia");
            // This mirrors the reader: a spouse in a type 3 declaration is always written as
            // renouncing. The flag is also stored back on the passed object, so the caller's model
            // changes too.
            if (Soggetto.TIPOSOGGETTO == "C" && Soggetto.TIPODICHIARAZIONE == "3")
            {
                Soggetto.FLAGRINUNCIA = "1";
            }
            xmlFLAGRINUNCIA.Value = Soggetto.FLAGRINUNCIA;
            nodoSoggetto.Attributes.Append(xmlFLAGRINUNCIA);
            
            #region Esclusodichiarazione
            //11/04/2014
            if (Soggetto.TIPODICHIARAZIONE == "1")
            {
                // Incomes are written only for declaration type 1; for any other type the Soggetto
                // element has no child elements.
                XmlNode nodoRedditiSoggetto = XMLDoc.CreateNode(XmlNodeType.Element, "RedditiSoggetto", null);
                XmlAttribute xmlFACOLTATIVI = XMLDoc.CreateAttribute("Facoltativi");
                // For campaign year 2015 with row type 09, Facoltativi is always 1 whatever
                // DICHIARATO holds. The reader applies the same override when it meets
                // RedditiSoggetto.
                if (DICH.ANNOCAMPAGNA == "2015" && DICH.ID_RIGHI=="09")
                {
                    xmlFACOLTATIVI.Value = "1";
                }
                else
                {
                    xmlFACOLTATIVI.Value = Soggetto.DICHIARATO;
                }
                nodoRedditiSoggetto.Attributes.Append(xmlFACOLTATIVI);
                #endregion
                // With an empty income list, RedditiSoggetto is left out entirely even though its
                // Facoltativi attribute has already been built.
                if (Soggetto.ElencoRedditi.Count() > 0)
                {
                    foreach (TIPOREDDITO Reddito in Soggetto.ElencoRedditi)
                    {
                        // A row is skipped only when OBBLIGATORIO is 0 and the member's DICHIARATO
                        // is also 0. For example, OBBLIGATORIO 0 with DICHIARATO 1 is still
                        // written, and so is any row whose OBBLIGATORIO is not 0.
                        if (!(Reddito.OBBLIGATORIO == "0" && Soggetto.DICHIARATO == "0"))
                        {
                            XmlNode nodoTipoRigo = XMLDoc.CreateNode(XmlNodeType.Element, "TipoRigo", null);
                            XmlAttribute xmlREDDITO = XMLDoc.CreateAttribute("CodiceReddito");
                            xmlREDDITO.Value = Reddito.IDRIGO.Trim();
                            nodoTipoRigo.Attributes.Append(xmlREDDITO);
                            XmlAttribute xmlIMPORTO = XMLDoc.CreateAttribute("Importo");
                            // Importo is the row total returned by CalcolaTotaleReddito(false),
                            // written with ToString.
                            xmlIMPORTO.Value = Reddito.CalcolaTotaleReddito(false).ToString();
                            nodoTipoRigo.Attributes.Append(xmlIMPORTO);
                            XmlAttribute xmlFACOLTA = XMLDoc.CreateAttribute("Facoltativo");
                            xmlFACOLTA.Value = Reddito.OBBLIGATORIO;
                            nodoTipoRigo.Attributes.Append(xmlFACOLTA);
                            //SOLO PER TITOLARE ANCHE IL DETTAGLIO
                            if (Soggetto.TIPOSOGGETTO == "T")
                            {
                                if (Reddito.IDRIGO.Trim() == "A2" || Reddito.IDRIGO.Trim() == "A3" || Reddito.IDRIGO.Trim() == "A4")
                                {
                                    XmlNode nodoAnnoAtt = XMLDoc.CreateNode(XmlNodeType.Element, "Anno", null);
                                    XmlAttribute xmlANNO = XMLDoc.CreateAttribute("AnnoReddito");
                                    // AnnoReddito uses this instance's campaign fields, not
                                    // DICH's, so those fields must match the package being
                                    // written.
                                    xmlANNO.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                                    nodoAnnoAtt.Attributes.Append(xmlANNO);
                                    XmlAttribute xmlFLAGANNO = XMLDoc.CreateAttribute("FlagReddito");
                                    // FlagReddito comes from the first period when one exists;
                                    // otherwise it comes from the row itself.
                                    if (Reddito.IMPORTIRED != null && Reddito.IMPORTIRED[0] != null)
                                        xmlFLAGANNO.Value = Reddito.IMPORTIRED[0].NOREDDITO;
                                    else
                                        xmlFLAGANNO.Value = Reddito.NOREDDITO;
                                    nodoAnnoAtt.Attributes.Append(xmlFLAGANNO);
                                    // Periods are written in array order until the first null, so
                                    // entries after a null slot are not written. The reader fills
                                    // these arrays from index 0 and accepts at most six entries.
                                    foreach (IMPORTIPERIODO per in Reddito.IMPORTIRED)
                                    {
                                        if (per == null)
                                        {
                                            break;
                                        }
                                        XmlNode nodoPeriodo = XMLDoc.CreateNode(XmlNodeType.Element, "Periodo", null);
                                        XmlAttribute xmlMESEINIZIO = XMLDoc.CreateAttribute("MeseInizio");
                                        xmlMESEINIZIO.Value = per.MESEINIZIO;
                                        nodoPeriodo.Attributes.Append(xmlMESEINIZIO);
                                        XmlAttribute xmlMESEFINE = XMLDoc.CreateAttribute("MeseFine");
                                        xmlMESEFINE.Value = per.MESEFINE;
                                        nodoPeriodo.Attributes.Append(xmlMESEFINE);
                                        XmlAttribute xmlIMPORTOPER = XMLDoc.CreateAttribute("ImportoPeriodo");
                                        xmlIMPORTOPER.Value = per.IMPORTO.ToString();
                                        nodoPeriodo.Attributes.Append(xmlIMPORTOPER);
                                        nodoAnnoAtt.AppendChild(nodoPeriodo);
                                    }

                                    nodoTipoRigo.AppendChild(nodoAnnoAtt);
                                    // Autonomo 2 adds a second Anno element for the ANNOPREVENTIVO
                                    // year with the estimate periods. On reading, every period
                                    // whose year differs from ANNORICHIESTA goes into
                                    // IMPORTIPREVENTIVO.
                                    if (Autonomo == "2")
                                    {
                                        XmlNode nodoAnnoPrev = XMLDoc.CreateNode(XmlNodeType.Element, "Anno", null);
                                        XmlAttribute xmlANNOPREV = XMLDoc.CreateAttribute("AnnoReddito");
                                        xmlANNOPREV.Value = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNOPREVENTIVO").Valore;
                                        nodoAnnoPrev.Attributes.Append(xmlANNOPREV);
                                        XmlAttribute xmlFLAGPREV = XMLDoc.CreateAttribute("FlagReddito");
                                        if (Reddito.IMPORTIPREVENTIVO != null && Reddito.IMPORTIPREVENTIVO[0] != null)
                                        {
                                            xmlFLAGPREV.Value = Reddito.IMPORTIPREVENTIVO[0].NOREDDITO;
                                        }
                                        else
                                        {
                                            xmlFLAGPREV.Value = Reddito.NOREDDITO;
                                        }
                                        nodoAnnoPrev.Attributes.Append(xmlFLAGPREV);
                                        foreach (IMPORTIPERIODO per in Reddito.IMPORTIPREVENTIVO)
                                        {
                                            if (per == null)
                                            {
                                                break;
                                            }
                                            XmlNode nodoPeriodo = XMLDoc.CreateNode(XmlNodeType.Element, "Periodo", null);
                                            XmlAttribute xmlMESEINIZIO = XMLDoc.CreateAttribute("MeseInizio");
                                            xmlMESEINIZIO.Value = per.MESEINIZIO;
                                            nodoPeriodo.Attributes.Append(xmlMESEINIZIO);
                                            XmlAttribute xmlMESEFINE = XMLDoc.CreateAttribute("MeseFine");
                                            xmlMESEFINE.Value = per.MESEFINE;
                                            nodoPeriodo.Attributes.Append(xmlMESEFINE);
                                            XmlAttribute xmlIMPORTOPER = XMLDoc.CreateAttribute("ImportoPeriodo");
                                            xmlIMPORTOPER.Value = per.IMPORTO.ToString();
                                            nodoPeriodo.Attributes.Append(xmlIMPORTOPER);
                                            nodoAnnoPrev.AppendChild(nodoPeriodo);
                                        }
                                        nodoTipoRigo.AppendChild(nodoAnnoPrev);
                                    }
                                }
                            }
                            nodoRedditiSoggetto.AppendChild(nodoTipoRigo);
                        }
                    }
                    nodoSoggetto.AppendChild(nodoRedditiSoggetto);
                }
            }
            return nodoSoggetto;
        }

        /// <summary>
        /// Scans a package file only far enough to find the first Pacchetto element, name matched
        /// without regard to case, and returns its AnnoCampagna and TipoCampagna. ESITO is true
        /// only when both attributes are present and non-empty. A missing element, malformed XML, a
        /// missing file or any other exception gives false, with whatever values had been read.
        /// </summary>
        public ParametriMatricola getAnnoCampagnaTipoCampagnaFromPacket(string nomeFile)
        {
            ParametriMatricola pm = new ParametriMatricola();
            try
            {
                LettoreXML = new XmlTextReader(nomeFile);
                // A null XmlResolver stops the reader from fetching external resources, such as
                // DTDs or entities, that the file may reference.
                LettoreXML.XmlResolver = null;
                bool elementoTrovato = false;
                while (LettoreXML.Read())
                {
                    if (LettoreXML.NodeType == XmlNodeType.Element)
                    {
                        if (LettoreXML.Name.ToUpper() == "PACCHETTO")
                        {
                            pm.ANNOCAMPAGNA = LettoreXML.GetAttribute("AnnoCampagna");
                            pm.TIPOCAMPAGNA = LettoreXML.GetAttribute("TipoCampagna");
                            if (String.IsNullOrEmpty(pm.ANNOCAMPAGNA) || String.IsNullOrEmpty(pm.TIPOCAMPAGNA))
                            {
                                pm.ESITO = false;
                            }
                            else
                            {
                                pm.ESITO = true;
                            }
                            elementoTrovato = true;
                            // The scan stops at the first match, so any later Pacchetto elements
                            // are ignored.
                            break;
                        }
                    }
                }
                // Reaching the end of the document without a Pacchetto element also counts as
                // failure.
                if (!elementoTrovato)
                {
                    pm.ESITO = false;
                }
            }
            catch
            {
                pm.ESITO = false;
            }
            // Closed so that the package can be read again, moved or deleted.
            if (LettoreXML != null)
                LettoreXML.Close();
            return pm;
        }

        /// <summary>
        /// Parses the file named by NomeFileXML into Pack in one forward pass, then runs
        /// post-checks on every declaration. It returns false on a missing file, on structural
        /// errors (second Pacchetto, wrong version, misplaced or repeated Fornitore, blank
        /// domiciliation, Dichiarazione before Pacchetto) and on any exception not caught locally.
        /// Value errors only add a code to their declaration and clear dichiarazioneValida, so true
        /// means the file was read, not that every declaration is valid.
        /// </summary>
        public bool ValorizzaClasseDaXML()
        {
            int tot = 0;
            // The static map is cleared at the start of every read, so anything stored there
            // earlier, by this or another instance, is lost.
            DichiarazioneReddituale.MappaElencoRedditi.Clear();
            // The path is used exactly as given, without the .xml suffix the writers append.
            if (File.Exists(NomeFileXML))
            {
                LettoreXML = new XmlTextReader(NomeFileXML);
                LettoreXML.XmlResolver = null;
            }
            else
            {
                // A missing file records XML1 on the package and returns before any other part of
                // Pack is touched.
                Pack.AddErrore("XML1", Program.ErroriEsiti.ListaEsiti["XML1"].ToString());
                if (LettoreXML != null)
                    LettoreXML.Close();
                return false;
            }

            // These locals carry context between elements. Dichiarazione is the last declaration
            // opened, Soggetto the last subject, TipoRedditoCorrente the last income row, and
            // AnnoRED with FLAGANNOREDDITO hold the last Anno element. Child elements attach to
            // whatever these point at, so they depend on document order rather than nesting.
            DichiarazioneReddituale Dichiarazione = null;
            Soggetto Soggetto = null;
            // Holds FORNITORE, DICHIARAZIONE or SOGGETTO, whichever was met last. It is used only
            // to accept a Sede element that follows the supplier.
            string ultimonodo = String.Empty;
            string AnnoRED = String.Empty;
            string FLAGANNOREDDITO = String.Empty;
            TIPOREDDITO TipoRedditoCorrente = null;
            string codreddito = String.Empty;
            // Five S/N flags, one per structural step. Index 0 means Pacchetto seen, 1 Fornitore
            // seen, 2 Dichiarazioni container accepted, 3 a declaration opened, and 4 a subject
            // opened in the current declaration.
            string flgControllo = "N,N,N,N,N";
            string[] nodotrovato = flgControllo.Split(',');
            // Names paired with the flag positions; ControllaNodiTrovati passes the name of the
            // first missing step to Pack.AddErrore. Split keeps the spaces around entries, so the
            // second entry is ' FORNITORE' with a leading space.
            string nomiNodi = "PACCHETTO, FORNITORE,ELENCO DICHIARAZIONI,DICHIARAZIONI,SOGGETTI";
            string[] nomi = nomiNodi.Split(',');
            // Counters of current-year and estimate-year periods in the current income row; they
            // are reset at every TipoRigo and each is capped at six accepted periods.
            int c1 = 0;
            int c2 = 0;

            string[] Errori = new string[22];
            // Income codes already seen for the current subject, used to flag a repeated TipoRigo
            // code with R115; the list is cleared at every Dichiarazione and every Soggetto.
            List<string> CODICIREDDITO = new List<string>();
            try
            {
                while (LettoreXML.Read())
                {
                    if (LettoreXML.NodeType == XmlNodeType.Element)
                    {
                        // Names are compared after ToUpper, so Pacchetto, PACCHETTO and pacchetto
                        // are all matched; every element type below uses the same comparison.
                        if (LettoreXML.Name.ToUpper() == "PACCHETTO")
                        {
                            // A second Pacchetto element ends the read with K010.
                            if (nodotrovato[0] == "S")
                            {
                                Pack.AddErrore("K010", Program.ErroriEsiti.ListaEsiti["K010"].ToString());
                                LettoreXML.Close();
                                return false;
                            }
                            //vado a leggere gli attributi del pacchetto
                            Pack.PROCEDURAACQUISIZIONE = LettoreXML.GetAttribute("ProceduraAcquisizione");
                            Pack.VERSIONE = LettoreXML.GetAttribute("Versione");
                            Pack.ANNOCAMPAGNA = LettoreXML.GetAttribute("AnnoCampagna");
                            Pack.ANNOREDDITO = LettoreXML.GetAttribute("AnnoReddito");
                            Pack.TIPOCAMPAGNA = LettoreXML.GetAttribute("TipoCampagna");
                            Pack.PRESAVISIONE = LettoreXML.GetAttribute("FlagPresaVisione");
                            // A missing, empty or non-4 version stops the read with K003 before
                            // any declaration is parsed. For example, ' 4 ' passes after Trim, but
                            // 4.0 does not.
                            if (String.IsNullOrEmpty(Pack.VERSIONE))
                            {
                                Pack.AddErrore("K003", Program.ErroriEsiti.ListaEsiti["K003"].ToString());
                                LettoreXML.Close();
                                return false;
                            }
                            if (Pack.VERSIONE.Trim() != "4")
                            {
                                Pack.AddErrore("K003", Program.ErroriEsiti.ListaEsiti["K003"].ToString());
                                LettoreXML.Close();
                                return false;
                            }
                            nodotrovato[0] = "S";
                        }
                        // Fornitore must come after Pacchetto and may appear only once. Breaking
                        // either rule marks the supplier as wrong, records XML4 for a repeat or
                        // XML3 for a missing Pacchetto, and stops the read.
                        if (LettoreXML.Name.ToUpper() == "FORNITORE")
                        {
                            if (nodotrovato[1] == "S")
                            {
                                Pack.AddErrore("XML4", Program.ErroriEsiti.ListaEsiti["XML4"].ToString());
                                Pack.FornitoreErrato = true;
                                LettoreXML.Close();
                                return false;
                            }
                            else if (nodotrovato[0] == "N")
                            {
                                Pack.AddErrore("XML3", Program.ErroriEsiti.ListaEsiti["XML3"].ToString());
                                Pack.FornitoreErrato = true;
                                LettoreXML.Close();
                                return false;
                            }
                            // ultimonodo stays FORNITORE until a Dichiarazione or Soggetto is met,
                            // which is what lets a following Sede element fill the supplier
                            // address.
                            ultimonodo = LettoreXML.Name.ToUpper();
                            nodotrovato[1] = "S";

                            Pack.Fornitore.CODICEFORNITORE = LettoreXML.GetAttribute("CodiceFornitore");
                            Pack.Fornitore.TIPOFORNITORE = LettoreXML.GetAttribute("TipoFornitore");
                            try
                            {
                                // A missing Denominazione becomes an empty string rather than
                                // null.
                                if (LettoreXML.GetAttribute("Denominazione") != null)
                                {
                                    Pack.Fornitore.DENOMINAZIONE = LettoreXML.GetAttribute("Denominazione");
                                }
                                else
                                {
                                    Pack.Fornitore.DENOMINAZIONE = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.DENOMINAZIONE = "";
                            }
                            try
                            {
                                // A missing attribute gives 0, and a present but blank one stops
                                // the read with T008. A non-numeric value makes int.Parse throw,
                                // and the catch also gives 0, so for example AB is read as 0
                                // without an error code.
                                if (LettoreXML.GetAttribute("DomiciliazioneCAF_LPR") != null)
                                {
                                    if (LettoreXML.GetAttribute("DomiciliazioneCAF_LPR").Trim().Length == 0)
                                    {
                                        Pack.AddErrore("T008", Program.ErroriEsiti.ListaEsiti["T008"].ToString());
                                        Pack.FornitoreErrato = true;
                                        LettoreXML.Close();
                                        return false;
                                    }
                                    Pack.Fornitore.DOMICILIAZIONE = int.Parse(LettoreXML.GetAttribute("DomiciliazioneCAF_LPR"));
                                }
                                else
                                {
                                    Pack.Fornitore.DOMICILIAZIONE = 0;
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.DOMICILIAZIONE = 0;
                            }
                            Pack.Fornitore.COGNOME = LettoreXML.GetAttribute("Cognome");
                            Pack.Fornitore.NOME = LettoreXML.GetAttribute("Nome");
                            Pack.Fornitore.CODICEUFFICIOFORNITORE = LettoreXML.GetAttribute("CodiceUfficioFornitore");
                        }
                        // The container only records an error when Pacchetto or Fornitore is
                        // missing, and reading goes on. Flag 2 then stays N, so every later
                        // Soggetto fails ControllaNodiTrovati and invalidates its declaration.
                        if (LettoreXML.Name.ToUpper() == "DICHIARAZIONI")
                        {
                            if (nodotrovato[0] == "N")
                            {
                                Pack.AddErrore("XML3", Program.ErroriEsiti.ListaEsiti["XML3"].ToString());
                            }
                            else if (nodotrovato[1] == "N")
                            {
                                Pack.AddErrore("XML4", Program.ErroriEsiti.ListaEsiti["XML4"].ToString());
                            }
                            else
                            {
                                nodotrovato[2] = "S";    //dichiarazioni trovato
                            }
                        }
                        if (LettoreXML.Name.ToUpper() == "DICHIARAZIONE")
                        {
                            // With limit 2, ControllaNodiTrovati checks only index 0 and skips the
                            // Fornitore flag at index 1. A declaration before any Pacchetto adds
                            // that node-name error plus K009 and ends the read.
                            if (!ControllaNodiTrovati(nodotrovato, 2, nomi, "Nodo non trovato", Dichiarazione))
                            {
                                Pack.AddErrore("K009", Program.ErroriEsiti.ListaEsiti["K009"].ToString());
                                LettoreXML.Close();
                                return false;
                            }
                            // The new declaration is added to Pack at the end of this block,
                            // before its subjects are read, so later Soggetto, TipoRigo and
                            // Periodo elements change this same object in place.
                            CODICIREDDITO.Clear();
                            tot++;
                            ultimonodo = LettoreXML.Name.ToUpper();
                            Dichiarazione = new DichiarazioneReddituale();
                            // The declaration takes campaign type and year from the package
                            // header, not from this instance's fields.
                            Dichiarazione.TIPOCAMPAGNA = Pack.TIPOCAMPAGNA;
                            Dichiarazione.ANNOCAMPAGNA = Pack.ANNOCAMPAGNA;
                            ParametriMatricola pm = new ParametriMatricola();
                            pm.ANNOCAMPAGNA = Dichiarazione.ANNOCAMPAGNA;
                            pm.TIPOCAMPAGNA = Dichiarazione.TIPOCAMPAGNA;
                            // Matricola is parsed from the Stringa attribute. The row type and
                            // self-employment keys used below for subjects and incomes come from
                            // that object.
                            Dichiarazione.MATRICOLA = new Matricola(LettoreXML.GetAttribute("Stringa"), pm);
                            Dichiarazione.FIGLI = LettoreXML.GetAttribute("NumerofigliDichiarati");
                            Dichiarazione.ID_RIGHI = Dichiarazione.MATRICOLA.TipoRigo.Key.ToString();
                            Dichiarazione.RIGHI = Dichiarazione.MATRICOLA.TipoRigo.Key.ToString();
                            Dichiarazione.CON = LettoreXML.GetAttribute("DichiarazioneConiuge");
                            Dichiarazione.DATAPRESENTAZIONE = LettoreXML.GetAttribute("DataPresentazione");
                            // ImpostaData normalises the date with mode 3. If it throws, the value
                            // becomes DateTime.MinValue as yyyyMMdd text, which marks the
                            // declaration invalid with D004. Only the first eight characters are
                            // compared, so a longer normalised value that starts with that text
                            // still counts as invalid.
                            try
                            {
                                Dichiarazione.DATAPRESENTAZIONE = EseguiControlli.ImpostaData(Dichiarazione.DATAPRESENTAZIONE, 3);
                            }
                            catch
                            {
                                Dichiarazione.DATAPRESENTAZIONE = DateTime.MinValue.ToString("yyyyMMdd");
                            }
                            if (Dichiarazione.DATAPRESENTAZIONE.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                            {
                                Dichiarazione.dichiarazioneValida = false;
                                EseguiControlli.AGGIUNGIERRORE("D004", Dichiarazione._listaErroricontrolli);
                            }

                            Dichiarazione.TIPODICHIARAZIONE = LettoreXML.GetAttribute("TipoDichiarazione");
                            Dichiarazione.NOMEDICHIARANTE = LettoreXML.GetAttribute("NomeDichiarante");
                            Dichiarazione.COGNOMEDICHIARANTE = LettoreXML.GetAttribute("CognomeDichiarante");
                            
                            Dichiarazione.TIPODICHIARANTE = LettoreXML.GetAttribute("TipoDichiarante");
                            Dichiarazione.SOGGETTODICHIARANTE = LettoreXML.GetAttribute("CFSoggettoDichiarante");
                            Dichiarazione.DSTIPODICHIARANTE = LettoreXML.GetAttribute("DsTipoDichiarante");

                            Dichiarazione.PRESENTATODA = LettoreXML.GetAttribute("PresentatoDa");
                            Dichiarazione.TIPOSOGGPRESENTAZIONE = LettoreXML.GetAttribute("TipoSoggPresentazione");
                            Dichiarazione.DSTIPOSOGGPRESENTAZIONE = LettoreXML.GetAttribute("DsTipoSoggPresentazione");
                            
                            Dichiarazione.NOMEPRESENTAZIONE = LettoreXML.GetAttribute("NomePresentazione");
                            Dichiarazione.COGNOMEPRESENTAZIONE = LettoreXML.GetAttribute("CognomePresentazione");
                            
                            Dichiarazione.CFACQ = LettoreXML.GetAttribute("CFAcquisitore");
                            Dichiarazione.NOMEACQ = LettoreXML.GetAttribute("NomeAcquisitore");
                            Dichiarazione.COGNOMEACQ = LettoreXML.GetAttribute("CognomeAcquisitore");
                            Dichiarazione.DATANASCITAACQ = LettoreXML.GetAttribute("DataNascitaAcquisitore");
                            // The acquirer birth date is checked only when present and non-blank;
                            // otherwise the raw null or blank value is kept without error. A
                            // failed mode-1 conversion gives the DateTime.MinValue text and D021,
                            // and here the whole value is compared.
                            if (Dichiarazione.DATANASCITAACQ != null && Dichiarazione.DATANASCITAACQ.Trim().Length > 0)
                            {
                                try
                                {
                                    Dichiarazione.DATANASCITAACQ = EseguiControlli.ImpostaData(Dichiarazione.DATANASCITAACQ, 1);
                                }
                                catch
                                {
                                    Dichiarazione.DATANASCITAACQ = DateTime.MinValue.ToString("yyyyMMdd");
                                }
                                if (Dichiarazione.DATANASCITAACQ == DateTime.MinValue.ToString("yyyyMMdd"))
                                {
                                    Dichiarazione.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D021", Dichiarazione._listaErroricontrolli);
                                }
                            }

                            Dichiarazione.EMAIL = LettoreXML.GetAttribute("E-Mail");
                            Dichiarazione.PEC = LettoreXML.GetAttribute("PEC");
                            Dichiarazione.CELLULARE = LettoreXML.GetAttribute("Cellulare");
                            Dichiarazione.TELEFONO = LettoreXML.GetAttribute("Telefono");

                            // Foreign residence fields are read only for campaign type 1, year
                            // 2015, and a raw declaration type of 5 or 1, with a missing attribute
                            // becoming an empty string. For other declarations the RE fields keep
                            // whatever the class gives them.
                            if (Pack.TIPOCAMPAGNA == "1" && Pack.ANNOCAMPAGNA == "2015")
                            {
                                if (Dichiarazione.TIPODICHIARAZIONE == "5" || Dichiarazione.TIPODICHIARAZIONE == "1")
                                {
                                    if (LettoreXML.GetAttribute("RE_Indirizzo") != null)
                                    {
                                        Dichiarazione.RE_Indirizzo = LettoreXML.GetAttribute("RE_Indirizzo");
                                    }
                                    else
                                    {
                                        Dichiarazione.RE_Indirizzo = "";
                                    }
                                    if (LettoreXML.GetAttribute("RE_NumeroCivico") != null)
                                    {
                                        Dichiarazione.RE_NumeroCivico = LettoreXML.GetAttribute("RE_NumeroCivico");
                                    }
                                    else
                                    {
                                        Dichiarazione.RE_NumeroCivico = "";
                                    }
                                    if (LettoreXML.GetAttribute("RE_Comune") != null)
                                    {
                                        Dichiarazione.RE_Comune = LettoreXML.GetAttribute("RE_Comune");
                                    }
                                    else
                                    {
                                        Dichiarazione.RE_Comune = "";
                                    }
                                    if (LettoreXML.GetAttribute("RE_Stato") != null)
                                    {
                                        Dichiarazione.RE_Stato = LettoreXML.GetAttribute("RE_Stato");
                                    }
                                    else
                                    {
                                        Dichiarazione.RE_Stato = "";
                                    }
                                    if (LettoreXML.GetAttribute("RE_CAP") != null)
                                    {
                                        Dichiarazione.RE_CAP = LettoreXML.GetAttribute("RE_CAP");
                                    }
                                    else
                                    {
                                        Dichiarazione.RE_CAP = "";
                                    }
                                }
                            }

                            // DataAcquisizione is required. If the attribute is missing, Dach is
                            // null and Contains throws into the outer handler, which ends the
                            // whole read. Dots become colons first, so for example hh.mm.ss turns
                            // into hh:mm:ss. A blank value is accepted and leaves DATAACQUISIZIONE
                            // unset.
                            string Dach = LettoreXML.GetAttribute("DataAcquisizione");
                            if (Dach.Contains('.'))
                            {
                                Dach = Dach.Replace('.', ':');
                            }
                            if (Dach.Trim().Length > 0)
                            {
                                try
                                {
                                    Dichiarazione.DATAACQUISIZIONE = Dach;
                                    Dichiarazione.DATAACQUISIZIONE = EseguiControlli.ImpostaData(Dichiarazione.DATAACQUISIZIONE, 3);
                                }
                                catch
                                {
                                    Dichiarazione.DATAACQUISIZIONE = DateTime.MinValue.ToString("yyyyMMdd");
                                }
                                // A failed conversion gives the DateTime.MinValue text, which is
                                // detected on its first eight characters and marks the declaration
                                // invalid with D005.
                                if (Dichiarazione.DATAACQUISIZIONE.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                                {
                                    Dichiarazione.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D005", Dichiarazione._listaErroricontrolli);
                                }
                            }
                            
                            #region nuova modalita'
                            //11/04/2014
                            Dichiarazione.FLAGDELEGA = LettoreXML.GetAttribute("FlagDelega");
                            Dichiarazione.OBBLIGORED = LettoreXML.GetAttribute("ObbligoRED");
                            try
                            {
                                // A missing attribute gives an empty string, and a blank one is
                                // kept as it is. Anything else is normalised with mode 2, and a
                                // failure gives the DateTime.MinValue text with D038.
                                if (LettoreXML.GetAttribute("DataVariazioneStatoCivile") != null)
                                {
                                    Dichiarazione.DATAVARSTATOCIVILE = LettoreXML.GetAttribute("DataVariazioneStatoCivile");
                                    if (Dichiarazione.DATAVARSTATOCIVILE.Trim() != "")
                                    {
                                        try
                                        {
                                            Dichiarazione.DATAVARSTATOCIVILE = EseguiControlli.ImpostaData(Dichiarazione.DATAVARSTATOCIVILE, 2);
                                        }
                                        catch
                                        {
                                            Dichiarazione.DATAVARSTATOCIVILE = DateTime.MinValue.ToString("yyyyMMdd");
                                        }
                                        if (Dichiarazione.DATAVARSTATOCIVILE == DateTime.MinValue.ToString("yyyyMMdd"))
                                        {
                                            Dichiarazione.dichiarazioneValida = false;
                                            EseguiControlli.AGGIUNGIERRORE("D038", Dichiarazione._listaErroricontrolli);
                                        }
                                    }
                                }
                                else
                                {
                                    Dichiarazione.DATAVARSTATOCIVILE = "";
                                }
                            }
                            catch
                            {
                                Dichiarazione.DATAVARSTATOCIVILE = "";
                            }
                            
                            // The value is stored on the declaration and copied to the holder when
                            // the holder's Soggetto element is read, so the holder takes the civil
                            // status of whichever declaration is open at that point.
                            Dichiarazione.STATOCIVILERIENTRATO = LettoreXML.GetAttribute("StatoCivileRientrato");
                            try
                            {
                                try
                                {
                                    if (LettoreXML.GetAttribute("TipoAnnullamento") != null)
                                    {
                                        Dichiarazione.TIPOANNULLAMENTO = LettoreXML.GetAttribute("TipoAnnullamento");
                                    }
                                    else
                                    {
                                        Dichiarazione.TIPOANNULLAMENTO = "";
                                    }
                                }
                                catch
                                {
                                    Dichiarazione.TIPOANNULLAMENTO = "";
                                }
                            }
                            finally
                            {
                                // The finally block runs once the attribute has been read or
                                // defaulted. Types 1 and 2, after Trim, mark the declaration as
                                // cancelled with FLAGANNULLATA S; any other value leaves that flag
                                // as it was.
                                if (!String.IsNullOrEmpty(Dichiarazione.TIPOANNULLAMENTO))
                                {
                                    if (Dichiarazione.TIPOANNULLAMENTO.Trim() == "1" || Dichiarazione.TIPOANNULLAMENTO.Trim() == "2")
                                    {
                                        Dichiarazione.FLAGANNULLATA = "S";
                                    }
                                }
                            }
                            // Every declaration read from a file is flagged as Rettifica.
                            Dichiarazione.Rettifica = true;
                            #endregion
                            Pack.DichiarazioniPacchetto.Add(Dichiarazione);
                            // Flag 3 records an open declaration, and flag 4 is reset so the
                            // subject state refers to this declaration only.
                            nodotrovato[3] = "S";
                            nodotrovato[4] = "N";
                        }
                        if (LettoreXML.Name.ToUpper() == "SOGGETTO")
                        {
                            // With limit 3 this checks Pacchetto and the Dichiarazioni container.
                            // On failure the declaration is marked invalid and the subject element
                            // is skipped. The Soggetto local then still points at the previous
                            // subject, so any TipoRigo or Periodo children that follow are applied
                            // to that previous subject.
                            if (!ControllaNodiTrovati(nodotrovato, 3, nomi, "Nodo non trovato", Dichiarazione))
                            {
                                Dichiarazione.dichiarazioneValida = false;
                                continue;
                            }
                            try
                            {
                                CODICIREDDITO.Clear();
                                ultimonodo = LettoreXML.Name.ToUpper();
                                nodotrovato[4] = "S";
                                Errori[0] =
                                Errori[1] =
                                Errori[2] =
                                Errori[3] =
                                Errori[4] =
                                Errori[5] =
                                Errori[6] =
                                Errori[7] =
                                Errori[8] =
                                Errori[9] =
                                Errori[10] =
                                Errori[11] =
                                Errori[12] =
                                Errori[13] =
                                Errori[14] =
                                Errori[15] =
                                Errori[16] =
                                Errori[17] =
                                Errori[18] =
                                Errori[19] =
                                Errori[20] =
                                Errori[21] = "";
                                // The subject's income rows are prepared from the declaration's
                                // row type and self-employment key before any TipoRigo is read,
                                // because each TipoRigo then looks its code up on this subject
                                // with FindReddito.
                                Soggetto = new Soggetto();
                                Soggetto.TIPOCAMPAGNA = Pack.TIPOCAMPAGNA;
                                Soggetto.ANNOCAMPAGNA = Pack.ANNOCAMPAGNA;
                                Soggetto.TIPOSOGGETTO = LettoreXML.GetAttribute("TipoSoggetto");
                                DataSet dsReddito = Soggetto.recuperaElencoRedditi(Dichiarazione.MATRICOLA.TipoRigo.Key.ToString());
                                Soggetto.ValorizzaElencoRedditi(dsReddito, Dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString());
                                Soggetto.MATRICOLA = Dichiarazione.MATRICOLA.MatricolaCompleta;
                                Soggetto.CF_RIENTRATO = LettoreXML.GetAttribute("CF_rientrato");
                                Soggetto.CODICEFISCALE = LettoreXML.GetAttribute("CF_emesso");
                                Soggetto.COGNOME = LettoreXML.GetAttribute("Cognome");
                                Soggetto.NOME = LettoreXML.GetAttribute("Nome");

                                // The birth date is normalised with mode 1. A failure gives the
                                // DateTime.MinValue text, detected on its first eight characters,
                                // and adds S012 to the declaration.
                                Soggetto.DATANASCITA = LettoreXML.GetAttribute("DataNascita");
                                try
                                {
                                    Soggetto.DATANASCITA = EseguiControlli.ImpostaData(Soggetto.DATANASCITA, 1);
                                }
                                catch
                                {
                                    Soggetto.DATANASCITA = DateTime.MinValue.ToString("yyyyMMdd");
                                }
                                if (Soggetto.DATANASCITA.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                                {
                                    Dichiarazione.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("S012", Dichiarazione._listaErroricontrolli);
                                }
                                // The subject keeps a copy of the raw TipoDichiarazione attribute.
                                // The post-pass later recomputes the declaration's own value but
                                // not this copy.
                                Soggetto.TIPODICHIARAZIONE = Dichiarazione.TIPODICHIARAZIONE;
                                #region Esclusodichiarazione
                                //11/04/2014
                                Soggetto.FLAGRINUNCIA = LettoreXML.GetAttribute("FlagRinuncia");
                                // FlagRinuncia 1 excludes the subject from the declaration; the
                                // flag itself is kept as read.
                                if (!String.IsNullOrEmpty(Soggetto.FLAGRINUNCIA) && Soggetto.FLAGRINUNCIA == "1")
                                {
                                    Soggetto.ESCLUSODICHIARAZIONE = true;
                                }
                                // The holder of a type 5 declaration takes the foreign residence
                                // fields already read from its declaration element.
                                if (Soggetto.TIPOSOGGETTO == "T" && Soggetto.TIPODICHIARAZIONE =="5")
                                {
                                    Soggetto.RE_CAP = Dichiarazione.RE_CAP;
                                    Soggetto.RE_Indirizzo = Dichiarazione.RE_Indirizzo;
                                    Soggetto.RE_NumeroCivico = Dichiarazione.RE_NumeroCivico;
                                    Soggetto.RE_Comune = Dichiarazione.RE_Comune;
                                    Soggetto.RE_Stato = Dichiarazione.RE_Stato;
                                }
                                #endregion
                                #region cessato ricongiunzione
                                // A spouse in a type 3 declaration is always excluded and
                                // renouncing whatever the file says, which matches what
                                // ScriviSoggetto writes. Every other subject without a flag gets
                                // 0.
                                if (Soggetto.TIPOSOGGETTO == "C" && Soggetto.TIPODICHIARAZIONE == "3")
                                {
                                    Soggetto.ESCLUSODICHIARAZIONE = true;
                                    Soggetto.FLAGRINUNCIA = "1";
                                }
                                else
                                {
                                    if (String.IsNullOrEmpty(Soggetto.FLAGRINUNCIA))
                                    {
                                        Soggetto.FLAGRINUNCIA = "0";
                                    }
                                }
                                #endregion

                                #region EVENTO DATAEVENTO TIPOVARCF 11/04/14 PROROGA
                                // A missing Evento becomes an empty string, so later comparisons
                                // of the event with a text value never meet null.
                                try
                                {
                                    if (LettoreXML.GetAttribute("Evento") != null)
                                    {
                                        Soggetto.EVENTO = LettoreXML.GetAttribute("Evento");
                                    }
                                    else
                                    {
                                        Soggetto.EVENTO = "";
                                    }
                                }
                                catch
                                {
                                    Soggetto.EVENTO = "";
                                }
                                try
                                {
                                    // Same pattern as the civil status date: missing gives empty,
                                    // blank is kept, and anything else goes through mode 2, with
                                    // the DateTime.MinValue text and S015 on failure.
                                    if (LettoreXML.GetAttribute("DataEvento") != null)
                                    {
                                        Soggetto.DATAEVENTO = LettoreXML.GetAttribute("DataEvento");
                                        if (Soggetto.DATAEVENTO.Trim() != "")
                                        {
                                            try
                                            {
                                                Soggetto.DATAEVENTO = EseguiControlli.ImpostaData(Soggetto.DATAEVENTO, 2);
                                            }
                                            catch
                                            {
                                                Soggetto.DATAEVENTO = DateTime.MinValue.ToString("yyyyMMdd");
                                            }
                                            if (Soggetto.DATAEVENTO.Substring(0, 8) == DateTime.MinValue.ToString("yyyyMMdd"))
                                            {
                                                Dichiarazione.dichiarazioneValida = false;
                                                EseguiControlli.AGGIUNGIERRORE("S015", Dichiarazione._listaErroricontrolli);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Soggetto.DATAEVENTO = "";
                                    }
                                }
                                catch
                                {
                                    Soggetto.DATAEVENTO = "";
                                }

                                Soggetto.TIPOVARCF = LettoreXML.GetAttribute("TipoVarCF");
                                Soggetto.OBBLIGORED = LettoreXML.GetAttribute("ObbligoRED");
                                try
                                {
                                    // A missing VariazioneRED becomes an empty string.
                                    if (LettoreXML.GetAttribute("VariazioneRED") != null)
                                    {
                                        Soggetto.VARIAZIONERED = LettoreXML.GetAttribute("VariazioneRED");
                                    }
                                    else
                                    {
                                        Soggetto.VARIAZIONERED = "";
                                    }
                                }
                                catch
                                {
                                    Soggetto.VARIAZIONERED = "";
                                }
                                #endregion

                                Soggetto.DOCUMENTATO = LettoreXML.GetAttribute("Asseverato");

                                // Only one holder and one spouse are accepted per declaration; a
                                // second one is not added to the household and records S027. Any
                                // other type is always added. A rejected subject still stays in
                                // the Soggetto local, so its incomes are parsed into an object
                                // outside the household.
                                if (Soggetto.TIPOSOGGETTO == "T")
                                {
                                    // The holder inherits civil status and its change date from
                                    // the declaration, which is where the writers read them back
                                    // from.
                                    Soggetto.STATOCIVILE = Dichiarazione.STATOCIVILERIENTRATO;
                                    Soggetto.DATAVARSTATOCIVILE = Dichiarazione.DATAVARSTATOCIVILE;
                                    if (Dichiarazione.Nucleo.getTitolare() == null)
                                        Dichiarazione.Nucleo.aggiungiComponente(Soggetto, true);
                                    else
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("S027", Dichiarazione._listaErroricontrolli);
                                    }
                                }
                                else if (Soggetto.TIPOSOGGETTO == "C")
                                {
                                    if (Dichiarazione.Nucleo.getConiuge() == null)
                                        Dichiarazione.Nucleo.aggiungiComponente(Soggetto, true);
                                    else
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("S027", Dichiarazione._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    Dichiarazione.Nucleo.aggiungiComponente(Soggetto, true);
                                }
                            }
                            catch
                            {
                                // Any exception not handled by the inner blocks, for example from
                                // loading the income list, records XML6 on the declaration, and
                                // reading continues with the next element.
                                Dichiarazione.dichiarazioneValida = false;
                                EseguiControlli.AGGIUNGIERRORE("XML6", Dichiarazione._listaErroricontrolli);
                            }
                        }
                        // Every ContattoFornitore element met resets all five supplier contact
                        // fields, and a missing attribute becomes empty. When such elements are
                        // nested, as creaNodoFornitore() produces, the one read last decides every
                        // field, Fax included.
                        if (LettoreXML.Name.ToUpper() == "CONTATTOFORNITORE")
                        {
                            try
                            {
                                if (LettoreXML.GetAttribute("E-Mail") != null)
                                {
                                    Pack.Fornitore.MAIL = LettoreXML.GetAttribute("E-Mail");
                                }
                                else
                                {
                                    Pack.Fornitore.MAIL = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.MAIL = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("PEC") != null)
                                {
                                    Pack.Fornitore.PEC = LettoreXML.GetAttribute("PEC");
                                }
                                else
                                {
                                    Pack.Fornitore.PEC = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.PEC = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("Cellulare") != null)
                                {
                                    Pack.Fornitore.CELLULARE = LettoreXML.GetAttribute("Cellulare");
                                }
                                else
                                {
                                    Pack.Fornitore.CELLULARE = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.CELLULARE = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("Telefono") != null)
                                {
                                    Pack.Fornitore.TELEFONO = LettoreXML.GetAttribute("Telefono");
                                }
                                else
                                {
                                    Pack.Fornitore.TELEFONO = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.TELEFONO = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("Fax") != null)
                                {
                                    Pack.Fornitore.FAX = LettoreXML.GetAttribute("Fax");
                                }
                                else
                                {
                                    Pack.Fornitore.FAX = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.FAX = "";
                            }
                        }
                        // Sede is accepted only while ultimonodo is FORNITORE. The Recapito
                        // element written by creaNodoFornitore() is not matched, so a package from
                        // the first writer gives no supplier address here.
                        if (LettoreXML.Name.ToUpper() == "SEDE" && ultimonodo.ToUpper() == "FORNITORE")
                        {
                            try
                            {
                                if (LettoreXML.GetAttribute("Indirizzo") != null)
                                {
                                    Pack.Fornitore.INDIRIZZO = LettoreXML.GetAttribute("Indirizzo");
                                }
                                else
                                {
                                    Pack.Fornitore.INDIRIZZO = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.INDIRIZZO = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("CAP") != null)
                                {
                                    Pack.Fornitore.CAP = LettoreXML.GetAttribute("CAP");
                                }
                                else
                                {
                                    Pack.Fornitore.CAP = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.CAP = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("Luogo") != null)
                                {
                                    Pack.Fornitore.COMUNE = LettoreXML.GetAttribute("Luogo");
                                }
                                else
                                {
                                    Pack.Fornitore.COMUNE = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.COMUNE = "";
                            }
                            try
                            {
                                if (LettoreXML.GetAttribute("Provincia") != null)
                                {
                                    Pack.Fornitore.PROVINCIA = LettoreXML.GetAttribute("Provincia");
                                }
                                else
                                {
                                    Pack.Fornitore.PROVINCIA = "";
                                }
                            }
                            catch
                            {
                                Pack.Fornitore.PROVINCIA = "";
                            }
                        }
                        // Sets the declared flag on the current subject; campaign year 2015 with
                        // row type 09 forces 1, as ScriviSoggetto does on writing.
                        if (LettoreXML.Name.ToUpper() == "REDDITISOGGETTO")
                        {
                            if (Dichiarazione.ANNOCAMPAGNA == "2015" && Dichiarazione.ID_RIGHI=="09")
                            {
                                Soggetto.DICHIARATO = "1";
                            }
                            else
                            {
                                Soggetto.DICHIARATO = LettoreXML.GetAttribute("Facoltativi");
                            }
                        }
                        // Starts a new income row for the current subject: period counters and the
                        // Anno context are reset, and the code is looked up. A code missing from
                        // the subject's list gives R114 and leaves TipoRedditoCorrente null. A
                        // repeated code gives R115, but the row is still processed, so its periods
                        // are added again.
                        if (LettoreXML.Name.ToUpper() == "TIPORIGO")
                        {
                            try
                            {
                                AnnoRED = String.Empty;
                                FLAGANNOREDDITO = String.Empty;
                                c1 = 0;
                                c2 = 0;
                                // A missing CodiceReddito attribute makes Trim throw, and the
                                // catch at the end of this branch records XML1.
                                codreddito = LettoreXML.GetAttribute("CodiceReddito").Trim();
                                TipoRedditoCorrente = Soggetto.FindReddito(codreddito);
                                if (TipoRedditoCorrente == null)
                                {
                                    Dichiarazione.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("R114", Dichiarazione._listaErroricontrolli);
                                }
                                else
                                {
                                    if (CODICIREDDITO.Contains(codreddito))
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("R115", Dichiarazione._listaErroricontrolli);                                        
                                    }
                                    else
                                    {
                                        CODICIREDDITO.Add(codreddito);
                                    }
                                    // For holder rows A2, A3 and A4 with self-employment key 0,
                                    // the total comes from the Importo attribute and parsing moves
                                    // on to the next element. With any other key the attribute is
                                    // ignored, and the amounts come only from the Periodo
                                    // children.
                                    if (Soggetto.TIPOSOGGETTO == "T")
                                    {
                                        if (TipoRedditoCorrente.IDRIGO.Trim() == "A2" || TipoRedditoCorrente.IDRIGO.Trim() == "A3" || TipoRedditoCorrente.IDRIGO.Trim() == "A4")
                                        {
                                            if (Dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString() == "0")
                                            {
                                                // A missing Importo makes Trim throw and is recorded
                                                // as XML1. A blank one records the row's IMPORTO
                                                // error code from TabellaCodificaEsiti.
                                                string _DD = LettoreXML.GetAttribute("Importo").Trim();
                                                if (_DD == null || _DD.Trim().Length == 0)
                                                {
                                                    Dichiarazione.dichiarazioneValida = false;
                                                    string valoreChiave = TabellaCodificaEsiti.getCodiceErroreReddito(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErroreReddito.IMPORTO);
                                                    EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                                    continue;
                                                }
                                                // Importo 0 becomes one full-year period, months 01
                                                // to 12 with amount 0, stored in IMPORTIRED[0] and
                                                // in the totals. The row's Importo is not set here,
                                                // and the Periodo branch skips this row's periods
                                                // while Importo is 0.
                                                if (_DD.Trim() == "0")
                                                {
                                                    IMPORTIPERIODO pr = new IMPORTIPERIODO();
                                                    pr.ANNOREDDITO = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                                                    pr.IMPORTO = 0;
                                                    pr.MESEFINE = "12";
                                                    pr.MESEINIZIO = "01";
                                                    TipoRedditoCorrente.ImportiPeriodoTotali.Add(pr);
                                                    TipoRedditoCorrente.IMPORTIRED[0] = pr;
                                                    continue;
                                                }
                                                // A non-zero numeric Importo is stored on the row,
                                                // and because it is then not 0 any Periodo children
                                                // for the row are still read. A non-numeric value
                                                // throws and is recorded as XML1.
                                                TipoRedditoCorrente.Importo = int.Parse(_DD);
                                                continue;
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    // Every other row gets one full-year period for the requested
                                    // year built from Importo. A missing or non-numeric value
                                    // records the row's IMPORTO error and leaves the amount as
                                    // IMPORTIPERIODO sets it. Since c1 was just reset, a following
                                    // current-year Periodo overwrites IMPORTIRED[0].
                                    IMPORTIPERIODO per = new IMPORTIPERIODO();
                                    per.ANNOREDDITO = Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore;
                                    string attr = LettoreXML.GetAttribute("Importo");
                                    try
                                    {
                                        per.IMPORTO = int.Parse(attr);
                                    }
                                    catch
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        string tipoErroreReddito = TabellaCodificaEsiti.getCodiceErroreReddito(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErroreReddito.IMPORTO);
                                        EseguiControlli.AGGIUNGIERRORE(tipoErroreReddito, Dichiarazione._listaErroricontrolli);
                                    }
                                    per.MESEFINE = "12";
                                    per.MESEINIZIO = "01";
                                    TipoRedditoCorrente.ImportiPeriodoTotali.Add(per);
                                    TipoRedditoCorrente.IMPORTIRED[0] = per;
                                }
                            }
                            catch
                            {
                                Dichiarazione.dichiarazioneValida = false;
                                EseguiControlli.AGGIUNGIERRORE("XML1", Dichiarazione._listaErroricontrolli);
                            }
                        }
                        // Sets the year and no-income flag for the Periodo elements that follow,
                        // until the next Anno or TipoRigo. A Periodo before any Anno in a row sees
                        // an empty year.
                        if (LettoreXML.Name.ToUpper() == "ANNO")
                        {
                            AnnoRED = LettoreXML.GetAttribute("AnnoReddito");
                            FLAGANNOREDDITO = LettoreXML.GetAttribute("FlagReddito");
                        }
                        // Adds one period to the current row. For holder rows A2 to A4 with
                        // self-employment key 0 and Importo 0, the period is ignored. A holder
                        // with no current row throws on the IDRIGO access, which is recorded as
                        // XML1, while other subjects get R114.
                        if (LettoreXML.Name.ToUpper() == "PERIODO")
                        {
                            try
                            {
                                if (Soggetto.TIPOSOGGETTO.Trim().ToUpper() == "T")
                                {
                                    if (TipoRedditoCorrente.IDRIGO.Trim() == "A2" || TipoRedditoCorrente.IDRIGO.Trim() == "A3" || TipoRedditoCorrente.IDRIGO.Trim() == "A4")
                                    {
                                        if (Dichiarazione.MATRICOLA.FlagLavoroAutonomo.Key.ToString().Trim() == "0" && TipoRedditoCorrente.Importo == 0)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                if (TipoRedditoCorrente != null)
                                {
                                    IMPORTIPERIODO per = new IMPORTIPERIODO();
                                    // An empty year records the row's ANNOREDDITO error, but the
                                    // period is still built. Because an empty year differs from
                                    // ANNORICHIESTA, it ends up in the estimate array.
                                    if (String.IsNullOrEmpty(AnnoRED))
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.ANNOREDDITO);
                                        EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                    }
                                    per.ANNOREDDITO = AnnoRED;
                                    try
                                    {
                                        per.IMPORTO = int.Parse(LettoreXML.GetAttribute("ImportoPeriodo"));
                                    }
                                    catch
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.IMPORTO);
                                        EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                    }
                                    // MeseFine and MeseInizio must parse to 1 through 12, so 01
                                    // and 1 both pass, while 13 or x record the matching month
                                    // error. The original string is kept in the period either way.
                                    per.MESEFINE = LettoreXML.GetAttribute("MeseFine");
                                    try
                                    {
                                        int ans = int.Parse(per.MESEFINE);
                                        if (ans < 1 || ans > 12)
                                        {
                                            Dichiarazione.dichiarazioneValida = false;
                                            string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.MESEFINE);
                                            EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                        }
                                    }
                                    catch
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.MESEFINE);
                                        EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                    }

                                    per.MESEINIZIO = LettoreXML.GetAttribute("MeseInizio");
                                    try
                                    {
                                        int ans = int.Parse(per.MESEINIZIO);
                                        if (ans < 1 || ans > 12)
                                        {
                                            Dichiarazione.dichiarazioneValida = false;
                                            string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.MESEINIZIO);
                                            EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                        }
                                    }
                                    catch
                                    {
                                        Dichiarazione.dichiarazioneValida = false;
                                        string valoreChiave = TabellaCodificaEsiti.getCodiceErrorePeriodo(TipoRedditoCorrente.IDRIGO.Trim(), TabellaCodificaEsiti.TipoErrorePeriodo.MESEINIZIO);
                                        EseguiControlli.AGGIUNGIERRORE(valoreChiave, Dichiarazione._listaErroricontrolli);
                                    }

                                    per.NOREDDITO = FLAGANNOREDDITO;
                                    // Periods whose year equals ANNORICHIESTA, looked up with this
                                    // instance's campaign fields, fill IMPORTIRED; all others fill
                                    // IMPORTIPREVENTIVO, at indices 0 to 5. The seventh period of
                                    // one kind arrives with its counter at 6, records P016 and is
                                    // dropped. Every accepted period also goes into
                                    // ImportiPeriodoTotali.
                                    if (AnnoRED == Program.DATISISTEMA.GetParametro(TIPOCAMPAGNA, ANNOCAMPAGNA, "ANNORICHIESTA").Valore)
                                    {
                                        if (c1 > 5)
                                        {
                                            Dichiarazione.dichiarazioneValida = false;
                                            EseguiControlli.AGGIUNGIERRORE("P016", Dichiarazione._listaErroricontrolli);
                                            continue;
                                        }
                                        TipoRedditoCorrente.ImportiPeriodoTotali.Add(per);
                                        TipoRedditoCorrente.IMPORTIRED[c1] = per;
                                        c1++;
                                    }
                                    else
                                    {
                                        if (c2 > 5)
                                        {
                                            Dichiarazione.dichiarazioneValida = false;
                                            EseguiControlli.AGGIUNGIERRORE("P016", Dichiarazione._listaErroricontrolli);
                                            continue;
                                        }
                                        TipoRedditoCorrente.ImportiPeriodoTotali.Add(per);
                                        TipoRedditoCorrente.IMPORTIPREVENTIVO[c2] = per;
                                        c2++;
                                    }

                                }
                                else
                                {
                                    Dichiarazione.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("R114", Dichiarazione._listaErroricontrolli);
                                }
                            }
                            catch
                            {
                                Dichiarazione.dichiarazioneValida = false;
                                EseguiControlli.AGGIUNGIERRORE("XML1", Dichiarazione._listaErroricontrolli);
                            }
                        }
                    }
                }
                // The post-pass runs after the whole file has been read, so each declaration is
                // checked with all its subjects in place. A Pacchetto with another version has
                // already ended the read, so this block runs whenever a valid header was read.
                if (Pack.VERSIONE.Trim() == "4")
                {
                    foreach (DichiarazioneReddituale dich in Pack.DichiarazioniPacchetto)
                    {
                        // The declaration type is recomputed from the declaration's content and
                        // replaces the raw attribute. Subjects keep the raw copy taken while
                        // reading, and the checks below use the new value.
                        dich.TIPODICHIARAZIONE = FunzioniUC.getTipoDichiarazione(dich);
                        Soggetto sogginizio = dich.Nucleo.getTitolare();
                        if (Pack.TIPOCAMPAGNA == "1" && Pack.ANNOCAMPAGNA == "2015")
                        {
                            // For campaign year 2015, type 1, the foreign address is required when
                            // the recomputed type is 5, or 1 with a holder event date. Unlike the
                            // writer, this condition does not check the event kind. For type 1 the
                            // holder must exist, because its event date is read.
                            if (dich.TIPODICHIARAZIONE == "5" || (dich.TIPODICHIARAZIONE == "1" && sogginizio.DATAEVENTO != null && sogginizio.DATAEVENTO != "" && sogginizio.TIPOSOGGETTO == "T"))
                            {
                                // Each field gives its own error, D054 to D058, when it is empty
                                // or rejected by ControllaIndirizzoEstero. The selector is 1 for
                                // the address, 2 for the number, 3 for the town, 5 for the state
                                // and 4 for the CAP.
                                if (dich.RE_Indirizzo != "")
                                {
                                    if (!EseguiControlli.ControllaIndirizzoEstero(dich.RE_Indirizzo, 1))
                                    {
                                        dich.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("D054", dich._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    dich.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D054", dich._listaErroricontrolli);
                                }
                                if (dich.RE_NumeroCivico != "")
                                {
                                    if (!EseguiControlli.ControllaIndirizzoEstero(dich.RE_NumeroCivico, 2))
                                    {
                                        dich.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("D055", dich._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    dich.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D055", dich._listaErroricontrolli);
                                }
                                if (dich.RE_Comune != "")
                                {
                                    if (!EseguiControlli.ControllaIndirizzoEstero(dich.RE_Comune, 3))
                                    {
                                        dich.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("D056", dich._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    dich.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D056", dich._listaErroricontrolli);
                                }
                                // RE_Stato is tested for null rather than for empty, so an empty
                                // state is passed to ControllaIndirizzoEstero and D057 depends on
                                // what that returns.
                                if (dich.RE_Stato != null)
                                {
                                    if (!EseguiControlli.ControllaIndirizzoEstero(dich.RE_Stato, 5))
                                    {
                                        dich.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("D057", dich._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    dich.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D057", dich._listaErroricontrolli);
                                }
                                if (dich.RE_CAP != "")
                                {
                                    if (!EseguiControlli.ControllaIndirizzoEstero(dich.RE_CAP, 4))
                                    {
                                        dich.dichiarazioneValida = false;
                                        EseguiControlli.AGGIUNGIERRORE("D058", dich._listaErroricontrolli);
                                    }
                                }
                                else
                                {
                                    dich.dichiarazioneValida = false;
                                    EseguiControlli.AGGIUNGIERRORE("D058", dich._listaErroricontrolli);
                                }
                            }
                        }
                        // TIT records whether the declaration ended up with a holder, S or N.
                        if (sogginizio != null)
                        {
                            dich.TIT = "S";
                        }
                        else
                        {
                            dich.TIT = "N";
                        }
                    }
                }
                
                // The reader is closed before the successful return, so the file is released for
                // later reads, moves or deletions.
                LettoreXML.Close();
                return true;
            }
            catch (Exception e)
            {
                // Any exception that escapes the local handlers, such as malformed XML or a
                // missing DataAcquisizione, shows a message box with the exception text, closes
                // the reader and returns false. Declarations already added to Pack stay there.
                MessageBox.Show("Impossibile leggere il file XML selezionato. L'errore riscontrato è: " + e.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LettoreXML.Close();
                return false;
            }
        }

        /// <summary>
        /// Checks the first iControllo flags in order, skipping index 1, and stops at the first N.
        /// An entry named exactly SOGGETTO sends S025 to dich; any other entry passes its node name
        /// to Pack.AddErrore as code with Errore as text. For example, limit 3 with flags S,N,N
        /// checks index 0, skips 1, finds index 2 at N and adds ELENCO DICHIARAZIONI. Returns true
        /// when every checked flag is S.
        /// </summary>
        protected bool ControllaNodiTrovati(string[] controllo, int iControllo, string[] NomeNodo, string Errore, DichiarazioneReddituale dich)
        {
            for (int i = 0; i < iControllo; i++)
            {
                if (i != 1 && controllo[i] == "N")
                {
                    if (NomeNodo[i] == "SOGGETTO")
                    {
                        dich.dichiarazioneValida = false;
                        EseguiControlli.AGGIUNGIERRORE("S025", dich._listaErroricontrolli);
                    }
                    else
                    {
                        Pack.AddErrore(NomeNodo[i], Errore);
                    }
                    return false;
                }
            }
            return true;
        }
    }
}
