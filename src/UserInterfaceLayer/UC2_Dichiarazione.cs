using DichiarazioniReddituali.HelperLayer;
using System.Windows.Forms;
using DichiarazioniReddituali.BusinessLogicLayer;
using DichiarazioniReddituali.BusinessEntityLayer;

namespace DichiarazioniReddituali.UserInterfaceLayer
{
    /// <summary>
    /// UC2_Dichiarazione è una classe che implementa il secondo step del processo di inserimento di una dichiarazione, tramite il wizard. Specializza
    /// lo Step fornendo una sua implementazione grafica
    /// </summary>
    public partial class UC2_Dichiarazione : UC_Step
    {
        /// <summary>
        /// Proprietà che ha il nome dello step del processo
        /// </summary>
        public override string NomeStep { get { return "Tipo di Dichiarazione"; } }

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public UC2_Dichiarazione()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Costruttore di Inizializzazione
        /// </summary>
        /// <param name="dichiarazione">Reference della Dichiarazione</param>
        public UC2_Dichiarazione(Dichiarazione dichiarazione)
        {
            InitializeComponent();
            // Only this constructor sets Dichiarazione; with the parameterless constructor it
            // stays null until someone assigns the property.
            this.Dichiarazione = dichiarazione;
        }
        /// <summary>
        /// RIedefinizione del metodo virtuale. Ok per questo step.
        /// </summary>
        public override bool validaEsalva()
        {
            // Always true, whatever the user enters: none of this step's controls is read or
            // checked here.
            return (true);            
        }
    }
}
