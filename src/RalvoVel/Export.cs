/*
 * Exports DataSet and grid contents to Excel workbooks, XML, HTML or delimited text, and can open
 * the result or mail it as an attachment. ExportDataSet picks a writer from the chosen file's
 * extension; SendEMail and the first two VoirFichierExcel overloads call the DataSet2Excel
 * overloads, which drive a hidden Excel instance through COM interop, while the grid-view paths
 * write text through ToCsV or ToCsV2. The Excel and text writers drop columns headed Ajouter,
 * Modifier, Supprimer, DIAG and GHM, and the view methods reuse fixed names in the temp folder,
 * deleting any earlier copy first. Errors in the dialog, view and mail paths end in a message box
 * rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QUATEVIA.API.PP.UTILS.DESIGN;
using Excel = Microsoft.Office.Interop.Excel;

namespace RalvoVel
{
    /// <summary>
    /// Holds no fields; each method works only on its arguments and on the dialogs, files and Excel
    /// instances it creates itself, so one instance can serve any number of exports.
    /// </summary>
    public class Export
    {
        #region Constructeurs
        public Export()
        {
        }
        #endregion

        #region Getion du menu Exporter
        /// <summary>
        /// Writes the first table of ds to a new workbook at NomFichier through a hidden Excel
        /// instance. An error closes that instance and is passed on to the caller.
        /// </summary>
        public void DataSet2Excel(String NomFichier , System.Data.DataSet ds)
        {
            Excel._Workbook oWB;
            // oXL starts null so the catch can tell whether Excel had been started before the
            // failure.
            Excel.Application oXL = null;
            // Positions of the kept DataTable columns, filled while headers are written and read
            // back by the row loop.
            List<int> colonnes = new List<int>();
            try
            {
                // Starts a new Excel process through its COM class identifier; it stays hidden for
                // the whole export.
                oXL = (Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                oXL.Visible = false;
                oWB = oXL.Workbooks.Add("");
                Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;
                // i is the sheet row for the next data row; row 1 holds the headers, so data
                // starts at row 2.
                int i = 2;
                int j = 0;
                // With no rows, neither headers nor data are written, and an empty workbook is
                // still saved.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int x = 0; x < ds.Tables[0].Columns.Count; x++)
                    {
                        // Headers keep the column's original position: for columns Nom, Ajouter,
                        // Age, Nom goes to A1 and Age to C1, leaving column B empty.
                        switch(ds.Tables[0].Columns[x].ColumnName) 
                        {
                            case "Ajouter"  : break;
                            case "Modifier" : break;
                            case "Supprimer": break;
                            case "DIAG"     : break;
                            case "GHM"      : break;
                            // j counts the kept headers and colonnes keeps their positions, so the
                            // data loop writes each kept cell under its header.
                            default         : oSheet.Cells[1, x + 1] = ds.Tables[0].Columns[x].ColumnName; j += 1; colonnes.Add(x); break;
                        }
                    }
                    for (int r = 0; r < ds.Tables[0].Rows.Count; r++)
                    {
                        // Each kept cell goes to sheet column colonnes[s]+1, the same column as
                        // its header, and its value is passed through ToString.
                        for (int s = 0; s < j; s++)
                        {
                            oSheet.Cells[i, colonnes[s] + 1] = ds.Tables[0].Rows[r][colonnes[s]].ToString();
                        }
                        i++;
                    }
                }
                //Permet d'améliorer l'affichage
                Excel.Range oRange = oSheet.get_Range("A1", "IV1");
                // The range A1:IV1 spans columns A to IV, so AutoFit sizes all 256 of those
                // columns to their content.
                oRange.EntireColumn.AutoFit();
                oXL.Visible = false;
                oXL.UserControl = false;
                // Saves in the normal workbook format, which suits the .xls names the callers
                // pass, with shared access mode.
                oWB._SaveAs(NomFichier, Excel.XlFileFormat.xlWorkbookNormal, null, null, false, false, Excel.XlSaveAsAccessMode.xlShared, false, false, null, null);
                // Excel is quit before its COM references are released so that the hidden process
                // can end.
                oXL.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL);
                oXL = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oWB);
                oWB = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oRange);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oSheet);
                oSheet = null;
                // The forced collection finalizes any runtime wrappers still holding Excel
                // objects.
                System.GC.Collect();
            }
            catch 
            {
                // L'instance Excel cachée est fermée, puis l'erreur remonte à l'appelant
                if (oXL != null) { oXL.Quit(); }
                // A bare throw passes the original exception and stack trace on to the caller.
                throw;
            }
        }
        /// <summary>
        /// Works like the overload above, but headers come from the grid's second table style
        /// (TableStyles[1]) and are packed left: for styles Nom, Ajouter, Age, Nom goes to A1 and
        /// Age to B1. A style's position in that table style is used as the column index into
        /// ds.Tables[0], so the grid's column order decides which data lands under each header.
        /// </summary>
        public void DataSet2Excel(String NomFichier, System.Data.DataSet ds, System.Windows.Forms.DataGrid dg)
        {
            Excel._Workbook oWB;
            Excel.Application oXL = null;
            List<int> colonnes = new List<int>();
            try
            {
                oXL = (Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                oXL.Visible = false;
                oWB = oXL.Workbooks.Add("");
                Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;
                int i = 2;
                int j = 0;
                // With no column styles nothing but an empty workbook is saved; TableStyles must
                // hold at least two styles or this line throws, and the catch closes Excel.
                if (dg.TableStyles[1].GridColumnStyles.Count > 0)
                {
                    for (int x = 0; x < dg.TableStyles[1].GridColumnStyles.Count; x++)
                    {
                        switch (dg.TableStyles[1].GridColumnStyles[x].HeaderText)
                        {
                            case "Ajouter": break;
                            case "Modifier": break;
                            case "Supprimer": break;
                            case "DIAG": break;
                            case "GHM": break;
                            default: j += 1; oSheet.Cells[1, j] = dg.TableStyles[1].GridColumnStyles[x].HeaderText; colonnes.Add(x); break;
                        }
                    }
                    for (int r = 0; r < ds.Tables[0].Rows.Count; r++)
                    {
                        for (int s = 0; s < j; s++)
                        {
                            // Unlike the first overload, data goes to column s+1, so each cell
                            // sits under its packed header.
                            oSheet.Cells[i, s + 1] = ds.Tables[0].Rows[r][colonnes[s]].ToString();
                        }
                        i++;
                    }
                }
                //Permet d'améliorer l'affichage
                Excel.Range oRange = oSheet.get_Range("A1", "IV1");
                oRange.EntireColumn.AutoFit();
                oXL.Visible = false;
                oXL.UserControl = false;
                oWB._SaveAs(NomFichier, Excel.XlFileFormat.xlWorkbookNormal, null, null, false, false, Excel.XlSaveAsAccessMode.xlShared, false, false, null, null);
                oXL.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL);
                oXL = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oWB);
                oWB = null;
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oRange);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oSheet);
                oSheet = null;
                System.GC.Collect();
            }
            catch 
            {
                // L'instance Excel cachée est fermée, puis l'erreur remonte à l'appelant
                if (oXL != null) { oXL.Quit(); }
                throw;
            }
        }
        /// <summary>
        /// Asks for a file name and dispatches on its last three characters: xls goes to
        /// DataSet2Excel, xml to ExportXml, anything else to ExportHtml, so for example a name
        /// ending in .csv or .htm is written as HTML.
        /// </summary>
        public void ExportDataSet(System.Data.DataSet ds)
        {
            //Emplacement+Nom fichier
            SaveFileDialog _saveFileDialog;
            _saveFileDialog = new SaveFileDialog();
            _saveFileDialog.Filter = "Fichier Excel (*.xls)|*.xls|Fichier Xml (*.xml)|*.xml|Fichier Html (*.htm)|*.htm|Tous les fichiers (*.*)|*.*";
            _saveFileDialog.RestoreDirectory = true;
            // On Cancel nothing is written, but the dialog is still disposed below.
            if (_saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension is lower-cased before the comparison, so a name ending in .XLS
                    // also goes to Excel.
                    if (_saveFileDialog.FileName.Substring((_saveFileDialog.FileName.Length - 3), 3).ToLower() == "xls")
                    {
                        this.DataSet2Excel(_saveFileDialog.FileName, ds);
                    }
                    else
                        if (_saveFileDialog.FileName.Substring((_saveFileDialog.FileName.Length - 3), 3).ToLower() == "xml")
                        {
                            ExportXml(_saveFileDialog.FileName, ds);
                        }
                        else
                        {
                            ExportHtml(_saveFileDialog.FileName, ds);
                        }
                }
                catch (Exception ex1)
                {
                    // Excel, XML and HTML errors all reach this handler.
                    MessageBox.Show(ex1.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // The dialog is disposed whether or not a file was chosen.
            _saveFileDialog.Dispose();
            _saveFileDialog = null;
            System.GC.Collect();
        }
        /// <summary>
        /// Writes every table of ds, including the columns the other exporters skip, through
        /// DataSet.WriteXml; any error goes to the caller.
        /// </summary>
        public void ExportXml(String NomFichier , System.Data.DataSet ds)
        {
            ds.WriteXml(NomFichier);
        }
        /// <summary>
        /// Writes every table of ds with all its columns as an HTML table: a header row of column
        /// names, then one row per DataRow, each value in its default string form, with the dataset
        /// name as the page title.
        /// </summary>
        public void ExportHtml(String NomFichier , System.Data.DataSet ds)
        {
            //ecriture du fichier HTML
            StreamWriter stw = new StreamWriter(NomFichier);
            stw.WriteLine("<html>");
            stw.WriteLine("<head>");
            stw.WriteLine("<title>");
            stw.WriteLine(ds.DataSetName);
            stw.WriteLine("</title>");
            stw.WriteLine("</head>");
            stw.WriteLine("<body>");
            // One bordered table per DataTable, in collection order; a table with no rows still
            // gets its header row.
            for (int i = 0; i <= ds.Tables.Count - 1; i++)
            {
                stw.WriteLine("<table border=1>");
                stw.WriteLine("<tr>");
                for (int j = 0; j <= ds.Tables[i].Columns.Count - 1; j++)
                {
                    // Write with a format string puts the value in place of {0}; header cells are
                    // written without line breaks, so a whole header row sits on one line.
                    stw.Write("<td>{0}</td>", ds.Tables[i].Columns[j].ColumnName);
                }
                stw.WriteLine("</tr>");
                for (int p = 0; p <= ds.Tables[i].Rows.Count - 1; p++)
                {
                    stw.WriteLine("<tr>");
                    for (int m = 0; m <= ds.Tables[i].Columns.Count - 1; m++)
                    {
                        stw.Write("<td>{0}</td>", ds.Tables[i].Rows[p].ItemArray[m]);
                    }
                    stw.WriteLine("</tr>");
                }
                stw.WriteLine("</table>");
                stw.WriteLine("</hr>");
            }
            stw.WriteLine("</body>");
            stw.WriteLine("</html>");
            // Close flushes the buffered text and releases the file.
            stw.Close();
        }
        #endregion

        #region Gestion du dll pour l'envoi d'un fichier Excel par E-mail
        /// <summary>
        /// Win32 GetUserName fills lpBuffer with the logon name, and nSize passes the buffer size
        /// in and receives the length written.
        /// </summary>
        [DllImport("Advapi32.dll", EntryPoint = "GetUserName", SetLastError = true)]
        private static extern bool GetUserName([MarshalAs(UnmanagedType.LPArray)]byte[] lpBuffer, [MarshalAs(UnmanagedType.LPArray)]int[] nSize);
        /// <summary>
        /// Builds the sender address from the Windows logon name: the 20-byte buffer is decoded as
        /// ASCII, NUL padding and spaces are removed and the mail domain is appended, so logon
        /// user1 gives user1 followed by that domain.
        /// </summary>
        public String UserName()
        {
            byte[] pBuffer = new byte[20];
            int[] nSize = new int[] { 20 };
            GetUserName(pBuffer, nSize);
            return System.Text.Encoding.ASCII.GetString(pBuffer).Replace("\0", "").Trim() + "@mailhost.example";
        }
        /// <summary>
        /// Exports ds to a temp workbook, attaches it to a mail from the current user to ToAddress
        /// and sends it through the fixed SMTP host. Any failure, from an invalid address to the
        /// export or the send, is shown by InformationMessage rather than thrown, and the finally
        /// removes the workbook file.
        /// </summary>
        public void SendEMail(String ToAddress, System.Data.DataSet ds)
        {
            // filename holds this initial path until the temp path is assigned below; the finally
            // deletes whichever path it holds when control leaves the try.
            string filename = "C:\\ExportDonnées.xls";
            System.Net.Mail.MailMessage MyMail = null;
            try
            {
                MyMail = new MailMessage();
                MyMail.From = new MailAddress(UserName());
                MyMail.To.Add(new MailAddress(ToAddress.ToString()));
                //Sujet
                MyMail.SubjectEncoding = System.Text.Encoding.GetEncoding("iso-8859-1");
                MyMail.Subject = "Export des données";
                //Corps du message
                MyMail.BodyEncoding = System.Text.Encoding.GetEncoding("iso-8859-1");
                MyMail.Body = "Le tableau exporté est contenu dans le fichier attaché";
                filename = System.IO.Path.GetTempPath() + "ExportDonnées.xls";
                // If the export fails, the catch below reports its error.
                this.DataSet2Excel(filename, ds);
                //Objet fichier attaché
                Attachment attachFichier = new Attachment(filename);
                MyMail.Attachments.Add(attachFichier);
                // Only the host is set here, so port and credentials come from the SmtpClient
                // defaults or the application configuration.
                SmtpClient SmtpMail = new SmtpClient();
                SmtpMail.Host = "smtp.mailhost.example"; //lien vers le serveur mail 
                SmtpMail.Send(MyMail);
            }
            catch (Exception ex1)
            {
                this.InformationMessage("Erreur dans l'envoi du Mail " + ex1.Message);
            }
            finally
            {
                //On libère le fichier attaché, puis on supprime le fichier temporaire physique
                if (MyMail != null) { MyMail.Dispose(); }
                // File.Delete raises no error for a missing file, so this also runs when the
                // export never created one.
                System.IO.File.Delete(filename);
            }
        }
        #endregion

        #region Standard QUATEVIA
        /// <summary>
        /// Title for the message boxes, built from the executing assembly's file version: version
        /// 2.5 gives "Vers. 2 5".
        /// </summary>
        private String MsgTitre()
        {
            return ("Vers. " + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileMajorPart + " " + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileMinorPart);
        }
        /// <summary>
        /// Shows cMsg with an OK button and information icon under the version title, and returns
        /// the button pressed.
        /// </summary>
        public DialogResult InformationMessage(String cMsg)
        {
            return (MessageBox.Show(cMsg, MsgTitre(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
        }
        /// <summary>
        /// Yes/No variant of InformationMessage, returning DialogResult.Yes or DialogResult.No.
        /// </summary>
        public DialogResult QuestionMessage(String cMsg)
        {
            return (MessageBox.Show(cMsg, MsgTitre(), MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }
        #endregion

        #region Gestion des tableaux HDJ
        /// <summary>
        /// Exports ds to a fixed temp workbook and opens it in a new, visible Excel instance.
        /// </summary>
        public void VoirFichierExcel(System.Data.DataSet ds)
        {
            try
            {
                string filename = System.IO.Path.GetTempPath() + "TableauExcel.xls";
                // Deleting first means that if the export fails, the error message appears rather
                // than an older table opening.
                if (System.IO.File.Exists(filename)) { System.IO.File.Delete(filename); }
                this.DataSet2Excel(filename, ds);
                // Missing.Value fills every optional argument of Workbooks.Open so Excel uses its
                // defaults.
                object m = System.Reflection.Missing.Value;
                //Nouvelle instance Excel, visible
                Excel.Application oXL = (Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                oXL.Visible = true;
                Excel.Sheets oSs = oXL.Workbooks.Open(filename, m, m, m, m, m, m, m, m, m, m, m, m, m, m).Sheets;
                // The lookup by the name Feuil1 throws if the saved sheet has another name, which
                // sends control to the catch while the workbook stays open.
                Excel._Worksheet oSheet = (Excel._Worksheet)oSs["Feuil1"];  //Onglet sous-jacent
            }
            catch 
            {
                // Export and opening errors alike end here, and the exception text is not shown.
                MessageBox.Show("Erreur de l'ouverture du document");
            }
        }
        /// <summary>
        /// Same flow as the overload above with the grid-aware DataSet2Excel, so headers follow the
        /// grid's table style.
        /// </summary>
        public void VoirFichierExcel(System.Data.DataSet ds , System.Windows.Forms.DataGrid dg)
        {
            try
            {
                string filename = System.IO.Path.GetTempPath() + "TableauExcel.xls";
                if (System.IO.File.Exists(filename)) { System.IO.File.Delete(filename); }
                this.DataSet2Excel(filename, ds, dg);
                object m = System.Reflection.Missing.Value;
                //Nouvelle instance Excel, visible
                Excel.Application oXL = (Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                oXL.Visible = true;
                Excel.Sheets oSs = oXL.Workbooks.Open(filename, m, m, m, m, m, m, m, m, m, m, m, m, m, m).Sheets;
                Excel._Worksheet oSheet = (Excel._Worksheet)oSs["Feuil1"];  //Onglet sous-jacent
            }
            catch 
            {
                MessageBox.Show("Erreur de l'ouverture du document");
            }
        }
        /// <summary>
        /// Writes the grid as tab-separated text under an .xls name with ToCsV, then asks a new
        /// visible Excel instance to open that file.
        /// </summary>
        public void VoirFichierExcel(MyDataGridView dgv)
        {
            try
            {
                string filename = System.IO.Path.GetTempPath() + "TableauExcel.xls";
                if (System.IO.File.Exists(filename)) { System.IO.File.Delete(filename); }
                this.ToCsV(dgv, filename);
                Excel.Application oXL = (Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                oXL.Visible = true;
                oXL.Workbooks.Open(filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch
            {
                MessageBox.Show("Erreur de l'ouverture du document");
            }
        }
        /// <summary>
        /// Builds the whole file in one string: a header line of kept headers, then one line per
        /// grid row, each field followed by a tab and each line by CR LF. For headers Nom, Ajouter,
        /// Age the header line is Nom, tab, Age, tab, and colonnes is [0, 2].
        /// </summary>
        public void ToCsV(MyDataGridView dGV, string filename)
        {

            string stOutput = "";
            string hdr = "";
            List<int> colonnes = new List<int>();

            for (int j = 0; j < dGV.Columns.Count; j++)
            {
                // Headers columns
                switch (dGV.Columns[j].HeaderText) 
                {
                    case "Ajouter": continue;
                    case "Modifier": continue;
                    case "Supprimer": continue;
                    case "DIAG": continue;
                    case "Diag": continue;
                    case "GHM": continue;
                    case "Ghm": continue;
                }
                // colonnes keeps the kept columns; both spellings of DIAG and GHM are skipped.
                colonnes.Add(j);
                hdr = hdr + dGV.Columns[j].HeaderText + "\t";
            }

            stOutput += hdr + "\r\n";
            for (int i = 0; i <= dGV.Rows.Count - 1; i++)
            {
                string stLine = "";
                // Values come from the kept columns, in the order of their headers.
                foreach (int colonne in colonnes)
                {
                        // Convert.ToString turns a null cell value into an empty field.
                        stLine = stLine + Convert.ToString(dGV.Rows[i].Cells[colonne].Value) + "\t";
                }
                stOutput += stLine + "\r\n";
            }
            // The text is encoded with code page 1254 and written byte for byte, so no byte-order
            // mark precedes it.
            byte[] Output = Encoding.GetEncoding(1254).GetBytes(stOutput);
            // FileMode.Create replaces any file of that name.
            FileStream fs = new FileStream(filename, System.IO.FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(Output, 0, Output.Length);
            bw.Flush();
            // Closing the writer also closes fs, so the next call has nothing left to release.
            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes ds.Tables[0] as a semicolon-separated file in the temp folder, with headers from
        /// the grid's second table style and data filtered by the DataTable's column names, then
        /// opens it with the program registered for .csv files.
        /// </summary>
        public void VoirFichierCSV(System.Data.DataSet ds, System.Windows.Forms.DataGrid dg)
        {
            StreamWriter sw = null;
            try
            {
                string filename = System.IO.Path.GetTempPath() + "Tableau.csv";
                if (System.IO.File.Exists(filename)) { System.IO.File.Delete(filename); }
                // Append false truncates any existing file; this writer uses the default UTF-8
                // encoding, unlike ToCsV2.
                sw = new StreamWriter(filename, false);
                System.Data.DataTable dt = ds.Tables[0];
                // columnCount is the DataTable's column count and bounds both the separator tests
                // and the data loop.
                int columnCount = dt.Columns.Count;

                if (dg.TableStyles[1].GridColumnStyles.Count > 0)
                {
                    //headers des colonnes
                    for (int i = 0; i < dg.TableStyles[1].GridColumnStyles.Count; i++)
                    {
                        //recuperation du nom des colonnes
                        switch (dg.TableStyles[1].GridColumnStyles[i].HeaderText)
                        {
                            case "Ajouter": continue;
                            case "Modifier": continue;
                            case "Supprimer": continue;
                            case "DIAG": continue;
                            case "GHM": continue;
                            default: sw.Write(dg.TableStyles[1].GridColumnStyles[i].HeaderText);
                                if (i < columnCount - 1) { sw.Write(";"); }
                                else { break; }
                                break;
                        }
                    }
                }
                // The header line ends here even when the grid has no column styles, which leaves
                // an empty first line.
                sw.Write(sw.NewLine);

                // données des enregistrements
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < columnCount; i++)
                    {
                        // A cell is skipped when its column is an action column, and its separator
                        // is skipped with it.
                        switch (dt.Columns[i].ColumnName)
                        {
                            case "Ajouter": continue;
                            case "Modifier": continue;
                            case "Supprimer": continue;
                            case "DIAG": continue;
                            case "GHM": continue;
                            // DBNull cells give an empty field; the separator still follows unless
                            // i is the last data column.
                            default: if (!Convert.IsDBNull(dr[i])) { sw.Write(dr[i].ToString()); }
                                if (i < columnCount - 1) { sw.Write(";"); }
                                else { break; }
                                break;
                        }
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Close();
                // The file is opened only after sw.Close, so it is complete before another program
                // reads it.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(System.IO.Path.GetTempPath() + "Tableau.csv"));
            }
            catch 
            {
                // Le fichier est libéré même si l'écriture a échoué
                if (sw != null) { sw.Close(); }
                MessageBox.Show("Erreur de l'ouverture du document");
            }
        }
        /// <summary>
        /// Grid-view variant: ToCsV2 writes the file, then the shell opens it with the .csv
        /// handler.
        /// </summary>
        public void VoirFichierCSV( MyDataGridView dgv)
        {
            try
            {
                string filename = System.IO.Path.GetTempPath() + "Tableau.csv";
                if (System.IO.File.Exists(filename)) { System.IO.File.Delete(filename); }
                this.ToCsV2(dgv, filename);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filename));
            }
            catch
            {
                MessageBox.Show("Erreur de l'ouverture du document");
            }
        }
        /// <summary>
        /// Same as ToCsV except each field ends in a semicolon instead of a tab: for headers Nom,
        /// GHM, Age the header line is Nom;Age; and each data line also ends in a semicolon.
        /// </summary>
        public void ToCsV2(MyDataGridView dGV, string filename)
        {
            string stOutput = "";
            string hdr = "";
            List<int> colonnes = new List<int>();

            for (int j = 0; j < dGV.Columns.Count; j++)
            {
                //recuperation du nom des colonnes
                switch (dGV.Columns[j].HeaderText) //correspond au nom des colonnes
                {
                    case "Ajouter": continue;
                    case "Modifier": continue;
                    case "Supprimer": continue;
                    case "DIAG": continue;
                    case "Diag": continue;
                    case "GHM": continue;
                    case "Ghm": continue;
                }
                colonnes.Add(j);
                hdr = hdr + dGV.Columns[j].HeaderText + ";";
            }

            stOutput += hdr + "\r\n";
            for (int i = 0; i <= dGV.Rows.Count - 1; i++)
            {
                string stLine = "";
                // As in ToCsV, only the kept columns are written.
                foreach (int colonne in colonnes)
                {
                    stLine = stLine + Convert.ToString(dGV.Rows[i].Cells[colonne].Value) + ";";
                }
                stOutput += stLine + "\r\n";
            }
            // Encoded with code page 1254, unlike the StreamWriter path of the other
            // VoirFichierCSV overload.
            byte[] Output = Encoding.GetEncoding(1254).GetBytes(stOutput);
            FileStream fs = new FileStream(filename, System.IO.FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(Output, 0, Output.Length);
            bw.Flush();
            bw.Close();
            fs.Close();
        }
        #endregion
    }
}
