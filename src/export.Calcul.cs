using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Export
    {
        // Textes de la fenetre d'export : 4 entrees par message (francais, anglais, allemand, italien)
        public static unsafe byte* MessExport = Module1.CONVERT_TEXTE(
            "Valider\0OK\0OK\0OK\0Annuler\0Cancel\0Abbrechen\0Annulla\0Total\0All\0Alle\0Tutti\0" +
            "Exporter les annotations\0Export annotations\0Anmerkungen exportieren\0Esporta annotazioni\0" +
            "Données : {0}     une sur\0Data: {0}     one in\0Daten: {0}     eine von\0Dati: {0}     uno su\0" +
            "Temps\0Time\0Zeit\0Tempo\0Logique\0Logic\0Logik\0Logica\0Annotation\0Annotation\0Anmerkung\0Annotazione\0");

        private long Pas;            // one sample out of Pas is exported
        private byte AvecAnnot;
        private StreamWriter Texte;

        private unsafe string TEXTE_EXPORT(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessExport, NumMess);
        }

        /// <summary>
        /// Texts, the number of samples of the window shown (of the whole file in the folder batch), Total checked, and the separator:
        /// tab for text, for CSV ';' or the regional list separator when CSVOption says so.
        /// </summary>
        public unsafe void INIT()
        {
            maForm1 = (Form1)Owner;
            buttonValid.Text = TEXTE_EXPORT(0);
            buttonAnnule.Text = TEXTE_EXPORT(1);
            checkBoxConversion.Text = TEXTE_EXPORT(2);
            checkBox1.Text = TEXTE_EXPORT(3);
            Text = "Export " + Path.GetFileName(FichierExport);
            maForm1.grapheFT.DEMARRAGE_GRAPH();
            LongueurFichier = maForm1.grapheFT.LongueurAcquisition;
            if (Module1.folder_export == 1) // the folder batch exports each file whole, whatever the window shown
                LongueurFichier = maForm1.EnteteFichier->NombreEchantillon;
            labelNbData.Text = string.Format(TEXTE_EXPORT(4), LongueurFichier);
            checkBoxConversion.Checked = true;
            MOD_LIMITATION();
            CaracSepar = (byte)';';
            if (TypeFichier == 1)
                CaracSepar = 9;
            else if (Module1.isCSVAutoDelimiterAutoDetected())
                CaracSepar = (byte)CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];
        }

        /// <summary>Runs the export on backgroundWorker1; timer1 shows progress and TIMER closes the window.
        /// Without an interface (TypeInterface 0) the window only shows progress and the call returns when done.</summary>
        public void LANCE_CALCUL()
        {
            Pas = (Limitation == 1) ? (long)numericUpDown1.Value : 1;
            VraiLimitation = (byte)((Pas > 1) ? 1 : 0);
            LongueurACalculer = (LongueurFichier + Pas - 1) / Pas;
            AvecAnnot = (byte)(checkBox1.Checked ? 1 : 0);
            buttonValid.Enabled = false;
            Cursor = Cursors.WaitCursor;
            DemandeAbort = 0;
            Module1.DemandeExport = 1;
            CalCulEnCours = 1;
            timer1.Start();
            backgroundWorker1.RunWorkerAsync();
            if (TypeInterface == 0)
            {
                ShowDialog();
                Dispose();
            }
        }

        public void CALCUL_TEXTE()
        {
            try
            {
                Texte = new StreamWriter(FichierExport, false, Encoding.Default);
                ECRIRE_LIGNES();
            }
            catch (Exception Ex)
            {
                ERREUR(Ex);
            }
            finally
            {
                if (Texte != null) Texte.Close();
                Module1.DemandeExport = 0;
            }
        }

        public void CALCUL_EXCEL()
        {
            try
            {
                App = new Microsoft.Office.Interop.Excel.Application();
                App.DisplayAlerts = false;
                Wb = App.Workbooks.Add(Type.Missing);
                Ws = (Microsoft.Office.Interop.Excel.Worksheet)Wb.ActiveSheet;
                ECRIRE_LIGNES();
                if (DemandeAbort == 0) Wb.SaveAs(FichierExport);
                Wb.Close();
                App.Quit();
            }
            catch (Exception Ex)
            {
                ERREUR(Ex);
            }
            finally
            {
                Module1.DemandeExport = 0;
            }
        }

        /// <summary>Total unchecked: only one sample out of numericUpDown1 is exported.</summary>
        public void MOD_LIMITATION()
        {
            Limitation = (byte)(checkBoxConversion.Checked ? 0 : 1);
            numericUpDown1.Enabled = (Limitation == 1);
        }

        private void ERREUR(Exception Ex)
        {
            OnAEuUneErreur = 1;
            MessageBox.Show(Ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Line 1 the recording, line 2 the column names (time, channels shown, logic word, annotation),
        /// line 3 the units, then one line per exported sample of the window shown, its time in seconds from the start of the recording.
        /// </summary>
        private unsafe void ECRIRE_LIGNES()
        {
            grapheft G = maForm1.grapheFT;
            byte* E = (byte*)G.EnteteFichier;
            byte NbMot = E[43];
            ushort* Brut = stackalloc ushort[245];
            double* Valeurs = stackalloc double[245];
            // the channels shown, or those the folder export opened
            tOn_Off_240 Voies = (Module1.folder_export == 1) ? maForm1.OuvrirRecord.VoiesChoisies : *(tOn_Off_240*)((byte*)G.SavConf + 4);
            byte[] Colonnes = new byte[E[41]];
            int Nb = 0;
            for (byte j = 0; j < E[41]; j++)
            {
                if (Module1.TST_B_ONOFF(Voies, j) == 1)
                    Colonnes[Nb++] = j;
            }
            Array.Resize(ref Colonnes, Nb);
            byte Logique = (byte)((E[65] != 0 && G.SavConf->LogShowit != 0) ? 1 : 0);

            CELLULE(1, 1, maForm1.NomFichier);
            FIN_LIGNE();
            CELLULE(2, 1, TEXTE_EXPORT(5));
            for (int k = 0; k < Nb; k++)
                CELLULE(2, k + 2, new string((sbyte*)(E + 18260 + Colonnes[k] * 131)));
            if (Logique == 1) CELLULE(2, Nb + 2, TEXTE_EXPORT(6));
            if (AvecAnnot == 1) CELLULE(2, Nb + 2 + Logique, TEXTE_EXPORT(7));
            FIN_LIGNE();
            CELLULE(3, 1, "s");
            for (int k = 0; k < Nb; k++)
                CELLULE(3, k + 2, new string((sbyte*)(E + 18260 + Colonnes[k] * 131 + 100)));
            FIN_LIGNE();

            if (Module1.folder_export == 1)
                G.DepartTracer = 0; // from the first sample
            long Depart = G.DepartTracer / NbMot;
            long N = *(long*)(E + 24);
            int Ligne = 4;
            for (long i = 0; i < LongueurFichier && DemandeAbort == 0; i += Pas, Ligne++)
            {
                for (byte k = 0; k < NbMot; k++)
                    Brut[k] = G.LEC_MEM(i * NbMot + k);
                G.RECUP_DOUBLE(Brut, Valeurs);
                CELLULE(Ligne, 1, NOMBRE((Depart + i) * *(double*)(E + 80) / N, "G10")); // seconds from the start of the recording
                for (int k = 0; k < Nb; k++)
                    CELLULE(Ligne, k + 2, NOMBRE(Valeurs[Colonnes[k]], "G7"));
                if (Logique == 1) CELLULE(Ligne, Nb + 2, Brut[E[40]].ToString());
                if (AvecAnnot == 1) CELLULE(Ligne, Nb + 2 + Logique, ANNOTATION(Depart + i, Pas));
                FIN_LIGNE();
                LongProgress = (short)(i * 1000 / LongueurFichier);
            }
        }

        /// <summary>A number as text for the text file (decimal comma with ';'), as a value for the sheet.</summary>
        private unsafe object NOMBRE(double Valeur, string Format)
        {
            string S = Valeur.ToString(Format, CultureInfo.InvariantCulture);
            if (TypeFichier == 0) return double.Parse(S, CultureInfo.InvariantCulture);
            byte* Message = stackalloc byte[64];
            Module1.CONVERT_STRING_CHAR(S, Message);
            if (CaracSepar == (byte)';') CHANGER_POINT_VIRGULE(Message);
            return new string((sbyte*)Message);
        }

        private void CELLULE(int Ligne, int Colonne, object Valeur)
        {
            if (TypeFichier == 0)
            {
                Ws.Cells[Ligne, Colonne] = Valeur;
                return;
            }
            if (Colonne > 1) Texte.Write((char)CaracSepar);
            Texte.Write(Valeur);
        }

        private void FIN_LIGNE()
        {
            if (TypeFichier != 0) Texte.WriteLine();
        }

        /// <summary>Texts of the annotations placed from sample Echantillon up to the next exported one.</summary>
        private unsafe string ANNOTATION(long Echantillon, long Longueur)
        {
            byte* E = (byte*)maForm1.grapheFT.EnteteFichier;
            string Texte = "";
            for (int i = 0; i < grapheft.NombreAnnot + Module1.NombreAnnotEnPlus; i++)
            {
                long Ech = (long)Math.Round(grapheft.TabAnnot[i].Temps * *(long*)(E + 24) / *(double*)(E + 80));
                if (Ech >= Echantillon && Ech < Echantillon + Longueur)
                    Texte += ((Texte == "") ? "" : " / ") + new string((sbyte*)grapheft.TabAnnot[i].Texte);
            }
            return Texte;
        }
    }
}
