/*
 * An empty user control that only sets up its Verdana font scaling, margin, name and its fixed
 * size of 1600 by 985; its Dispose frees the designer component container when one exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace DichiarazioniReddituali.UserInterfaceLayer.Solleciti.UC
{
    public class appoggio : UserControl
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Verdana", 10f);
            this.Margin = new Padding(4);
            this.Name = "appoggio";
            this.Size = new Size(1600, 985);
            this.ResumeLayout(false);
        }

        public appoggio()
        {
            this.InitializeComponent();
        }
    }
}
