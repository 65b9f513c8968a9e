/*
 * A wizard step showing confirmation; the second constructor keeps the given declaration in the
 * Dichiarazione member, and validation never fails.
 */
using DichiarazioniReddituali.BusinessEntityLayer;
using DichiarazioniReddituali.BusinessLogicLayer;
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer
{
    public partial class UC5_Conferma : UC_Step
    {
        public override string NomeStep
        {
            get { return "Conferma"; }
        }

        public UC5_Conferma()
        {
            InitializeComponent();
        }

        public UC5_Conferma(Dichiarazione dichiarazione)
        {
            InitializeComponent();
            this.Dichiarazione = dichiarazione;
        }

        /// <summary>
        /// Always returns true without checking or saving anything, so this step never blocks
        /// moving on.
        /// </summary>
        public override bool validaEsalva()
        {
            return true;
        }
    }
}
