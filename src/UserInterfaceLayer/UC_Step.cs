using DichiarazioniReddituali.BusinessLogicLayer;
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer
{
    /// <summary>
    /// UC_Step è una classe che rappresenta uno step del processo di inserimento di una dichiarazione, tramite il wizard. Ha solo la funzione di tenere il riferimento 
    /// della Dichiarazione e di Eseguire il metodo virtuale ValidaEsalva()
    /// </summary>
    public partial class UC_Step : UserControl
    {
        /// <summary>
        /// Proprietà che ha il reference della Dichiarazione
        /// </summary>
        public BusinessEntityLayer.Dichiarazione Dichiarazione { get; set; }
        /// <summary>
        /// Proprietà che ha il nome dello step del processo
        /// </summary>
        public virtual string NomeStep { get { return "";} }
        /// <summary>
        /// Metodo virtuale per eseguire le operazioni dello step
        /// </summary>
        public virtual bool validaEsalva()
        {
            // Default result is true, so a step that does not override this method never fails
            // validation; a step with its own checks must override it to return false.
            return true;
        }
    }
}
