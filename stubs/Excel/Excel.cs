//*********************************************************************************
//    STAND-IN : remplace l'assembly d'interop d'Excel (Microsoft.Office.Interop.Excel),
//    qui n'est pas servie ici. Excel est un programme hôte et n'est pas reconstruit :
//    ce fichier ne déclare que les types et membres qu'appelle RalvoVel.Export, sans
//    aucune implémentation. Sous Windows avec Excel, la vraie assembly d'interop prend
//    sa place.
//*********************************************************************************

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Instance de l'application Excel
    /// </summary>
    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    /// <summary>
    /// Classeurs ouverts dans l'application
    /// </summary>
    public interface Workbooks
    {
        _Workbook Add(object Template);
        _Workbook Open(object Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }

    /// <summary>
    /// Classeur Excel
    /// </summary>
    public interface _Workbook
    {
        object ActiveSheet { get; }
        Sheets Sheets { get; }
        void _SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout);
    }

    /// <summary>
    /// Feuille de calcul
    /// </summary>
    public interface _Worksheet
    {
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    /// <summary>
    /// Plage de cellules
    /// </summary>
    public interface Range
    {
        object this[object RowIndex, object ColumnIndex] { get; set; }
        Range EntireColumn { get; }
        object AutoFit();
    }

    /// <summary>
    /// Onglets d'un classeur
    /// </summary>
    public interface Sheets
    {
        object this[object Index] { get; }
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlShared = 2
    }
}
