/*
 * Empties a panel and fills it with one control, so the panel shows only that control.
 */
using System.Windows.Forms;

namespace DichiarazioniReddituali.UserInterfaceLayer
{
    public static class PanelExtensions
    {
        public static void DockControl(this Panel thisControl, Control controlToDock)
        {
            thisControl.Controls.Clear();
            thisControl.Controls.Add(controlToDock);
            controlToDock.Dock = DockStyle.Fill;
        }
    }
}
