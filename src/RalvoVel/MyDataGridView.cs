using System.Windows.Forms;

namespace RalvoVel
{
    /// <summary>
    /// Grille DataGridView exportée par Export (ToCsV, ToCsV2, VoirFichierExcel, VoirFichierCSV).
    /// </summary>
    public class MyDataGridView : DataGridView
    {
    }
}
