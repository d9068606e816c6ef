using System.Windows.Forms;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    /// <summary>
    /// Label de l'QUATEVIA, écrit dans la couleur partagée des labels.
    /// </summary>
    public class QUATEVIALabel : Label
    {
        public QUATEVIALabel()
        {
            this.ForeColor = QUATEVIACouleurs.CouleurLabel;
        }
    }
}
