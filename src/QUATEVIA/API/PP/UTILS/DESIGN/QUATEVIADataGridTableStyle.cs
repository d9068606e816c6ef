/*
 * DataGridTableStyle with a WhiteSmoke background, alternate rows in the shared background colour,
 * hidden row headers and five QUATEVIADataGridTextBoxColumn column styles, each 40 wide with an
 * empty format.
 */
using System.Windows.Forms;
using System.Drawing;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>
    /// Style de table des grilles de données de l'QUATEVIA
    /// </summary>
    public class QUATEVIADataGridTableStyle:DataGridTableStyle
	{
        public QUATEVIADataGridTableStyle()
        {
            /// 
            /// Déclaration des colonnes du style
            /// 
            QUATEVIADataGridTextBoxColumn GridColumnStyle1 = new QUATEVIADataGridTextBoxColumn();
            QUATEVIADataGridTextBoxColumn GridColumnStyle2 = new QUATEVIADataGridTextBoxColumn();
            QUATEVIADataGridTextBoxColumn GridColumnStyle3 = new QUATEVIADataGridTextBoxColumn();
            QUATEVIADataGridTextBoxColumn GridColumnStyle4 = new QUATEVIADataGridTextBoxColumn();
            QUATEVIADataGridTextBoxColumn GridColumnStyle5 = new QUATEVIADataGridTextBoxColumn();
            /// 
            /// DataGridTableStyle : Data : 
            /// 
            this.AllowSorting = true;
            this.BackColor = Color.WhiteSmoke;
            // CouleurFond is copied here, so a later change to it does not recolour existing
            // styles.
            this.AlternatingBackColor = QUATEVIACouleurs.CouleurFond;
            this.GridLineColor = Color.LemonChiffon;
            this.HeaderBackColor = System.Drawing.Color.LightSteelBlue;
            this.RowHeadersVisible = false;          
            // None of the five column styles gets a MappingName or HeaderText here, so the code
            // that uses this style must link them to data columns.
            this.GridColumnStyles.AddRange(new QUATEVIADataGridTextBoxColumn[] {GridColumnStyle1,GridColumnStyle2,GridColumnStyle3,GridColumnStyle4,GridColumnStyle5}); 
        }
    }
}
