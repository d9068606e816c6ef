/*
 * Shared static colours that the form, grid and table style constructors read. Each control copies
 * the value when it is built.
 */
using System.Drawing;

namespace QUATEVIA.API.PP.UTILS.DESIGN
{
    public class QUATEVIACouleurs
    {
        public static Color CouleurFond = Color.Lavender;
        public static Color CouleurBoutons = Color.LightSkyBlue;
        public static Color CouleurLabel = Color.Navy;

    }
}
