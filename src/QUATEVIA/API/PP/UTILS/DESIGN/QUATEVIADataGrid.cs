/*
 * Read-only, flat, sortable DataGrid with no caption and no navigation to child tables, a preset
 * size and position, and one QUATEVIADataGridTableStyle that holds five 40-wide text columns.
 */
using System.Drawing;
using System.Windows.Forms;


namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>
    /// Grille de données, DataGrid, module du Design existant pour l'QUATEVIA
    /// </summary>
    public class QUATEVIADataGrid:DataGrid
    {
        public QUATEVIADataGrid()
        {            
            ///
            /// Définition des TableStyles
            /// 
            QUATEVIADataGridTableStyle tableStyleData = new QUATEVIADataGridTableStyle();
                     
            ///
            /// Initialisation de la grille
            /// 
            this.AllowNavigation = false;
            this.AllowSorting = true;
            this.HeaderBackColor = QUATEVIACouleurs.CouleurFond;
            this.DataMember = "";
            this.FlatMode = true;
            this.ReadOnly = true;
            this.CaptionVisible = false;
            this.Size = new System.Drawing.Size(400,200);
            this.Location = new System.Drawing.Point(10, 50);
            // The grid applies a table style only to a source whose name matches the style's
            // MappingName. Neither constructor sets that name, so the code that binds the grid
            // must set it.
            this.TableStyles.AddRange(new QUATEVIADataGridTableStyle[] { tableStyleData });
            
        }
    }
}
