/*
 * Checks CSV, text, Excel, bitmap and print output for 200 samples over 1 s, made by
 * Enregistrement.Standard. Exporter opens the recording in a Form1, sets the Module1.Setup window,
 * runs Export.INIT and LANCE_CALCUL, and returns the output file's lines. The CSV separator key is
 * changed only around INIT. Private controls of Export, Form1 and FileDialog are reached through
 * reflection.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VIEW.Tests
{
    /// <summary>Exports of a made recording (200 samples over 1 s from a real date: CH1 ramp 0.001 V per sample, CH2 square, CH3 2 bar).</summary>
    public unsafe class ExportTests
    {
        static Form1 Ouvrir()
        {
            // Over 200 samples in 1 s, sample k sits at k × 5 ms, and CH1 reads k mV.
            string Rec = Enregistrement.Standard(Path.GetTempFileName(), 200, Debut: 1765000000);
            Form1 f = new Form1();
            f.NomFichier = f.OuvrirRecord.NomFichier = Rec;
            Assert.Equal(0, f.OuvrirRecord.OUVRIR_REC(1));
            return f;
        }

        static string[] Exporter(byte Type, double Origine, string CSVAuto = "0", int Pas = 1)
        {
            Form1 f = Ouvrir();
            string Sortie = f.NomFichier + ".out";
            Module1.Setup[0] = Origine;
            // A length of 1 − Origine makes the window run to the recording's end.
            Module1.Setup[1] = 1 - Origine;
            string Avant = Module1.LIRE_CLE("CSVSeparatorAutoDetect");
            Module1.SAUVE_CLE("CSVSeparatorAutoDetect", CSVAuto);
            Export e = new Export { Owner = f, FichierExport = Sortie, TypeFichier = Type };
            e.INIT();
            // The key is put back once INIT has run, or set to "0" when it was missing.
            Module1.SAUVE_CLE("CSVSeparatorAutoDetect", Avant ?? "0");
            if (Pas > 1)
            {
                ((CheckBox)Controle(e, "checkBoxConversion")).Checked = false;
                ((NumericUpDown)Controle(e, "numericUpDown1")).Value = Pas;
            }
            e.LANCE_CALCUL();
            f.OuvrirRecord.Reset();
            return File.ReadAllLines(Sortie);
        }

        static object Controle(Export e, string Nom)
        {
            return typeof(Export).GetField(Nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(e);
        }

        [Fact]
        public void CSV_rows_are_the_samples_of_the_window_with_semicolon_and_decimal_comma()
        {
            // The window from 0.5 to 1 s holds samples 100 to 199, which gives 100 rows after the
            // 3 heading lines. Sample 100 reads CH1 0.1 V, the square low and 2 bar. The last row
            // is sample 199 at 0.995 s.
            string[] l = Exporter(2, 0.5);
            Assert.Equal(3 + 100, l.Length);
            Assert.Equal("Temps;CH1;CH2;CH3", l[1]);
            Assert.Equal("s;V;A;bar", l[2]);
            Assert.Equal("0,5;0,1;0;2", l[3]);
            Assert.Equal("0,995;0,199;0;2", l[102]);
        }

        [Fact]
        public void Text_and_Excel_rows_hold_times_and_values()
        {
            string[] t = Exporter(1, 0);
            Assert.Equal(203, t.Length);
            // Row 5 is sample 2 at 0.01 s, with CH1 at 0.002 V and the square high at 1 A.
            Assert.Equal("0.01\t0.002\t1\t2", t[5]);
            string[] x = Exporter(0, 0);
            Assert.Equal("Temps\tCH1\tCH2\tCH3", x[1]);
            Assert.Equal("0.01\t0.002\t1\t2", x[5]);
        }

        [Fact]
        public void One_sample_out_of_n_gives_fewer_rows()
        {
            string[] l = Exporter(2, 0, Pas: 30);
            Assert.Equal(3 + 7, l.Length);
            Assert.Equal("0,15;0,03;0;2", l[4]);
            Assert.Equal("0,9;0,18;0;2", l[9]);
        }

        [Fact]
        public void The_folder_batch_exports_each_file_whole_whatever_the_window()
        {
            Module1.folder_export = 1;
            string[] l;
            // folder_export is shared, so it goes back to 0 in finally. While it is 1, the 0.5
            // window is ignored and all 200 samples are written.
            try { l = Exporter(2, 0.5); }
            finally { Module1.folder_export = 0; }
            Assert.Equal(3 + 200, l.Length);
            Assert.Equal("0;0;1;2", l[3]);
            Assert.Equal("0,995;0,199;0;2", l[202]);
        }

        [Fact]
        public void Separator_option_takes_the_regional_list_separator()
        {
            CultureInfo Avant = Thread.CurrentThread.CurrentCulture;
            // The en-US culture uses a comma as list separator and a point as decimal mark. The
            // old culture is set back before the asserts.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            string[] l = Exporter(2, 0, "1");
            Thread.CurrentThread.CurrentCulture = Avant;
            Assert.Equal("0.01,0.002,1,2", l[5]);
        }

        [Fact]
        public void The_bitmap_export_writes_the_graph_as_shown()
        {
            string[] Recents = { Module1.LIRE_CLE("V1"), Module1.LIRE_CLE("V2"), Module1.LIRE_CLE("V3"), Module1.LIRE_CLE("V4") };
            Form1 f = new Form1();
            f.Show();
            string Rec = Enregistrement.Standard(Path.GetTempFileName()), Sortie = Rec + ".bmp";
            f.APPEL_FICHIER(Rec, Rec, 1);
            // The loop waits up to 1000 × 10 ms for DemandeCalcul to return to 0 and
            // CalculTerminer to reach 2.
            for (int i = 0; i < 1000 && (f.DemandeCalcul != 0 || f.grapheFT.CalculTerminer != 2); i++)
                Thread.Sleep(10);
            f.TIMER1();
            // the save dialog is answered as a user does: the name typed, then its Save button
            SaveFileDialog D = (SaveFileDialog)typeof(Form1).GetField("saveFileDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // The save dialog is modal, so a one-shot timer types the name into its private combo
            // box and presses its Save button.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                t.Stop();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(D)).Text = Sortie;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(D)).PerformClick();
            };
            t.Start();
            f.FAIRE_BITMAP();
            // "BM" opens a Windows bitmap file. Pixels are then compared every 7 px on their RGB
            // bits only, since alpha is masked off.
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Sortie), 0, 2));
            using (Bitmap b = new Bitmap(Sortie))
            {
                Bitmap g = f.grapheFT.NewBitmap;
                Assert.Equal(g.Size, b.Size);
                for (int x = 0; x < b.Width; x += 7)
                    for (int y = 0; y < b.Height; y += 7)
                        Assert.Equal(g.GetPixel(x, y).ToArgb() & 0xFFFFFF, b.GetPixel(x, y).ToArgb() & 0xFFFFFF);
            }
            f.OuvrirRecord.Reset();
            f.Close();
            // Opening a file changes the recent-file keys V1 to V4, so their earlier values are
            // written back.
            for (int i = 0; i < 4; i++)
                Module1.SAUVE_CLE("V" + (i + 1), Recents[i]);
        }

        [Fact]
        public void Printing_two_pages_gives_the_two_halves_then_the_window_back()
        {
            Form1 f = Ouvrir();
            Module1.Setup[0] = 0;
            Module1.Setup[1] = 1;
            f.RESIZE_FORM();
            f.grapheFT.TitreGraphique = f.grapheFT.TitreGraphique2 = "";
            f.SaveOrigine_Fenetre = 0;
            f.SaveDuree_Fenetre = 1;
            // Two pages over a 1 s window each show 0.5 s, with page p starting p × 0.5 s after
            // the recording's start. HasMorePages is true only after the first page.
            f.NombreDePageTotal = 2;
            f.NumeroDeLaPage = 0;
            Bitmap Page = new Bitmap(1100, 850);
            PrintPageEventArgs e = new PrintPageEventArgs(Graphics.FromImage(Page), new Rectangle(50, 50, 1000, 750), new Rectangle(0, 0, 1100, 850), null);
            for (int p = 0; p < 2; p++)
            {
                f.IMPRESSION(e);
                Assert.Equal(p * 0.5, f.grapheFT.DebutTemps - 1765000000);
                Assert.Equal(0.5, f.grapheFT.TempsTotal);
                Assert.Equal(p == 0, e.HasMorePages);
            }
            // A new Bitmap is transparent, so alpha 255 at (300, 300) shows that the page was
            // painted there.
            Assert.Equal(255, Page.GetPixel(300, 300).A);
            // After the last page, the window length is back to 1.
            Assert.Equal(1.0, Module1.Setup[1]);
            f.OuvrirRecord.Reset();
        }
    }
}
