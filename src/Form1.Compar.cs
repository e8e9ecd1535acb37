using System;
using System.IO;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        static unsafe byte* MessCompar = Module1.CONVERT_TEXTE(
            "Enregistrement à comparer\0Recording to compare\0Zu vergleichende Aufzeichnung\0Registrazione da confrontare\0" +
            "Ouvrez d'abord un enregistrement\0Open a recording first\0Öffnen Sie zuerst eine Aufzeichnung\0Aprire prima una registrazione\0" +
            "L'aide n'a pas pu être ouverte. Le fichier d'aide est :\0Help could not be opened. The help file is:\0" +
            "Die Hilfe konnte nicht geöffnet werden. Die Hilfedatei ist:\0Impossibile aprire la guida. Il file della guida è:\0");

        static unsafe string TEXTE_COMPAR(byte NumMess)
        {
            return new string((sbyte*)Module1.POS_MESS_C(MessCompar, NumMess));
        }

        /// <summary>
        /// A second recording read into OuvreCompar and EnteteCompare (every channel, no dialog);
        /// OuvrirRecord.FicCompar 1 has grapheft draw it over the open one until APPEL_FICHIER
        /// opens another file and sets it back to 0.
        /// </summary>
        public unsafe void OUVRE_COMPAR()
        {
            if (FichierOuvert == 0)
            {
                MessageBox.Show(TEXTE_COMPAR(1), TEXTE_FORM1(17), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            openFileDialog1.Filter = TEXTE_FICHIER(0);
            openFileDialog1.Title = TEXTE_COMPAR(0);
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            if (OuvreCompar == null)
                OuvreCompar = new OuvreREC();
            OuvreCompar.EnteteFichier = EnteteCompare;
            OuvreCompar.NomFichier = OuvreCompar.VraiNomFichier = openFileDialog1.FileName;
            OuvreCompar.FicCompar = 1;
            OuvrirRecord.FicCompar = (byte)(OuvreCompar.OUVRIR_REC(1) == 0 ? 1 : 0);
            RESIZE_FORM();
        }

        /// <summary>Detailed help: help/VIEW.html beside the program, or where it is when it cannot be shown.</summary>
        public void APPEL_CHM()
        {
            string Aide = Path.Combine(Path.Combine(Application.StartupPath, "help"), "VIEW.html");
            try
            {
                System.Diagnostics.Process.Start(Aide);
            }
            catch (Exception)
            {
                MessageBox.Show(TEXTE_COMPAR(2) + "\n" + Aide, TEXTE_FORM1(22), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
