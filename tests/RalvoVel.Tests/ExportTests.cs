/*
 * Checks each Export writer by sending its output to a temporary file, reading the file back and
 * searching for the expected text. Donnees supplies two tables, one with a DBNull cell, so the
 * checks cover both multiple tables and empty values. Grid exports are checked for dropped columns
 * and exact separators. Message boxes opened by the export are closed and counted through Boites.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QUATEVIA.API.PP.UTILS.DESIGN;
using Xunit;

namespace RalvoVel.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Deux tables, dont une cellule DBNull.
        /// </summary>
        private static DataSet Donnees()
        {
            DataSet ds = new DataSet("Export");
            DataTable patients = ds.Tables.Add("Patients");
            patients.Columns.Add("Nom");
            patients.Columns.Add("Age", typeof(int));
            patients.Rows.Add("Dupont", 42);
            patients.Rows.Add("Martin", DBNull.Value);
            DataTable sejours = ds.Tables.Add("Sejours");
            sejours.Columns.Add("Code");
            sejours.Rows.Add("S1");
            return ds;
        }

        private static string Ecrire(string extension, Action<string> ecriture)
        {
            // A GUID file name keeps each test's file separate in the shared temp folder.
            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            try
            {
                ecriture(fichier);
                // The file is read back with code page 1254, the encoding the checks expect Export
                // to write, and it is deleted in finally even when the writer throws.
                return File.ReadAllText(fichier, Encoding.GetEncoding(1254));
            }
            finally { File.Delete(fichier); }
        }

        [Fact]
        public void ExportHtml_ecrit_chaque_table_son_entete_et_ses_valeurs()
        {
            string html = Ecrire(".htm", f => new Export().ExportHtml(f, Donnees()));
            Assert.Contains("<td>Nom</td><td>Age</td>", html);
            Assert.Contains("<td>Dupont</td><td>42</td>", html);
            // The DBNull age for Martin must come out as an empty cell, not as text.
            Assert.Contains("<td>Martin</td><td></td>", html);
            Assert.Contains("<td>Code</td>", html);
            Assert.Contains("<td>S1</td>", html);
        }

        [Fact]
        public void ExportXml_ecrit_chaque_table_et_ses_valeurs()
        {
            // Each table and each column is expected as its own element, named after the table or
            // column.
            string xml = Ecrire(".xml", f => new Export().ExportXml(f, Donnees()));
            Assert.Contains("<Patients>", xml);
            Assert.Contains("<Nom>Dupont</Nom>", xml);
            Assert.Contains("<Age>42</Age>", xml);
            Assert.Contains("<Nom>Martin</Nom>", xml);
            Assert.Contains("<Sejours>", xml);
            Assert.Contains("<Code>S1</Code>", xml);
        }

        [Fact]
        public void ToCsV_et_ToCsV2_laissent_les_colonnes_Supprimer_et_Diag()
        {
            MyDataGridView grille = new MyDataGridView();
            // Without this, the grid's blank new-row line would be exported as an extra row.
            grille.AllowUserToAddRows = false;
            grille.Columns.Add("Supprimer", "Supprimer");
            grille.Columns.Add("Nom", "Nom");
            grille.Columns.Add("Diag", "Diag");
            grille.Columns.Add("Age", "Age");
            grille.Rows.Add("X", "Dupont", "D1", "42");
            grille.Rows.Add("X", "Martin", "D2", null);

            // Both writers drop the Supprimer and Diag columns, put a separator after every value
            // including the last one, and end each line with CRLF. ToCsV separates with tabs and
            // ToCsV2 with semicolons, so Dupont gives "Dupont\t42\t" and "Dupont;42;", and the
            // null age gives an empty field.
            Assert.Equal("Nom\tAge\t\r\nDupont\t42\t\r\nMartin\t\t\r\n", Ecrire(".xls", f => new Export().ToCsV(grille, f)));
            Assert.Equal("Nom;Age;\r\nDupont;42;\r\nMartin;;\r\n", Ecrire(".csv", f => new Export().ToCsV2(grille, f)));
        }

        [Fact]
        public void VoirFichierCSV_ecrit_Tableau_csv_avec_les_entetes_du_second_style()
        {
            QUATEVIADataGrid grille = new QUATEVIADataGrid();
            // The style maps to the Patients table and lists Supprimer, Nom and Age as its
            // columns.
            DataGridTableStyle style = new DataGridTableStyle();
            style.MappingName = "Patients";
            foreach (string entete in new string[] { "Supprimer", "Nom", "Age" })
            {
                DataGridTextBoxColumn colonne = new DataGridTextBoxColumn();
                colonne.MappingName = entete;
                colonne.HeaderText = entete;
                style.GridColumnStyles.Add(colonne);
            }
            grille.TableStyles.Add(style);
            // VoirFichierCSV writes to this fixed temp path, so the test reads its output from
            // there.
            string fichier = Path.Combine(Path.GetTempPath(), "Tableau.csv");

            DataSet ds = Donnees();
            // A computed Supprimer column with the value 'X' is placed first so the table matches
            // the style, and the expected output must leave it out.
            ds.Tables[0].Columns.Add("Supprimer", typeof(string), "'X'").SetOrdinal(0);

            // sous Mono, l'ouverture du fichier échoue et sa boîte d'erreur s'affiche
            Assert.Single(Boites.TitresFermes(() => new Export().VoirFichierCSV(ds, grille)));
            // Unlike ToCsV2, these lines end without a trailing separator, and Martin's DBNull age
            // becomes an empty field.
            Assert.Equal(new[] { "Nom;Age", "Dupont;42", "Martin;" }, File.ReadAllLines(fichier));
            File.Delete(fichier);
        }

        [Fact]
        public void InformationMessage_a_pour_titre_la_version_du_fichier()
        {
            // The expected title joins the major and minor file version of Export's assembly, so
            // version 1.2 gives "Vers. 1 2".
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(typeof(Export).Assembly.Location);
            Assert.Equal(new[] { "Vers. " + version.FileMajorPart + " " + version.FileMinorPart },
                Boites.TitresFermes(() => new Export().InformationMessage("Bonjour")));
        }
    }
}
