/*
 * Builds a small in-memory patients table, shows it in an FrmFS form under a row of QUATEVIA input
 * controls and a grid, and exports the whole data set each time Valider is clicked. The grid and
 * the Valider handler share the same DataSet, so the grid shows the table the export writes.
 * Application.Run blocks on the message loop until the form is closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QUATEVIA.API.PP.UTILS.DESIGN;
using RalvoVel;

namespace Demo
{
    /// <summary>
    /// Exemple : un FrmFS avec les contrôles QUATEVIA ; Valider exporte le tableau.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            DataSet ds = new DataSet("Exemple");
            DataTable patients = ds.Tables.Add("Patients");
            patients.Columns.Add("Nom");
            patients.Columns.Add("Age", typeof(int));
            patients.Rows.Add("Dupont", 42);
            // DBNull gives a row with no age, so the grid and the export both meet an empty cell.
            patients.Rows.Add("Martin", DBNull.Value);
            patients.Rows.Add("Durand", 37);

            FrmFS form = new FrmFS();
            form.Text = "Exemple RalvoVel";
            form.quateviaLabelTitre.Text = "Exemple RalvoVel";
            // A width of 420 fits the grid, which ends at 10 + 400 = 410, and the combo box, which
            // ends at 320 + 90 = 410.
            form.ClientSize = new Size(420, 273);

            QUATEVIATextbox texte = new QUATEVIATextbox();
            texte.SetBounds(10, 30, 120, 22);
            QUATEVIATextboxNombre nombre = new QUATEVIATextboxNombre();
            nombre.SetBounds(140, 30, 80, 22);
            QUATEVIATextboxMontant montant = new QUATEVIATextboxMontant();
            montant.SetBounds(230, 30, 80, 20);
            QUATEVIAComboBox liste = new QUATEVIAComboBox();
            liste.SetBounds(320, 30, 90, 22);
            liste.Items.AddRange(new object[] { "Consultation", "Hospitalisation", "Urgence" });
            QUATEVIADataGrid grille = new QUATEVIADataGrid();
            grille.SetBounds(10, 60, 400, 160);
            grille.DataSource = patients;
            form.Controls.AddRange(new Control[] { texte, nombre, montant, liste, grille });

            // The delegate captures ds rather than patients, so the export receives every table in
            // the set.
            form.quateviaButtonValider.Click += delegate { new Export().ExportDataSet(ds); };
            Application.Run(form);
        }
    }
}
