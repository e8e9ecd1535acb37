using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Ajout_Annotation
    {
        // Textes de la fenetre : 4 entrees par message (francais, anglais, allemand, italien)
        static unsafe byte* MessAnnot = Module1.CONVERT_TEXTE(
            "Annotation\0Annotation\0Anmerkung\0Annotazione\0" +
            "Afficher les annotations\0Show annotations\0Anmerkungen anzeigen\0Mostra annotazioni\0" +
            "Cliquer sur le graphique pour placer le texte\0Click on the graph to place the text\0" +
            "Zum Platzieren des Textes auf die Grafik klicken\0Fare clic sul grafico per posizionare il testo\0" +
            "Texte vertical\0Vertical text\0Senkrechter Text\0Testo verticale\0" +
            "Effacer\0Erase\0Löschen\0Cancella\0" +
            "Sauver\0Save\0Speichern\0Salva\0" +
            "Fermer\0Close\0Schließen\0Chiudi\0" +
            "Impossible d'écrire le fichier\0Cannot write the file\0Datei kann nicht geschrieben werden\0Impossibile scrivere il file\0");

        public static unsafe string TEXTE_ANNOT(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessAnnot, NumMess);
        }

        /// <summary>
        /// Texts in the language chosen, the current text, colour, vertical choice and display of
        /// the annotations; Save and Erase only while there are new annotations. A click on the
        /// graph adds one while the window is open (OnVaAjouterUneAnnotation, reset by FIN_ANNOT).
        /// </summary>
        public void Init_Annot()
        {
            maForm1 = Owner as Form1;
            Text = TEXTE_ANNOT(0);
            Control[] Elements = { checkBoxValidAnnot, label1, checkBoxVertical, buttonEfface, buttonSave, button1 };
            for (byte i = 0; i < Elements.Length; i++)
                Elements[i].Text = TEXTE_ANNOT((byte)(i + 1));
            textBoxAnnot.Text = grapheft.TexteAnnot ?? TEXTE_ANNOT(0);
            buttonCouleur.BackColor = Color.FromArgb(grapheft.CouleurAnnot);
            checkBoxVertical.Checked = maForm1.AnnotVerticale == 1;
            checkBoxValidAnnot.Checked = grapheft.AffAnnot == 1;
            buttonSave.Visible = buttonEfface.Visible = Module1.NombreAnnotEnPlus != 0;
            maForm1.OnVaAjouterUneAnnotation = 1;
        }

        /// <summary>Shows or hides the annotations on the graph.</summary>
        public void CHANGE_AFF_ANNOT()
        {
            grapheft.AffAnnot = (byte)(checkBoxValidAnnot.Checked ? 1 : 0);
            maForm1.RESIZE_FORM();
        }

        /// <summary>The colour of the next annotations, picked in colorDialog1.</summary>
        public void CHANGE_COULEUR()
        {
            colorDialog1.Color = buttonCouleur.BackColor;
            if (colorDialog1.ShowDialog() != DialogResult.OK)
                return;
            grapheft.CouleurAnnot = Module1.CALCUL_COULEUR(colorDialog1.Color.ToArgb());
            buttonCouleur.BackColor = colorDialog1.Color;
        }

        /// <summary>The text of the next annotations.</summary>
        public void CHANGE_TEXTE()
        {
            grapheft.TexteAnnot = textBoxAnnot.Text;
        }
    }
}
