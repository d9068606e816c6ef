/*
 * Amount entry box that allows three decimals. Its KeyPress lets through only typed digits,
 * Backspace and one comma, turns a typed period into a sent comma keystroke, and turns Enter into
 * a Tab. When focus leaves, Validating rejects an empty text or more than _ApresVirgule digits
 * after the comma, shows a warning and cancels the move so the user stays in the field. KeyDown
 * repeats that check whenever Ctrl is down, but only warns. Entering paints the background Aqua
 * and leaving restores the default.
 */
using System;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    //*********************************************************************************
    //    Description: TextBox personnalisée pour l'QUATEVIA
    //*********************************************************************************
    
    public class QUATEVIATextboxMontant3:System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Allowed digits after the comma. It sets both the limit checked and the hint, so 3 gives
        /// the format 0,000.
        /// </summary>
        private int _ApresVirgule=3;
        //*********************************************************************************
        //    Description: Constructeur, désignation du Font, Location et Size
        //*********************************************************************************
        public QUATEVIATextboxMontant3()
        {
            // initialisation du Font
            this.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            // initialisation de la position du contrôle
            this.Location = new System.Drawing.Point(72, 336);
            // initialisation de la taille du contrôle
            this.Size = new System.Drawing.Size(24, 20);

            //appel des methodes de gestion du TextBox
            this.Leave += new System.EventHandler(this.QUATEVIATextboxMontant_Leave);
            // Validating fires when focus moves to a control that causes validation, including
            // after the Tab sent for Enter. Setting Cancel there keeps focus in this box.
            this.Validating += new System.ComponentModel.CancelEventHandler(this.QUATEVIATextboxMontant_Validating);
            this.Enter += new System.EventHandler(this.QUATEVIATextboxMontant_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.QUATEVIATextboxMontant_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QUATEVIATextboxMontant_KeyDown);            
        }
        //*********************************************************************************
        //    Description: Permet de valider l'entrée uniquement numérique
        //*********************************************************************************
        public void QUATEVIATextboxMontant_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {           
            // The period is then dropped by the digit test below. The sent comma is handled as a
            // separate KeyPress and still meets the comma rule, so a period typed into an empty
            // field inserts nothing.
            if(e.KeyChar=='.')
            {
                System.Windows.Forms.SendKeys.Send(",");                    
            }

            // The check uses the whole Text and ignores caret and selection: "4" accepts a comma,
            // but "4,1" or an empty box does not.
            if (e.KeyChar == ',')
            {
                //Permet de ne pas saisir plusieurs , et une , en première position
                if (this.Text.IndexOf(",") >= 0 || this.Text == "")
                    e.Handled = true;
            }

            // Any other character, Enter included, is marked handled. Handled is only ever set to
            // true, so an earlier refusal of a comma holds.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (Char)(System.Windows.Forms.Keys.Back) && e.KeyChar != ',')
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
        private void QUATEVIATextboxMontant_Enter(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Aqua;
        }
        //*********************************************************************************
        //    Description: Permet de changer la couleur d'un textBox lorsqu'on le quitte
        //*********************************************************************************
        private void QUATEVIATextboxMontant_Leave(object sender, System.EventArgs e)
        {
            // Color.Empty lets the control take its default background again.
            this.BackColor = System.Drawing.Color.Empty;
        }
        //*********************************************************************************
        //    Description: Permet de valider le format du montant, c'est à dire, xxxx,xxx
        //    si le format n'est pas correct, il fait sortie la fenetre 
        //*********************************************************************************
        private void QUATEVIATextboxMontant_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Builds one zero per allowed decimal, "000" here, only for the message text.
                string strFormat = "";
                for (int i = 0; i < _ApresVirgule; i++)
                {
                    strFormat = strFormat + "0";
                }

                // A blank box always fails, so the user cannot leave it empty.
                if (this.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Format du Montant est invalide, Veuillez saisir un montant au format 0," + strFormat, "Montant invalide", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.Select();
                    // Cancelling the event keeps focus here until the text passes.
                    e.Cancel = true;
                }
                else
                {
                    // IndexOf returns -1 when there is no comma, and a whole number such as "250"
                    // is accepted with no decimal check.
                    int iVirgule = this.Text.IndexOf(",");
                    // Text.Length - 1 - iVirgule counts the characters after the comma. For
                    // "12,3456", iVirgule is 2 and Length is 7, so 7 - 1 - 2 = 4, which is more
                    // than 3 and fails; "12,345" gives 3 and passes.
                    if (iVirgule != -1 && this.Text.Substring(iVirgule + 1, this.Text.Length - 1 - iVirgule).Length > _ApresVirgule)
                    {
                        System.Windows.Forms.MessageBox.Show("Format du Montant est invalide, Veuillez saisir un montant au format 0," + strFormat, "Montant invalide", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        this.Select();
                        e.Cancel = true;
                    }

                }
            }
            catch
            {
                throw;
            }
        }

        //*********************************************************************************
        //    Description: Permet de valider le format lorsque l'on appuie sur la touche Ctrl
        //*********************************************************************************

        private void QUATEVIATextboxMontant_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // si la touche Ctrl est enfoncée
                if (e.Control == true)
                {
                    string strFormat = "";
                    for (int i = 0; i < _ApresVirgule; i++)
                    {
                        strFormat = strFormat + "0";
                    }
                    // Any key pressed while Ctrl is held runs this check, so Ctrl in an empty box
                    // warns at once.
                    if (this.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Format du Montant est invalide, Veuillez saisir un montant au format 0," + strFormat, "Montant invalide", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        // No Cancel or Handled is set here, so after the warning the key goes on
                        // to the control as usual.
                        this.Select();
                    }
                    else
                    {

                        int iVirgule = this.Text.IndexOf(",");
                        // Same count as in Validating: with 3 allowed, "0,1234" warns and "0,123"
                        // does not.
                        if (iVirgule != -1 && this.Text.Substring(iVirgule + 1, this.Text.Length - 1 - iVirgule).Length > _ApresVirgule)
                        {
                            System.Windows.Forms.MessageBox.Show("Format du Montant est invalide, Veuillez saisir un montant au format 0," + strFormat, "Montant invalide", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            this.Select();
                        }
                    }
                }

            }
            catch
            {
                throw;
            }
        } 

        //*********************************************************************************

    }//Fin de la classe QUATEVIATextboxMontant3
}//Fin du namespace
