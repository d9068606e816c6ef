using System.Windows.Forms;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>
    /// Data Grid Columns définies par l'QUATEVIA
    /// </summary>
    public class QUATEVIADataGridTextBoxColumn:DataGridTextBoxColumn
    {
        /// <summary>
        /// Every column in the shared style is 40 pixels wide and has no display format.
        /// </summary>
        public QUATEVIADataGridTextBoxColumn()
        {
            this.Format = "";
            this.FormatInfo = null;
            this.Width = 40;
        }
    }
}
