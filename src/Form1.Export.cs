using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>Excel 0, text 1, CSV 2: the file is chosen in saveFileDialog1, then the Export window
        /// offers Total or one sample out of n, and the annotations.</summary>
        public void EXPORT(byte A)
        {
            if (FichierOuvert == 0) return;
            CALCUL_NOM_EXPORT(A);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            Export MonExport = new Export();
            MonExport.Owner = this;
            MonExport.FichierExport = saveFileDialog1.FileName;
            MonExport.TypeFichier = A;
            MonExport.TypeInterface = 1;
            MonExport.INIT();
            MonExport.ShowDialog();
            MonExport.Dispose();
        }

        /// <summary>Proposes the recording's folder and name with the extension of the export:
        /// Excel 0 (.xls), text 1 (.txt), CSV 2 (.csv), bitmap 3 (.bmp, .png or .jpg).</summary>
        public void CALCUL_NOM_EXPORT(byte A)
        {
            string[] Filtres = { "Excel (*.xls)|*.xls", "Texte (*.txt)|*.txt", "CSV (*.csv)|*.csv",
                "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg" };
            string[] Extensions = { "xls", "txt", "csv", "bmp" };
            saveFileDialog1.Filter = Filtres[A];
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.DefaultExt = Extensions[A];
            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(NomFichier));
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(NomFichier) + "." + Extensions[A];
        }

        /// <summary>The graph with its cursors as shown, saved as a bmp, png or jpg file.</summary>
        public void FAIRE_BITMAP()
        {
            if (FichierOuvert == 0) return;
            CALCUL_NOM_EXPORT(3);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            Bitmap Image = new Bitmap(pictureBoxFT.Width, pictureBoxFT.Height);
            using (Graphics g = Graphics.FromImage(Image))
            {
                g.DrawImage(grapheFT.NewBitmap, 0, 0, Image.Width, Image.Height);
                g.DrawImage(BitmapCurseur, 0, 0, Image.Width, Image.Height);
                g.DrawImage(BitmapCurseury, 0, 0, Image.Width, Image.Height);
            }
            string Ext = Path.GetExtension(saveFileDialog1.FileName).ToLowerInvariant();
            Image.Save(saveFileDialog1.FileName, Ext == ".png" ? ImageFormat.Png : (Ext == ".jpg" || Ext == ".jpeg") ? ImageFormat.Jpeg : ImageFormat.Bmp);
            Image.Dispose();
        }

        /// <summary>
        /// Page NumeroDeLaPage of NombreDePageTotal: that part of the window APPEL_IMPRESSION saved is
        /// computed and drawn on the page; after the last one the window is put back.
        /// </summary>
        public unsafe void IMPRESSION(System.Drawing.Printing.PrintPageEventArgs e)
        {
            double Duree = SaveDuree_Fenetre / NombreDePageTotal;
            Module1.Setup[0] = SaveOrigine_Fenetre + NumeroDeLaPage * Duree;
            Module1.Setup[1] = Duree;
            grapheFT.ArretDemander = 1;
            for (int i = 0; grapheFT.CalculTerminer == 1 && i < 5000; i++)
                Thread.Sleep(2);
            grapheFT.ArretDemander = 0;
            grapheFT.CALCUL_GRAPH_FT_MEM();
            grapheFT.RECUP_AVEC_FONCTION();
            grapheFT.TRACER_GRAPHE();
            Rectangle Page = e.MarginBounds;
            float k = Math.Min((float)Page.Width / grapheFT.NewBitmap.Width, (float)Page.Height / grapheFT.NewBitmap.Height);
            e.Graphics.DrawImage(grapheFT.NewBitmap, Page.X, Page.Y, grapheFT.NewBitmap.Width * k, grapheFT.NewBitmap.Height * k);
            NumeroDeLaPage++;
            e.HasMorePages = NumeroDeLaPage < NombreDePageTotal;
            if (e.HasMorePages)
                return;
            Module1.Setup[0] = SaveOrigine_Fenetre;
            Module1.Setup[1] = SaveDuree_Fenetre;
            RECALCUL_FORM();
        }
    }
}
