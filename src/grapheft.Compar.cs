/*
 * Draws a second "comparison" recording over the open one, channel by channel, as dashed lines.
 * CALCUL_COMPAR reads the comparison file through its own handle, one page of words at a time. It
 * reduces the samples to a min and max per screen column, aligned on the window of the main
 * recording and measured from each file's own start. AFF_COMPAR calls it with the width of the
 * plot, then joins those pairs into polylines on each shown channel's screen and scale. It breaks
 * the line wherever a column has no sample.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace VIEW
{
    public partial class grapheft
    {
        /// <summary>
        /// Filled by CALCUL_COMPAR and read right after by AFF_COMPAR, so they are rebuilt on each
        /// drawing.
        /// </summary>
        public float[,] ComparMin;  // [channel, column] of the comparison recording, NaN without a sample
        public float[,] ComparMax;

        //******************************************************************************
        // Values of the comparison recording E over the window (DebutTemps, TempsTotal) on the
        // time base of the first, both measured from their own start: per column the min and
        // max of each recorded channel, (raw - Zero) * Pente
        //******************************************************************************
        public unsafe void CALCUL_COMPAR(t_EnteteREC_GlobalTotal* E, int Colonnes)
        {
            int nv = E->NombreVoie, nm = E->NombreMotParEchantillon;
            long N = E->NombreEchantillon, Page = -1;
            ComparMin = new float[nv, Colonnes];
            ComparMax = new float[nv, Colonnes];
            // The buffer length is rounded down to a whole number of samples, so a sample never
            // straddles two pages; with nm = 3 it holds 32766 words.
            ushort[] Tampon = new ushort[32768 - 32768 % nm];
            // Pas is the time of one sample, Origine is the window start measured from the main
            // file's start, and Largeur is the time covered by one column.
            double Pas = E->Duree / N, Origine = DebutTemps - EnteteFichier->TempsDebut, Largeur = TempsTotal / Colonnes;
            for (int c = 0; c < Colonnes; c++)
            {
                double t0 = Origine + c * Largeur;
                // k0 is the first sample at or after the column start and k1 the last one before
                // its end; with Pas 0.01, t0 0.025 and Largeur 0.02 this gives k0 = 3 and k1 = 4.
                long k0 = (long)Math.Ceiling(t0 / Pas), k1 = (long)Math.Ceiling((t0 + Largeur) / Pas) - 1;
                // A column narrower than a sample can hold none (Pas 1, t0 2.3, Largeur 0.5 gives
                // k0 3, k1 2), so the sample at or before its start is used instead.
                if (k1 < k0)
                    k0 = k1 = (long)Math.Floor(t0 / Pas);
                // After clamping to the recording, k0 > k1 means the column lies wholly outside
                // it.
                k0 = Math.Max(0, k0);
                k1 = Math.Min(N - 1, k1);
                for (int e = 0; e < nv; e++)
                {
                    // An empty column is NaN, which AFF_COMPAR treats as a gap; otherwise the
                    // extremes start so the first sample replaces them.
                    ComparMin[e, c] = (k0 > k1) ? float.NaN : float.MaxValue;
                    ComparMax[e, c] = (k0 > k1) ? float.NaN : float.MinValue;
                }
                for (long k = k0; k <= k1; k++)
                {
                    long Mot = k * nm;
                    // Page starts at -1, so the first sample always triggers a read; later reads
                    // happen only when a sample falls in another page.
                    if (Mot / Tampon.Length != Page)
                    {
                        Page = Mot / Tampon.Length;
                        // The byte offset skips the header and then Page pages of two-byte words.
                        Module1._lseeki64(E->F1, sizeof(t_EnteteREC_GlobalTotal) + Page * Tampon.Length * 2, 0);
                        fixed (ushort* p = Tampon)
                            Module1._read(E->F1, p, (uint)Tampon.Length * 2);
                    }
                    for (int e = 0; e < nv; e++)
                    {
                        ushort Brut = Tampon[Mot % Tampon.Length + e];
                        // Signed channels reinterpret the word as a short, so 0xFFFF reads as -1
                        // rather than 65535 before Zero and Pente are applied.
                        float V = ((E->NFonction[e].Signe == 1 ? (short)Brut : Brut) - E->TypeVoie[e].Zero) * E->TypeVoie[e].Pente;
                        ComparMin[e, c] = Math.Min(ComparMin[e, c], V);
                        ComparMax[e, c] = Math.Max(ComparMax[e, c], V);
                    }
                }
            }
        }

        //******************************************************************************
        // Comparison recording (OUVRE_COMPAR of Form1 or Form_main) drawn dashed over the channels of
        // the same number, in their colour, screen and scale, with its file name at the top
        //******************************************************************************
        public unsafe void AFF_COMPAR()
        {
            // The forms come from Form1 when it exists, otherwise from Form_main.
            bool F1 = maForm1 != null;
            OuvreREC O = F1 ? maForm1.OuvrirRecord : maForm_main?.OuvrirRecord, Compar = F1 ? maForm1.OuvreCompar : maForm_main?.OuvreCompar;
            // Nothing is drawn unless a comparison file has been opened.
            if (O == null || O.FicCompar != 1)
                return;
            t_EnteteREC_GlobalTotal* E = F1 ? maForm1.EnteteCompare : maForm_main.EnteteCompare;
            if (E->F1 <= 0)
                return;
            tConfig* C = SavConf;
            // One column per pixel of the plot width.
            CALCUL_COMPAR(E, ScrollX);
            // Only channel numbers present in both recordings are drawn.
            for (byte e = 0; e < Math.Min(E->NombreVoie, EnteteFichier->NombreVoie); e++)
            {
                if (!VOIE_AFFICHEE(e))
                    continue;
                float H, B;
                BORNES_ECRAN(e, out H, out B);
                int Haut = (int)H, Bas = (int)B;
                Pen Crayon = new Pen(Color.FromArgb(C->CouleurEntree[e]), Math.Max((byte)1, C->EpaisseurVoie[e])) { DashPattern = new float[] { 6, 4 } };
                // The clip keeps each dashed curve inside its own screen; the +1 includes the
                // border lines.
                gp.SetClip(new Rectangle(DebutScrollX, Haut, ScrollX + 1, Bas - Haut + 1));
                System.Collections.Generic.List<PointF> Points = new System.Collections.Generic.List<PointF>();
                // The loop runs one past the last column so that the final polyline is flushed.
                for (int c = 0; c <= ScrollX; c++)
                {
                    // The c == ScrollX test comes first, so ComparMin, which has ScrollX columns,
                    // is never indexed past its end.
                    if (c == ScrollX || float.IsNaN(ComparMin[e, c]))
                    {
                        if (Points.Count > 1)
                            gp.DrawLines(Crayon, Points.ToArray());
                        Points.Clear();
                        continue;
                    }
                    // min and max of the column, from the one nearer the previous point
                    float y1 = POSITION_Y(e, ComparMin[e, c]), y2 = POSITION_Y(e, ComparMax[e, c]);
                    // If the previous point is at 100, min maps to 150 and max to 105, then the
                    // pair is swapped so the line goes 100, 105, 150 without a back-and-forth
                    // stroke.
                    if (Points.Count > 0 && Math.Abs(y2 - Points[Points.Count - 1].Y) < Math.Abs(y1 - Points[Points.Count - 1].Y))
                        (y1, y2) = (y2, y1);
                    Points.Add(new PointF(DebutScrollX + c, y1));
                    if (y2 != y1)
                        Points.Add(new PointF(DebutScrollX + c, y2));
                }
                gp.ResetClip();
            }
            // The label begins at the horizontal middle of the plot, at the top of the image.
            gp.DrawString("- - " + Path.GetFileName(Compar.NomFichier), FontBaseDetemps,
                new SolidBrush(Color.FromArgb(C->CouleurFontNomFichier)), DebutScrollX + ScrollX / 2, 4);
        }
    }
}
