using System;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    //*********************************************************************************
    //    Description: TextBox personnalisée pour l'QUATEVIA
    //*********************************************************************************
    
    public class QUATEVIATextbox:System.Windows.Forms.TextBox
    {
        //*********************************************************************************
        //    Description: Constructeur, désignation du Font, Location et Size
        //*********************************************************************************
        public QUATEVIATextbox()
        {
            // initialisation du Font
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            // initialisation de la position du contrôle
            this.Location = new System.Drawing.Point(72, 336);
            // initialisation de la taille du contrôle
            this.Size = new System.Drawing.Size(24, 22);
            //appel des methodes de gestion du TextBox
            this.Leave += new System.EventHandler(this.QUATEVIATextbox_Leave);
            this.Enter += new System.EventHandler(this.QUATEVIATextbox_Enter);
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur d'un textBox lorsqu'on y entre
        //*********************************************************************************
        private void QUATEVIATextbox_Enter(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Aqua;
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur d'un textBox lorsqu'on le quitte
        //*********************************************************************************
        private void QUATEVIATextbox_Leave(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Empty;
        }
        //*********************************************************************************
    }//Fin de la classe QUATEVIATextbox
}//Fin du namespace
