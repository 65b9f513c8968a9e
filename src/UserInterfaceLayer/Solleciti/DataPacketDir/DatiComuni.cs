/*
 * Holds state shared by the data packets: spouse presence, the number of children, a children
 * index and several flags. Household size is derived from the first two.
 */
namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.DataPacketDir
{
    // Contiene le info comuni dei DataPacket
    public class DatiComuni
    {
        public bool ConiugePresente { get; set; }
        /// <summary>
        /// Always computed, with a spouse counting as one extra member, so a spouse and 2 children
        /// give 3. Any value passed to the setter is discarded.
        /// </summary>
        public int DimensioneNucleo
        {
            get
            {
                if (ConiugePresente)
                    return NumeroFigli + 1;
                else return NumeroFigli;
            }
            set
            {
            }
        }
        public int indiceNumeroFigli { get; set; }
        public int NumeroFigli { get; set; }
        public bool _fRettifica { get; set; }
        public bool _fInsModDichiarazine { get; set; }
        public bool _fTipoDicVariato { get; set; }
        public bool flagModifica { get; set; }

        public DatiComuni()
        {
            this.ConiugePresente = false;
            this.NumeroFigli = 0;
            this.indiceNumeroFigli = 0;
            this._fRettifica = false;
            this._fInsModDichiarazine = false;
            this._fTipoDicVariato = false;
        }
    }
}
