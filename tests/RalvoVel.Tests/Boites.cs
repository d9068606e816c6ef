using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Les contrôles WinForms de Mono ne supportent pas des tests en parallèle
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalvoVel.Tests
{
    /// <summary>
    /// Aides des tests : ferme les boîtes de message et déclenche les événements des contrôles.
    /// </summary>
    internal static class Boites
    {
        /// <summary>
        /// Exécute l'action en fermant chaque boîte modale qu'elle ouvre ; rend leurs titres.
        /// </summary>
        public static List<string> TitresFermes(Action action)
        {
            List<string> titres = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.Modal) { titres.Add(f.Text); f.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return titres;
        }

        /// <summary>
        /// Appelle la méthode protégée On... du contrôle, comme le fait WinForms.
        /// </summary>
        public static void Declencher(Control c, string methode, EventArgs e)
        {
            typeof(Control).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static bool Refuse(Control c, char touche)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(touche);
            Declencher(c, "OnKeyPress", e);
            return e.Handled;
        }
    }
}
