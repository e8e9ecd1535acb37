using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        static unsafe byte* MessFichier = Module1.CONVERT_TEXTE(
            "Enregistrements (*.rec)|*.rec|Tous les fichiers (*.*)|*.*\0Recordings (*.rec)|*.rec|All files (*.*)|*.*\0" +
            "Aufzeichnungen (*.rec)|*.rec|Alle Dateien (*.*)|*.*\0Registrazioni (*.rec)|*.rec|Tutti i file (*.*)|*.*\0" +
            "Erreur de somme de contrôle : le fichier est peut-être abîmé\0Checksum error: the file may be damaged\0" +
            "Prüfsummenfehler: die Datei ist vielleicht beschädigt\0Errore di checksum: il file potrebbe essere danneggiato\0");

        static unsafe string TEXTE_FICHIER(byte NumMess)
        {
            return new string((sbyte*)Module1.POS_MESS_C(MessFichier, NumMess));
        }

        public void OUVRIR_FICHIER()
        {
            openFileDialog1.Filter = TEXTE_FICHIER(0);
            openFileDialog1.Title = TEXTE_FORM1(25);
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                APPEL_FICHIER(openFileDialog1.FileName, openFileDialog1.FileName, 0);
        }

        /// <summary>
        /// After OUVRIR_REC opened a file: its channels in SavConf (the chosen ones shown), the
        /// screens of the chosen layout, titles, whole-file window, then the computation.
        /// </summary>
        public unsafe void FICHIER_OUVERT_OK()
        {
            tConfig* C = grapheFT.SavConf;
            C->OnOff240Fichier = new tOn_Off_240();
            for (byte i = 0; i < 245; i++)
            {
                if (i < EnteteFichier->NombreVoieTotal)
                    Module1.AJOUT_ONOFF(&C->OnOff240Fichier, i);
                if (Module1.TST_B_ONOFF(OuvrirRecord.VoiesChoisies, i) != 0)
                    Module1.AJOUT_ONOFF(&C->OnOff240, i);
                else
                    Module1.ENLEVE_ONOFF(&C->OnOff240, i);
            }
            C->XY_Actif = OuvrirRecord.XY;
            C->NombreVoieLogigue = 0;
            for (int b = 0; b < 16 && EnteteFichier->VoieLogique != 0; b++)
                C->NombreVoieLogigue += (byte)((C->LogShowit >> b) & 1);
            Module1.SavConf = C;
            Module1.VALID_INIT_RET(EnteteFichier->NombreEcran, 0);
            grapheFT.TypeCalibre = OuvrirRecord.TypeCalibre;
            grapheFT.CalibreAFaire = 1;
            grapheFT.NomFichierAvecRepertoire = NomFichier;
            DateTrigger = grapheFT.DateTrigger = new DateTime(1970, 1, 1).AddSeconds(EnteteFichier->TempsDebut);
            MessageEntSimplifie = Path.GetFileName(NomFichier);
            MessageEntete = MessageEntSimplifie;
            MessageTitreEntete = "";
            Text = "VIEW - " + NomFichier;
            Module1.Setup[0] = 0.0;
            Module1.Setup[1] = 1.0;
            FichierOuvert = 1;
            Init_Form();
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();
            RECALCUL_FORM();
        }

        /// <summary>
        /// The recording changes (another file, a function added): the computation running is
        /// stopped; a file still open gets its new channels shown and is computed again.
        /// </summary>
        public unsafe void Modification()
        {
            grapheFT.ArretDemander = 1;
            for (int i = 0; grapheFT.CalculTerminer == 1 && i < 5000; i++)
                Thread.Sleep(2);
            if (EnteteFichier->F1 == 0)
            {
                FichierOuvert = 0;
                progressBar1.Visible = false;
                RESIZE_FORM();
                return;
            }
            tConfig* C = grapheFT.SavConf;
            for (byte i = 0; i < EnteteFichier->NombreVoieTotal; i++)
                if (Module1.TST_B_ONOFF(C->OnOff240Fichier, i) == 0)
                {
                    Module1.AJOUT_ONOFF(&C->OnOff240Fichier, i);
                    Module1.AJOUT_ONOFF(&C->OnOff240, i);
                }
            grapheFT.CalibreAFaire = 1;
            RECALCUL_FORM();
        }

        /// <summary>
        /// Layout for the window size: scroll bars from Setup, bitmaps at the size of pictureBoxFT,
        /// then the graph drawn again when a computation is done.
        /// </summary>
        public unsafe void RESIZE_FORM()
        {
            if (grapheFT == null)
                return;
            int Max = hScrollBarFT.Maximum;
            hScrollBarFT.Visible = FichierOuvert == 1 && Module1.Setup[1] < 1.0;
            hScrollBarFT.LargeChange = Math.Max(1, (int)(Module1.Setup[1] * Max));
            hScrollBarFT.SmallChange = Math.Max(1, hScrollBarFT.LargeChange / 10);
            hScrollBarFT.Value = Math.Max(0, Math.Min(Max, (int)(Module1.Setup[0] * Max)));
            int L = pictureBoxFT.ClientSize.Width, H = pictureBoxFT.ClientSize.Height;
            vScrollBarCurseur.SetBounds(ClientSize.Width - vScrollBarCurseur.Width, pictureBoxFT.Top, vScrollBarCurseur.Width, H);
            vScrollBarCurseur.Visible = FichierOuvert == 1 && Module1.NombreVoieCurseurTotal > Module1.NombreVoieCurseurVisu;
            vScrollBarCurseur.BringToFront();
            if (L < 20 || H < 20)
                return;
            if (grapheFT.NewBitmap == null || grapheFT.NewBitmap.Width != L || grapheFT.NewBitmap.Height != H)
            {
                if (grapheFT.gp != null) grapheFT.gp.Dispose();
                if (gpCurseur != null) gpCurseur.Dispose();
                if (gpCurseury != null) gpCurseury.Dispose();
                grapheFT.NewBitmap = new Bitmap(L, H);
                grapheFT.gp = Graphics.FromImage(grapheFT.NewBitmap);
                BitmapCurseur = new Bitmap(L, H);
                gpCurseur = Graphics.FromImage(BitmapCurseur);
                BitmapCurseury = new Bitmap(L, H);
                gpCurseury = Graphics.FromImage(BitmapCurseury);
            }
            LargeurImage = grapheFT.LargeurImage = L;
            HauteurImage = grapheFT.HauteurImage = H;
            if (FichierOuvert == 1 && grapheFT.CalculTerminer == 2 && grapheFT.PointeurCyclique != 0)
            {
                grapheFT.TitreGraphique = MessageEntete ?? "";
                grapheFT.TitreGraphique2 = MessageTitreEntete ?? "";
                grapheFT.TRACER_GRAPHE();
            }
            AFF_CURSEUR_FORM();
            pictureBoxFT.Invalidate();
            pictureBoxCurs.Invalidate();
        }

        /// <summary>
        /// Every 10 ms: opens the file named at start, shows the progress of the computation and,
        /// when it is done (CalculTerminer 2, 3 after a checksum error), converts and draws it.
        /// </summary>
        public void TIMER1()
        {
            if (ArgumentDemarrage != null)
            {
                string Fichier = ArgumentDemarrage;
                ArgumentDemarrage = null;
                APPEL_FICHIER(Fichier, Fichier, 0);
            }
            if (grapheFT == null || !progressBar1.Visible)
                return;
            progressBar1.Value = Math.Max(0, Math.Min(100, (int)(grapheFT.Progression * 100)));
            if (DemandeCalcul != 0)
                return;
            byte Erreur = grapheFT.CalculTerminer;
            if (Erreur == 3)
            {
                grapheFT.PointeurCyclique = 1000;
                grapheFT.CalculTerminer = 2;
            }
            if (grapheFT.CalculTerminer != 2 || grapheFT.PointeurCyclique == 0)
                return;
            progressBar1.Visible = false;
            grapheFT.RECUP_AVEC_FONCTION();
            RESIZE_FORM();
            if (Erreur == 3)
                MessageBox.Show(TEXTE_FICHIER(1), "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
