using System;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    //*********************************************************************************
    //    Description: ComboBox personnalisée pour l'QUATEVIA
    //*********************************************************************************
    
    public class QUATEVIAComboBox:System.Windows.Forms.ComboBox
    {
        //*********************************************************************************
        //    Description: Constructeur, désignation du Font, Location et Size
        //*********************************************************************************
        public QUATEVIAComboBox()
        {
            // initialisation du Font
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            // initialisation de la position du contrôle
            this.Location = new System.Drawing.Point(72, 336);
            // initialisation de la taille du contrôle
            this.Size = new System.Drawing.Size(24, 22);
            //appel des methodes de gestion de la ComboBox
            this.Leave += new System.EventHandler(this.QUATEVIAComboBox_Leave);
            this.Enter += new System.EventHandler(this.QUATEVIAComboBox_Enter);
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur de la ComboBox lorsqu'on y entre
        //*********************************************************************************
        private void QUATEVIAComboBox_Enter(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Aqua;
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur de la ComboBox lorsqu'on la quitte
        //*********************************************************************************
        private void QUATEVIAComboBox_Leave(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Empty;
        }
        //*********************************************************************************
    }//Fin de la classe QUATEVIAComboBox
}//Fin du namespace
