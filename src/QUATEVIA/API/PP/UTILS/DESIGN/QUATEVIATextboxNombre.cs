using System;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    //*********************************************************************************
    //    Description: TextBox personnalisée pour l'QUATEVIA
    //*********************************************************************************
    
    public class QUATEVIATextboxNombre:System.Windows.Forms.TextBox
    {
        public QUATEVIATextboxNombre()
        {
            // initialisation du Font
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            // initialisation de la position du contrôle
            this.Location = new System.Drawing.Point(72, 336);
            // initialisation de la taille du contrôle
            this.Size = new System.Drawing.Size(24, 22);
            //appel des methodes de gestion du TextBox
            this.Leave += new System.EventHandler(this.QUATEVIATextboxNombre_Leave);
            this.Enter += new System.EventHandler(this.QUATEVIATextboxNombre_Enter);
            this.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.QUATEVIATextboxNombre_KeyPress);
        }
        /// *********************************************************************************
        /// Méthode QUATEVIATextboxNombre_KeyPress
        /// *********************************************************************************
        virtual public void QUATEVIATextboxNombre_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (Char)(System.Windows.Forms.Keys.Back))
            {
                e.Handled = true;
            }

            // valide la touche entréee
            if (e.KeyChar == (Char)(System.Windows.Forms.Keys.Enter))
            { System.Windows.Forms.SendKeys.Send("{TAB}"); }
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur d'un textBox lorsqu'on y entre
        //*********************************************************************************
        private void QUATEVIATextboxNombre_Enter(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Aqua;
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur d'un textBox lorsqu'on le quitte
        //*********************************************************************************
        private void QUATEVIATextboxNombre_Leave(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Empty;
        }
        //*********************************************************************************
    }//Fin de la classe QUATEVIATextboxNombre
}//Fin du namespace
