/*
 * Base Form that uses the shared background colour, a 1000 by 800 client area, a centred start
 * position and an enabled maximize box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>  
    /// Description résumée de wfrmQUATEVIA les Forms QUATEVIA
    /// </summary>
    public class QUATEVIAForm:Form
    {
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QUATEVIAForm));
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QUATEVIAForm";
        }
        public QUATEVIAForm()
        {
            // The colour is read once here, so later changes to CouleurFond do not recolour forms
            // that are already open.
            this.BackColor = QUATEVIACouleurs.CouleurFond;
            this.ClientSize = new System.Drawing.Size(1000, 800);
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MaximizeBox = true;                     
        }
    }
}
