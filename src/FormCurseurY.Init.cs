using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FormCurseurY
    {
        // Textes : titre, case d'affichage, bouton (francais, anglais, allemand, italien)
        public static unsafe byte* MessCurseurY = Module1.CONVERT_TEXTE(
            "Curseur Y\0Y cursor\0Y-Cursor\0Cursore Y\0" +
            "Affichage curseur Y\0Show Y cursor\0Y-Cursor anzeigen\0Mostra cursore Y\0" +
            "Retour\0Back\0Zurück\0Indietro\0");

        /// <summary>
        /// Takes the main form and its header from the owner (Form1 sets Owner first), sets the
        /// texts and lists the recording's channels; the checkbox shows whether the Y cursor is on.
        /// </summary>
        public unsafe void Init_CurseurY()
        {
            maForm1 = Owner as Form1;
            EnteteFichier = maForm1.EnteteFichier;
            Text = Module1.TEXTE_MESS(MessCurseurY, 0);
            checkBox_AfficheCurseurY.Text = Module1.TEXTE_MESS(MessCurseurY, 1);
            button1.Text = Module1.TEXTE_MESS(MessCurseurY, 2);
            comboBoxCurseurY.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCurseurY.Items.Clear();
            for (int i = 0; i < EnteteFichier->NombreVoieTotal; i++)
                comboBoxCurseurY.Items.Add(new string((sbyte*)EnteteFichier->NFonction[i].Nom));
            checkBox_AfficheCurseurY.Checked = maForm1.ValiditeCurseurY == 1;
            if (maForm1.VoieCurseurY < comboBoxCurseurY.Items.Count)
                comboBoxCurseurY.SelectedIndex = maForm1.VoieCurseurY;
        }

        /// <summary>Another channel (or a Y cursor not shown): the Y cursor goes to the middle of its values in the window.</summary>
        public void CHANGE_CURSEUR_Y()
        {
            if (comboBoxCurseurY.SelectedIndex < 0)
                return;
            bool Autre = maForm1.VoieCurseurY != comboBoxCurseurY.SelectedIndex || maForm1.ValiditeCurseurY == 0;
            maForm1.VoieCurseurY = (byte)comboBoxCurseurY.SelectedIndex;
            if (maForm1.grapheFT.PointeurCyclique != 0 && Autre)
                maForm1.ValeurCurseurY = (maForm1.grapheFT.CALCUL_MINMAX(maForm1.VoieCurseurY, 0) + maForm1.grapheFT.CALCUL_MINMAX(maForm1.VoieCurseurY, 1)) / 2;
            maForm1.AFF_CURSEUR_FORM();
        }

        public void MOD_VALID_CURSEUR_Y()
        {
            maForm1.ValiditeCurseurY = (byte)(checkBox_AfficheCurseurY.Checked ? 1 : 0);
            maForm1.AFF_CURSEUR_FORM();
        }
    }
}
