/*
 * Drives the QUATEVIA controls without user input by calling their protected On... methods through
 * Boites. The tests cover key filtering, validation, focus colouring and the FrmFS layout.
 * Boites.Refuse returns e.Handled, so true means the key was rejected. Boites.TitresFermes closes
 * each modal box a validation opens and returns the box titles, so a test can check which message
 * appeared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUATEVIA.API.PP.UTILS.DESIGN;
using Xunit;

namespace RalvoVel.Tests
{
    public class ControlesTests
    {
        [Fact]
        public void TextboxNombre_ne_laisse_passer_que_chiffres_et_retour_arriere()
        {
            QUATEVIATextboxNombre box = new QUATEVIATextboxNombre();
            // Digits and backspace come back as not handled, which means they reach the box.
            Assert.False(Boites.Refuse(box, '7'));
            Assert.False(Boites.Refuse(box, '\b'));
            Assert.True(Boites.Refuse(box, 'a'));
        }

        /// <summary>
        /// Each row gives the control type, a text with the largest accepted number of decimals,
        /// the same text with one more decimal, and the expected title of the error box. Montant
        /// and Quantite accept "1,25" and refuse "1,255", while Montant3 accepts "1,255" and
        /// refuses "1,2555".
        /// </summary>
        [Theory]
        [InlineData(typeof(QUATEVIATextboxMontant), "1,25", "1,255", "Montant invalide")]
        [InlineData(typeof(QUATEVIATextboxMontant3), "1,255", "1,2555", "Montant invalide")]
        [InlineData(typeof(QUATEVIATextboxQuantite), "1,25", "1,255", "Quantité invalide")]
        public void Textbox_decimale_refuse_les_saisies_et_formats_invalides(Type type, string valide, string tropDeDecimales, string titre)
        {
            TextBox box = (TextBox)Activator.CreateInstance(type);
            Assert.False(Boites.Refuse(box, '5'));
            Assert.True(Boites.Refuse(box, 'a'));
            // virgule en première position, puis seconde virgule
            Assert.True(Boites.Refuse(box, ','));
            // Once the box holds digits, one comma is accepted; with "12,5" already holding one, a
            // second comma is refused.
            box.Text = "12";
            Assert.False(Boites.Refuse(box, ','));
            box.Text = "12,5";
            Assert.True(Boites.Refuse(box, ','));

            // The empty text and the text with too many decimals must both fail validation in the
            // same way.
            foreach (string texte in new string[] { "", tropDeDecimales })
            {
                box.Text = texte;
                CancelEventArgs refus = new CancelEventArgs();
                // Exactly one box with the expected title must open; the timer in TitresFermes
                // closes it so the call can return.
                Assert.Equal(new[] { titre }, Boites.TitresFermes(() => Boites.Declencher(box, "OnValidating", refus)));
                // le focus reste dans le champ
                Assert.True(refus.Cancel);
            }
            box.Text = valide;
            CancelEventArgs accord = new CancelEventArgs();
            // A valid amount opens no box and leaves Cancel false, so focus may leave the field.
            Assert.Empty(Boites.TitresFermes(() => Boites.Declencher(box, "OnValidating", accord)));
            Assert.False(accord.Cancel);
        }

        [Fact]
        public void Controles_sont_aqua_tant_qu_ils_ont_le_focus()
        {
            Form form = new Form();
            QUATEVIAButton bouton = new QUATEVIAButton();
            QUATEVIATextbox texte = new QUATEVIATextbox();
            QUATEVIAComboBox liste = new QUATEVIAComboBox();
            texte.Location = new Point(0, 40);
            liste.Location = new Point(0, 80);
            form.Controls.AddRange(new Control[] { bouton, texte, liste });
            // The form must be shown so that Select can move focus and raise the Enter and Leave
            // events the colouring relies on.
            form.Show();
            // The text box's starting background is kept so the test can check that losing focus
            // restores it.
            Color fondTexte = texte.BackColor;
            try
            {
                texte.Select();
                Assert.Equal(Color.Aqua, texte.BackColor);
                liste.Select();
                Assert.Equal(Color.Aqua, liste.BackColor);
                // Moving focus to the list returns the text box to its captured colour.
                Assert.Equal(fondTexte, texte.BackColor);
                bouton.Select();
                Assert.Equal(Color.Aqua, bouton.BackColor);
                // la liste revient à sa couleur par défaut, qui sous Mono est celle de son parent
                Assert.NotEqual(Color.Aqua, liste.BackColor);
                texte.Select();
                // A button that has lost focus turns Beige rather than back to its earlier colour.
                Assert.Equal(Color.Beige, bouton.BackColor);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void FrmFS_montre_icone_titre_et_boutons_et_Annuler_la_ferme()
        {
            FrmFS form = new FrmFS();
            form.Show();
            // The form icon is expected at 16 by 16 pixels.
            Assert.Equal(new Size(16, 16), form.Icon.Size);
            Assert.Equal("Titre", form.quateviaLabelTitre.Text);
            Assert.Equal(DockStyle.Top, form.quateviaLabelTitre.Dock);
            Assert.Equal("Valider", form.quateviaButtonValider.Text);
            Assert.Equal("Annuler", form.quateviaButtonAnnuler.Text);
            // Clicking Annuler on a non-modal shown form must close it, and closing disposes it.
            form.quateviaButtonAnnuler.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
