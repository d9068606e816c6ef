/*
 * Defines a flat, beige button with the shared button text colour and an 88 by 23 size, whose
 * background turns aqua while it has focus and goes back to beige when focus leaves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    public class QUATEVIAButton : Button
    {
        public QUATEVIAButton()
        {
            this.Visible = true;
            this.Enabled = true;
            this.BackColor = Color.Beige;
            this.Font = new Font("Arial" ,9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ForeColor = QUATEVIACouleurs.CouleurBoutons;
            this.Size = new System.Drawing.Size(88,23);
            this.FlatStyle = FlatStyle.Flat;
            // Enter and Leave are wired in the constructor, so every instance gets the focus
            // colour; Leave restores the beige set above, so any other BackColor given to the
            // button is replaced after its first focus change.
            this.Leave += new EventHandler(QUATEVIAButton_Leave);
            this.Enter += new EventHandler(QUATEVIAButton_Enter);
        }
        
        private void QUATEVIAButton_Enter(object sender, EventArgs e)
        {
            this.BackColor = Color.Aqua;
        }

        private void QUATEVIAButton_Leave(object sender , EventArgs e)
        {
            this.BackColor = Color.Beige;
        }

    }
}
