/*
 * These tests cover annotations. They check that annotations are saved into the recording and read
 * back when it is opened again. They check that erasing stops at zero and hides the save commands,
 * that the annotation window reopens where it was left, and that an annotation is drawn at its
 * time after the window changes. Each test opens a fresh standard recording, fixes the graph
 * geometry and places annotations through CREATION_ANNOTATION with a pixel position.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace VIEW.Tests
{
    public unsafe class AnnotationTests
    {
        // Form1 with a recording open (every channel) and a graph area of 500 x 400 at (10, 20)
        // showing 0.5 s from 0.5 s
        static Form1 Ouvert(string Fichier)
        {
            Form1 F = new Form1();
            F.OuvrirRecord.NomFichier = Enregistrement.Standard(Path.Combine(Path.GetTempPath(), Fichier));
            // OUVRIR_REC gives 0 when the recording opened.
            Assert.Equal(0, F.OuvrirRecord.OUVRIR_REC(1));
            F.FichierOuvert = 1;
            grapheft g = F.grapheFT;
            // With this window, x = 10 + (t - 0.5) / 0.5 × 500 and the height is (y - 20) / 400.
            // For example, (110, 120) gives t = 0.6 and height 0.25.
            g.DebutTemps = 0.5; g.TempsTotal = 0.5;
            g.DebutScrollX = 10; g.ScrollX = 500; g.DebutScrollY = 20; g.ScrollY = 400;
            return F;
        }

        static void Ajout(Form1 F, string Texte, int X, int Y)
        {
            grapheft.TexteAnnot = Texte;
            F.SauvePositionXAnnot = X; F.SauvePositionYAnnot = Y;
            F.CREATION_ANNOTATION();
        }

        [Fact]
        public void Annotations_saved_are_read_back_when_the_recording_opens()
        {
            Form1 F = Ouvert("annot_relu.rec");
            Assert.Equal(0, grapheft.NombreAnnot);
            Ajout(F, "Pic", 110, 120);
            Ajout(F, "Creux", 10, 20);
            Assert.True(F.sauverFichierAvecAnnotationToolStripMenuItem.Available);
            F.SAVE_ANNOT();
            // The length expects one 4-byte count plus 144 bytes for each of the 2 annotations, so
            // the second save does not append them again.
            F.SAVE_ANNOT();
            Assert.False(F.sauverFichierAvecAnnotationToolStripMenuItem.Available);
            Assert.Equal(50360 + 5000 * 3 * 2 + 4 + 2 * 144, new FileInfo(F.OuvrirRecord.NomFichier).Length);
            // The count is cleared so that only reading the file can bring it back to 2;
            // NombreAnnotEnPlus 0 means none is left unsaved.
            grapheft.NombreAnnot = 0;
            Assert.Equal(0, F.OuvrirRecord.OUVRIR_REC(1));
            Assert.Equal(2, grapheft.NombreAnnot);
            Assert.Equal(0, Module1.NombreAnnotEnPlus);
            Assert.Equal(0.6, grapheft.TabAnnot[0].Temps, 9);
            Assert.Equal(0.25f, grapheft.TabAnnot[0].Hauteur);
            Assert.Equal("Pic", new string((sbyte*)grapheft.TabAnnot[0].Texte));
            Assert.Equal(0.5, grapheft.TabAnnot[1].Temps, 9);
        }

        [Fact]
        public void Erasing_stops_at_zero_and_hides_save()
        {
            Form1 F = Ouvert("annot_efface.rec");
            Ajout(F, "A", 100, 100);
            Ajout(F, "B", 200, 100);
            // x = 600 lies right of the graph's end at 10 + 500, so no annotation is added and the
            // count stays 2.
            Ajout(F, "hors du graphique", 600, 100);
            Assert.Equal(2, Module1.NombreAnnotEnPlus);
            // Three erasures for two annotations: the count must stop at 0.
            for (int i = 0; i < 3; i++)
                F.FormAnnot.EFFACE_ANNOT();
            Assert.Equal(0, Module1.NombreAnnotEnPlus);
            Assert.False(F.sauverFichierAvecAnnotationToolStripMenuItem.Available);
            Assert.False(F.FormAnnot.buttonSave.Visible);
            F.FormAnnot.Close();
        }

        [Fact]
        public void The_annotation_window_reopens_where_it_was_closed_even_left_of_the_screen()
        {
            Form1 F = Ouvert("annot_place.rec");
            // The shared window position is saved and restored so that other tests are not
            // affected.
            int X = Module1.PosAnnotX, Y = Module1.PosAnnotY;
            F.APPEL_ANNOT();
            F.FormAnnot.Location = new Point(-10, 30);
            // The first call opens the window, the second closes it and the third reopens it at
            // its last position, even with a negative x.
            F.APPEL_ANNOT();    // the button again closes it
            F.APPEL_ANNOT();
            Assert.Equal(new Point(-10, 30), F.FormAnnot.Location);
            F.FormAnnot.Close();
            Module1.PosAnnotX = X; Module1.PosAnnotY = Y;
        }

        [Fact]
        public void An_annotation_stays_at_its_time_when_zooming()
        {
            Form1 F = Ouvert("annot_zoom.rec");
            grapheft g = F.grapheFT;
            grapheft.CouleurAnnot = Color.White.ToArgb();
            // Pixel (260, 220) gives t = 0.5 + 250 / 500 × 0.5 = 0.75.
            Ajout(F, "T", 260, 220);
            g.gp = Graphics.FromImage(g.NewBitmap = new Bitmap(600, 500));
            // The window is now 0.6..0.85 s, so t = 0.75 is drawn at x = 10 + (0.75 - 0.6) / 0.25
            // × 500 = 310, and the old x of 260 must stay black.
            g.DebutTemps = 0.6; g.TempsTotal = 0.25;
            g.gp.Clear(Color.Black);
            g.AFF_ANNOT();
            Assert.Equal(Color.White.ToArgb(), g.NewBitmap.GetPixel(310, 220).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), g.NewBitmap.GetPixel(260, 220).ToArgb());
        }
    }
}
