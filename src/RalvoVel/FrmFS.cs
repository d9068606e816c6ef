/*
 * Defines a small fixed-size dialog with a title label docked at the top and Valider and Annuler
 * buttons, and sets up a tooltip with short delays; Annuler disposes the form without validating
 * its fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using QUATEVIA.API.PP.UTILS.DESIGN;

namespace RalvoVel
{
    public class FrmFS : QUATEVIAForm
    {
        private System.ComponentModel.Container components = null;
        public QUATEVIAButton quateviaButtonValider;
        public QUATEVIAButton quateviaButtonAnnuler;
        public QUATEVIALabel quateviaLabelTitre;

        public FrmFS()
        {
            InitializeComponent();
            infobulle();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
				if(components != null){components.Dispose();}
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
        {
		    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmFS));
			this.quateviaButtonValider = new QUATEVIA.API.PP.UTILS.DESIGN.QUATEVIAButton();
            this.quateviaButtonAnnuler = new QUATEVIA.API.PP.UTILS.DESIGN.QUATEVIAButton();
            this.quateviaLabelTitre = new QUATEVIA.API.PP.UTILS.DESIGN.QUATEVIALabel();
            this.SuspendLayout();
            //
            // quateviaButtonValider
            //
            this.quateviaButtonValider.BackColor = System.Drawing.Color.Beige;
            this.quateviaButtonValider.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quateviaButtonValider.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.quateviaButtonValider.ForeColor = System.Drawing.Color.Navy;
            this.quateviaButtonValider.Location = new System.Drawing.Point(48, 232);
            this.quateviaButtonValider.Name = "quateviaButtonValider";
            this.quateviaButtonValider.Size = new System.Drawing.Size(88, 20);
            this.quateviaButtonValider.TabIndex = 71;
            this.quateviaButtonValider.Text = "Valider";
            //
            // quateviaButtonAnnuler
            //
            this.quateviaButtonAnnuler.BackColor = System.Drawing.Color.Beige;
            // Annuler ferme la fenêtre même si un champ refuse sa saisie
            this.quateviaButtonAnnuler.CausesValidation = false;
            this.quateviaButtonAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quateviaButtonAnnuler.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.quateviaButtonAnnuler.ForeColor = System.Drawing.Color.Navy;
            this.quateviaButtonAnnuler.Location = new System.Drawing.Point(152, 232);
            this.quateviaButtonAnnuler.Name = "quateviaButtonAnnuler";
            this.quateviaButtonAnnuler.Size = new System.Drawing.Size(88, 20);
            this.quateviaButtonAnnuler.TabIndex = 70;
            this.quateviaButtonAnnuler.Text = "Annuler";
            this.quateviaButtonAnnuler.Click += new System.EventHandler(this.quateviaButtonAnnuler_Click);
            //
            // quateviaLabelTitre
            //
            this.quateviaLabelTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.quateviaLabelTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.quateviaLabelTitre.ForeColor = System.Drawing.Color.Navy;
            this.quateviaLabelTitre.Location = new System.Drawing.Point(0, 0);
            this.quateviaLabelTitre.Name = "quateviaLabelTitre";
            this.quateviaLabelTitre.Size = new System.Drawing.Size(292, 24);
            this.quateviaLabelTitre.TabIndex = 72;
            this.quateviaLabelTitre.Text = "Titre";
            this.quateviaLabelTitre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // FrmFS
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.quateviaLabelTitre);
            this.Controls.Add(this.quateviaButtonValider);
            this.Controls.Add(this.quateviaButtonAnnuler);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFS";
            this.Text = "FrmFS";
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Static, so every FrmFS shares one ToolTip and each new form replaces it.
        /// </summary>
        public static ToolTip toolTip1;
        private void infobulle()
        {
        //info bulle
            toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 200;
            toolTip1.ReshowDelay = 100;
            toolTip1.ShowAlways = true;
        }

        private void quateviaButtonAnnuler_Click(object sender, EventArgs e)
        {
            // Disposing the form closes its window and releases its controls, with the override
            // above releasing components.
            base.Dispose();
        }
    }
}
