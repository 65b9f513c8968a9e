/*
 * Splits a fixed-position identification string (matricola) into typed fields, validates each one,
 * and checks its trailing control letter. The constructors call _ScompattaMatricola first and then
 * _ControllaErroreMatricola, so every field's err is set before validity is decided.
 * _ScompattaMatricola fills each Entry's Key, Valore and err, and CalcolaControCodiceRed reads
 * those Keys back, so it only works on an instance that has already been parsed.
 * ChiaveErroreMatricola then turns whichever field failed into an error code, and
 * ParametriMatricola optionally supplies the campaign whose requested year the string must match.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace DichiarazioniReddituali
{
    /// <summary>
    /// Character positions read: 0-15 fiscal code, 16 emission, 17 requested years, 18 marital
    /// status, 19 spouse relevance, 20-21 children, 22-23 row type, 24-26 work and pension flags.
    /// When the years digit is above 3, the string is also read at 27-28 for flags, 29 for the
    /// control letter and 30-31 for the request type.
    /// </summary>
    public class Matricola
    {
        #region Variabili
        
        //MESSAGGI ERRORI MATRICOLA
        private const String VALORE_NON_VALIDO = "Valore non valido";
        /// <summary>
        /// Set as err when a value cannot be parsed at all, for example a letter where a digit is
        /// expected.
        /// </summary>
        private const String VALORE_FORMALMENTE_ERRATO = "Valore formalmente errato";
        /// <summary>
        /// Set on TipoRichiesta when its two-digit code is even.
        /// </summary>
        private const String VALORE_POSIZIONE_NON_INTERRESSATA = "Posizione non interessata alla campagna red";

        //ARRAY DI BIT DELLA MATRICOLA
        public Entry CodiceFiscale = new Entry();
        /// <summary>
        /// Not filled from the string by anything in this class.
        /// </summary>
        public string COGNOME;                      //NON SONO NELLA MATRICOLA
        public string NOME;                         //NON SONO NELLA MATRICOLA
        public Entry Emissione = new Entry();
        public Entry AnniRichiesti = new Entry();
        public Entry CodiceStatoCivile = new Entry();
        public Entry CodiceRilevanzaConiuge = new Entry();
        public Entry NumeroFigli = new Entry();
        public Entry TipoRigo = new Entry();
        public Entry FlagLavoroDipendente = new Entry();
        public Entry FlagLavoroAutonomo = new Entry();
        public Entry FlagLavoroAProgetto = new Entry();
        public Entry FlagPensioniEstere = new Entry();        
        /// <summary>
        /// Key is the control letter taken from the string, and CalcolaControCodiceRed computes the
        /// letter it is compared with.
        /// </summary>
        public Entry ControCodiceMatricola = new Entry();

        //Flag AF
        public Entry FlagRilevanzaAF = new Entry();
        //Flag 1 e 2
        public Entry FlagRilevanza12 = new Entry();
        //controllo errori sulla parte di matricola
        public bool fErrore;
        //variabile che rappresenta la parte C della matricola
        public String Codici = "";
        //variabile per tutta la matricola di più di 27 token
        public string MatricolaCompleta = "";
        //variabile di verifica di validità matricola
        public bool fMatricolaValida = true;

        /// <summary>
        /// Filled only for the extended layout, from positions 30-31.
        /// </summary>
        public Entry TipoRichiesta = new Entry();

        #endregion

        #region COSTRUTTORI

        /// <summary>
        /// Leaves every field at its initializer, so fMatricolaValida stays true even though
        /// nothing has been parsed.
        /// </summary>
        public Matricola() {}

        /// <summary>
        /// Parses without campaign parameters, so the requested-years digit is not compared against
        /// any campaign year.
        /// </summary>
        public Matricola(string matricola)
        {
            fErrore = false; //inizializzo l'errore a false
            MatricolaCompleta = matricola;
            try
            {
                // Any exception not caught inside parsing, such as Substring on a string shorter
                // than the layout needs, ends up in the catch below and marks the whole string
                // invalid.
                _ScompattaMatricola(matricola, null);
                _ControllaErroreMatricola();
            }
            catch
            {
                fErrore = true;
                fMatricolaValida = false;
            }
        }

        /// <summary>
        /// Same as the single-argument constructor, but when parametri is not null the years digit
        /// must match the campaign's ANNORICHIESTA parameter.
        /// </summary>
        public Matricola(string matricola, ParametriMatricola parametri)
        {
            fErrore = false; //inizializzo l'errore a false
            try
            {
                MatricolaCompleta = matricola;
                _ScompattaMatricola(matricola, parametri);
                _ControllaErroreMatricola();
            }
            catch
            {
                fErrore = true;
                fMatricolaValida = false;
            }
        }

        #endregion

        //metodi
        private void _ScompattaMatricola(string matricola, ParametriMatricola pm)
        {
            //CODICE FISCALE
            CodiceFiscale.Valore = matricola.Substring(0, 16);
            // A bad fiscal code only records the error, and parsing goes on so that every field
            // gets its own err.
            if (!Funzioni.CheckCodiceFiscale(CodiceFiscale.Valore))
            {
                CodiceFiscale.err = VALORE_FORMALMENTE_ERRATO;
            }

            // EMISSIONE
            Emissione.Key = Convert.ToString(matricola.Substring(16, 1));
            Emissione.Valore = Convert.ToString(matricola.Substring(16, 1));

            //ANNI RICHIESTI
            int AnniRichiestiModello=0;
            try
            {
                // Key holds the parsed digit as an int, while Valore is set only if the campaign
                // check passes.
                AnniRichiesti.Key = Int32.Parse(matricola.Substring(17, 1));

                //controllo se l'anno delle richieste matricola è compatibile con l'anno indicato dalla scelta generale red.
                if (pm != null)
                    AnniRichiestiModello = Convert.ToInt16(Program.DATISISTEMA.GetParametro(pm.TIPOCAMPAGNA, pm.ANNOCAMPAGNA, "ANNORICHIESTA").Valore.Substring(3, 1));
                
                // The parameter's Valore is read at index 3, so a value such as "2014" yields 4,
                // and a key of 4 passes while a key of 2 is marked not valid.
                if (pm != null && AnniRichiesti.Key.ToString() != AnniRichiestiModello.ToString())
                {
                    AnniRichiesti.err = VALORE_NON_VALIDO;
                }
                else
                {
                    // Only the digits 4 and 2 are expanded to full years, and any other accepted
                    // digit stays as the single character.
                    AnniRichiesti.Valore = AnniRichiesti.Key.ToString();
                    switch (AnniRichiesti.Valore)
                    {
                        case "4":
                            AnniRichiesti.Valore = "2014";
                            break;
                        case "2":
                            AnniRichiesti.Valore = "2012";
                            break;
                    }
                }
            }
            catch
            {
                AnniRichiesti.err = VALORE_FORMALMENTE_ERRATO;
            }

            //CODICE STATO CIVILE
            try
            {
                // Parsing the same character twice means Valore is the normalized digit text, and
                // a non-digit fails before Valore is touched.
                CodiceStatoCivile.Key = Int32.Parse(matricola.Substring(18, 1));
                CodiceStatoCivile.Valore = Int32.Parse(matricola.Substring(18, 1)).ToString();
            }
            catch
            {
                CodiceStatoCivile.err = VALORE_FORMALMENTE_ERRATO;
            }

            //CODICE RILEVANZA CONIUGE
            try
            {
                CodiceRilevanzaConiuge.Key = Int32.Parse(matricola.Substring(19, 1));
                CodiceRilevanzaConiuge.Valore = Int32.Parse(matricola.Substring(19, 1)).ToString();
            }
            catch
            {
                CodiceRilevanzaConiuge.err = VALORE_FORMALMENTE_ERRATO;
            }

            //NUMERO FIGLI
            try
            {
                // The two children digits are read as one number, so "07" gives 7.
                NumeroFigli.Key = Int32.Parse(matricola.Substring(20, 2));

                // Up to 14 children are accepted, and 15 or more gets the not-valid message with
                // no Valore.
                if ((Int32)NumeroFigli.Key > 14)
                {
                    NumeroFigli.err = VALORE_NON_VALIDO;
                }
                else
                {
                    // Re-pads to two digits, so a key of 7 gives Valore "07".
                    NumeroFigli.Valore = Convert.ToString(NumeroFigli.Key.ToString().PadLeft(2, '0'));
                }
            }
            catch
            {
                NumeroFigli.err = VALORE_FORMALMENTE_ERRATO;
            }

            //TIPO RIGO
            try
            {
                // The raw two characters are kept as Key, and the number parsed from them is used
                // only for the range test.
                TipoRigo.Key = matricola.Substring(22, 2);

                // Accepted values are 1 to 49, so "00" or "50" is not valid, while a non-numeric
                // value is formally wrong.
                Int32 int32_TipoRigo = Int32.Parse(TipoRigo.Key.ToString());
                if (int32_TipoRigo >= 1 && int32_TipoRigo <= 49)
                    TipoRigo.Valore = TipoRigo.Key.ToString().Trim();
                else
                    TipoRigo.err = VALORE_NON_VALIDO;
            }
            catch
            {
                TipoRigo.err = VALORE_FORMALMENTE_ERRATO;
            }

            //FLAG LAVORO DIPENDENTE
            try
            {
                FlagLavoroDipendente.Key = Int32.Parse(matricola.Substring(24, 1));
                FlagLavoroDipendente.Valore = Int32.Parse(matricola.Substring(24, 1)).ToString();
            }
            catch
            {
                FlagLavoroDipendente.err = VALORE_FORMALMENTE_ERRATO;
            }

            //FLAG LAVORO AUTONOMO
            try
            {
                FlagLavoroAutonomo.Key = Int32.Parse(matricola.Substring(25, 1));
                FlagLavoroAutonomo.Valore = Int32.Parse(matricola.Substring(25, 1)).ToString();

                // The self-employment flag allows only 0, 1 or 2, whereas the other single-digit
                // flags only have to parse.
                if ((Int32)FlagLavoroAutonomo.Key > 2 || (Int32)FlagLavoroAutonomo.Key < 0)
                {
                    FlagLavoroAutonomo.err = VALORE_NON_VALIDO;
                }
            }
            catch
            {
                FlagLavoroAutonomo.err = VALORE_FORMALMENTE_ERRATO;
            }

            //FLAG PENSIONI ESTERE
            try
            {
                FlagPensioniEstere.Key = Int32.Parse(matricola.Substring(26, 1));
                FlagPensioniEstere.Valore = Int32.Parse(matricola.Substring(26, 1)).ToString();
            }
            catch
            {
                FlagPensioniEstere.err = VALORE_FORMALMENTE_ERRATO;
            }
            
            // Picks the layout. A years digit above 3 means the extended 32-character form;
            // otherwise the control letter is the last character. If the years digit failed to
            // parse, this Parse throws and the constructor's catch marks the string invalid.
            if (Int32.Parse(AnniRichiesti.Key.ToString().Trim()) > 3)
            {                
                //FLAG RILEVANZA QUADRO AF
                try
                {
                    FlagRilevanzaAF.Key = Int32.Parse(matricola.Substring(27, 1));
                    FlagRilevanzaAF.Valore = Int32.Parse(matricola.Substring(27, 1)).ToString();
                }
                catch
                {
                    FlagRilevanzaAF.err = VALORE_FORMALMENTE_ERRATO;
                }

                //FLAG RILEVANZA QUADRO 1 E 2
                try
                {
                    FlagRilevanza12.Key = Int32.Parse(matricola.Substring(28, 1));
                    FlagRilevanza12.Valore = Int32.Parse(matricola.Substring(28, 1)).ToString();
                }
                catch
                {
                    FlagRilevanza12.err = VALORE_FORMALMENTE_ERRATO;
                }
                
                //TIPO RICHIESTA
                try
                {
                    // Key is numeric, but Valore keeps the two raw characters, because the range
                    // switch below compares text such as "05".
                    TipoRichiesta.Key = Int32.Parse(matricola.Substring(30, 2));
                    TipoRichiesta.Valore = matricola.Substring(30, 2).ToString();
                    
                    // An even request type gets the not-interested message, for example "02" (2 %
                    // 2 == 0).
                    int mod = Convert.ToInt16(TipoRichiesta.Valore.Trim()) % 2;                    
                    if(mod==0)
                        TipoRichiesta.err = VALORE_POSIZIONE_NON_INTERRESSATA;                    

                }
                catch
                {
                    TipoRichiesta.err = VALORE_FORMALMENTE_ERRATO;
                }
                
                //controllo che il valore del tipo di richiesta sia compreso nel range
                try
                {

                    // Runs after the parity test, so an even code inside the list keeps the
                    // not-interested message, while any code outside the list, even or odd, is
                    // overwritten with not valid. Any exception here also gives not valid.
                    switch (TipoRichiesta.Valore.ToString())
                    {
                        case "00":
                        case "01":
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                        case "06":
                        case "07":
                        case "08":
                        case "09":
                        case "10":
                        case "11":
                        case "12":
                        case "13":
                        case "14":
                        case "15":
                        case "16":
                        case "17":
                        case "18":
                        case "19":
                        case "20":
                        case "21":
                        // 22 to 31 are rejected and only 32 and 33 are accepted above 21.
                        case "32":
                        case "33":
                            break; //if in range then ok 
                        default:
                            TipoRichiesta.err = VALORE_NON_VALIDO;
                            break;
                    }
                }
                catch
                {
                    TipoRichiesta.err = VALORE_NON_VALIDO;
                }

                // In the extended layout the control letter sits between the flags and the request
                // type, not at the end.
                ControCodiceMatricola.Key = matricola.Substring(29, 1);
            }
            else
            {
                // For a 28-character string this is position 27, the same position that the
                // extended layout uses for the AF flag.
                ControCodiceMatricola.Key = matricola.Substring(matricola.Length - 1, 1);
            }

            ControCodiceMatricola.Valore = ControCodiceMatricola.Key.ToString();

            //prelevo tutta la Parte C
            Codici = matricola.Substring(16, 12);
            
            /*** CONTROLLO equivalenza codice controllo **/
            try
            {
                // Compares the computed letter with the one read from the string, and any
                // exception while computing, such as a non-digit field, records formally wrong.
                String strApp = CalcolaControCodiceRed(matricola);
                // A mismatch counts only when the marital-status key is not "0", so a string with
                // 0 at position 18 passes whatever its control letter.
                if (strApp != ControCodiceMatricola.Key.ToString() && CodiceStatoCivile.Key.ToString() != "0")
                {
                    ControCodiceMatricola.err = VALORE_NON_VALIDO;
                    fErrore = true;
                }
                else
                {
                    ControCodiceMatricola.Valore = ControCodiceMatricola.Key.ToString();
                }
            }
            catch
            {
                ControCodiceMatricola.err = VALORE_FORMALMENTE_ERRATO;
                fErrore = true;
            }		
        }

        /// <summary>
        /// Algoritmo RED per il calcolo del cod di controllo della matricola.
        /// </summary>
        /// <param name="matricola">matricola da esaminare compresa del cod di controlla</param>
        /// <returns>risultato del calcolo codice di controllo della matricola</returns>
        public String CalcolaControCodiceRed(String matricola) 
        {
            // Both tables are rebuilt on every call. htAlfa_Num turns the remainder 0-25 into a
            // letter, and htNum_Alfa turns an uppercase letter into 0-25.
            Hashtable htAlfa_Num = new Hashtable();
            Hashtable htNum_Alfa = new Hashtable();

            htAlfa_Num.Add(0, "A");
            htAlfa_Num.Add(1, "B");
            htAlfa_Num.Add(2, "C");
            htAlfa_Num.Add(3, "D");
            htAlfa_Num.Add(4, "E");
            htAlfa_Num.Add(5, "F");
            htAlfa_Num.Add(6, "G");
            htAlfa_Num.Add(7, "H");
            htAlfa_Num.Add(8, "I");
            htAlfa_Num.Add(9, "J");
            htAlfa_Num.Add(10, "K");
            htAlfa_Num.Add(11, "L");
            htAlfa_Num.Add(12, "M");
            htAlfa_Num.Add(13, "N");
            htAlfa_Num.Add(14, "O");
            htAlfa_Num.Add(15, "P");
            htAlfa_Num.Add(16, "Q");
            htAlfa_Num.Add(17, "R");
            htAlfa_Num.Add(18, "S");
            htAlfa_Num.Add(19, "T");
            htAlfa_Num.Add(20, "U");
            htAlfa_Num.Add(21, "V");
            htAlfa_Num.Add(22, "W");
            htAlfa_Num.Add(23, "X");
            htAlfa_Num.Add(24, "Y");
            htAlfa_Num.Add(25, "Z");

            htNum_Alfa.Add('A', 0);
            htNum_Alfa.Add('B', 1);
            htNum_Alfa.Add('C', 2);
            htNum_Alfa.Add('D', 3);
            htNum_Alfa.Add('E', 4);
            htNum_Alfa.Add('F', 5);
            htNum_Alfa.Add('G', 6);
            htNum_Alfa.Add('H', 7);
            htNum_Alfa.Add('I', 8);
            htNum_Alfa.Add('J', 9);
            htNum_Alfa.Add('K', 10);
            htNum_Alfa.Add('L', 11);
            htNum_Alfa.Add('M', 12);
            htNum_Alfa.Add('N', 13);
            htNum_Alfa.Add('O', 14);
            htNum_Alfa.Add('P', 15);
            htNum_Alfa.Add('Q', 16);
            htNum_Alfa.Add('R', 17);
            htNum_Alfa.Add('S', 18);
            htNum_Alfa.Add('T', 19);
            htNum_Alfa.Add('U', 20);
            htNum_Alfa.Add('V', 21);
            htNum_Alfa.Add('W', 22);
            htNum_Alfa.Add('X', 23);
            htNum_Alfa.Add('Y', 24);
            htNum_Alfa.Add('Z', 25);

            //conversione carattere in intero codice fiscale
            int n1 = Int32.Parse(htNum_Alfa[CodiceFiscale.Valore[CodiceFiscale.Valore.Length - 1]].ToString());
            // Each Key is parsed again from its text, so a field whose Key was never set, or is
            // not numeric, makes this method throw, and the caller turns that into formally wrong.
            // A last fiscal-code character outside A-Z has no entry in htNum_Alfa, so the lookup
            // on the line above returns null and throws.
            int n2 = Int32.Parse(Emissione.Key.ToString());
            int n3 = Int32.Parse(AnniRichiesti.Key.ToString());
            int n4 = Int32.Parse(CodiceStatoCivile.Key.ToString());
            int n5 = Int32.Parse(CodiceRilevanzaConiuge.Key.ToString());
            // The children and row-type digits are read one by one from the string rather than
            // from the parsed Entry values.
            int n6 = Int32.Parse(matricola.Substring(20,1));
            int n7 = Int32.Parse(matricola.Substring(21, 1));
            int n8 = Int32.Parse(matricola.Substring(22, 1));
            int n9 = Int32.Parse(matricola.Substring(23, 1));
            int n10 = Int32.Parse(FlagLavoroDipendente.Key.ToString());
            int n11 = Int32.Parse(FlagLavoroAutonomo.Key.ToString());
            int n12 = Int32.Parse(FlagPensioniEstere.Key.ToString());

            int n13 = 0;
            int n14 = 0;
            int n15 = 26;

            // The AF and 1/2 flags count only in the extended layout, and otherwise n13 and n14
            // stay 0.
            if((AnniRichiesti.Key != null && AnniRichiesti.Key.ToString().Trim()!= "") && Int32.Parse(AnniRichiesti.Key.ToString()) > 3)
            {

                n13 = Int32.Parse(FlagRilevanzaAF.Key.ToString());
                n14 = Int32.Parse(FlagRilevanza12.Key.ToString());
            }

            //moltiplicazione per il paritario fiscale
            n1 = n1 * 16;
            // The weights run from 16 for the fiscal-code letter up to 29 for the last flag, one
            // per position, and the sum is taken modulo n15 (26). Example: last fiscal letter A,
            // emission 1, years 4, status 1, spouse 0, children "00", row type "01", employee 1,
            // all other flags 0 gives 17+72+19+24+25 = 157, and 157 % 26 = 1, which maps to "B".
            n2 = n2 * 17;
            n3 = n3 * 18;
            n4 = n4 * 19;
            n5 = n5 * 20;
            n6 = n6 * 21;
            n7 = n7 * 22;
            n8 = n8 * 23;
            n9 = n9 * 24;
            n10 = n10 * 25;
            n11 = n11 * 26;
            n12 = n12 * 27;
            n13 = n13 * 28;
            n14 = n14 * 29;

            //somma decina e resto NUOVO ALGORITMO
            int somma = (n1 + n2 + n3 + n4 + n5 + n6 + n7 + n8 + n9 + n10 + n11 + n12 + n13 + n14) % n15;

            // somma is always in 0-25, so the lookup always finds a letter.
            String chiaveStr = htAlfa_Num[somma].ToString();

            //ritornare la stringa
            return chiaveStr;
        }
        
        /// <summary>
        /// Stops at the first field with a non-empty err. The three extended fields are checked
        /// only when the full string is exactly 32 characters long, which is a separate test from
        /// the years-digit test parsing uses.
        /// </summary>
        public void _ControllaErroreMatricola()
        {
            if (AnniRichiesti.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (CodiceFiscale.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (Emissione.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (CodiceStatoCivile.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (CodiceRilevanzaConiuge.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (NumeroFigli.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (TipoRigo.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (FlagLavoroDipendente.err != "")
            {
                fMatricolaValida = false;
                return;
            }
            if (FlagLavoroAutonomo.err != "")
            {
                fMatricolaValida = false;
                return;
            }           
            if (FlagPensioniEstere.err != "")
            {
                fMatricolaValida = false;
                return;
            }

            // A string parsed in extended form but not 32 long skips these three fields here and
            // in ChiaveErroreMatricola.
            if (MatricolaCompleta.Length == 32)
            {            
                if (FlagRilevanzaAF.err != "")
                {
                    fMatricolaValida = false;
                    return;
                }
                if (FlagRilevanza12.err != "")
                {
                    fMatricolaValida = false;
                    return;
                }
                if (TipoRichiesta.err != "")
                {
                    fMatricolaValida = false;
                    return;
                }
            }
            // This is the only check reached by a control-letter mismatch, which also sets fErrore
            // during parsing.
            if (ControCodiceMatricola.err != "")
            {
                fMatricolaValida = false;
                return;
            }


            // Reached only when every err checked above is empty.
            fMatricolaValida = true;
        }

        /// <summary>
        /// Unlike _ControllaErroreMatricola, this runs every test and lets later ones overwrite
        /// earlier ones, so the last failing field in this order decides the code. For example, a
        /// bad control letter returns M011 even if the fiscal code also failed, and an empty string
        /// means no error was recorded.
        /// </summary>
        public string ChiaveErroreMatricola()
        {
            string ritorno = "";
            if (AnniRichiesti.err != "")
            {
                ritorno = "M002";
            }
            if (CodiceFiscale.err != "")
            {
                ritorno = "M015";
            }
            if (Emissione.err != "")
            {
                ritorno = "M001";
            }
            if (CodiceStatoCivile.err != "")
            {
                ritorno = "M003";
            }
            if (CodiceRilevanzaConiuge.err != "")
            {
                ritorno = "M004";
            }
            if (NumeroFigli.err != "")
            {
                ritorno = "M005";
            }
            if (TipoRigo.err != "")
            {
                ritorno = "M006";
            }
            if (FlagLavoroDipendente.err != "")
            {
                ritorno = "M007";
            }
            if (FlagLavoroAutonomo.err != "")
            {
                ritorno = "M008";
            }           
            if (FlagPensioniEstere.err != "")
            {
                ritorno = "M009";
            }

            // Uses the same 32-character condition as the validity check, so the codes line up
            // with fMatricolaValida.
            if (MatricolaCompleta.Length == 32)
            {
                if (FlagRilevanzaAF.err != "")
                {
                    ritorno = "M013";
                }
                if (FlagRilevanza12.err != "")
                {
                    ritorno = "M014";
                }
                if (TipoRichiesta.err != "")
                {
                    ritorno = "M016";
                }
            }
            if (ControCodiceMatricola.err != "")
            {
                ritorno = "M011";
            }
            
            // Checks are not in code order, so the years error (M002) is replaced by any other
            // field's code.
            return ritorno;
        }
    }

    /// <summary>
    /// Names the campaign whose ANNORICHIESTA parameter _ScompattaMatricola looks up.
    /// </summary>
    public class ParametriMatricola
    {
        public string TIPOCAMPAGNA { get; set; }
        public string ANNOCAMPAGNA { get; set; }

        /// <summary>
        /// Not read by Matricola.
        /// </summary>
        public bool ESITO { get; set; }

        public ParametriMatricola()
        {
            // ESITO starts true, and the two campaign fields stay unset until assigned.
            ESITO = true;            
        }
    }
}
