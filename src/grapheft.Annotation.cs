using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VIEW
{
    // Annotation (144 bytes, as stored after the samples): time in seconds from the start of the
    // recording, height as a fraction of the graph area from its top, ARGB colour, 1 for vertical
    // text, the text zero-terminated.
    [StructLayout(LayoutKind.Explicit, Size = 144)]
    public unsafe struct tAnnotation
    {
        [FieldOffset(0)] public double Temps;
        [FieldOffset(8)] public float Hauteur;
        [FieldOffset(12)] public int Couleur;
        [FieldOffset(16)] public byte Verticale;
        [FieldOffset(17)] public fixed byte Texte[127];
    }

    public partial class grapheft
    {
        // Annotations of the recording open: 0..NombreAnnot-1 read from the file (anciennes), then
        // the Module1.NombreAnnotEnPlus added since (nouvelles).
        public const int MaxAnnot = 1000;
        public static unsafe tAnnotation* TabAnnot = (tAnnotation*)Module1.@new((uint)(MaxAnnot * sizeof(tAnnotation)));
        public static int NombreAnnot;
        // Texte, couleur du prochain ajout (Ajout_Annotation) et affichage des annotations
        public static string TexteAnnot;
        public static int CouleurAnnot = Color.White.ToArgb();
        public static byte AffAnnot = 1;

        public void AFF_ANNOT_ANCIEN()
        {
            AFF_ANNOT_TABLE(0, NombreAnnot);
        }

        public void AFF_ANNOT_NOUVEAU()
        {
            AFF_ANNOT_TABLE(NombreAnnot, NombreAnnot + Module1.NombreAnnotEnPlus);
        }

        // Origin of the window shown, in seconds from the start of the recording
        unsafe double ORIGINE_FENETRE()
        {
            return DebutTemps - EnteteFichier->TempsDebut;
        }

        // Each annotation at its time and height in the graph area, a mark at the point and the text beside it
        unsafe void AFF_ANNOT_TABLE(int Debut, int Fin)
        {
            if (AffAnnot == 0 || gp == null || TempsTotal <= 0 || ScrollX <= 0 || ScrollY <= 0)
                return;
            gp.SetClip(new Rectangle(DebutScrollX, DebutScrollY, ScrollX + 1, ScrollY + 1));
            for (int i = Debut; i < Fin; i++)
            {
                tAnnotation* A = TabAnnot + i;
                float X = (float)(DebutScrollX + (A->Temps - ORIGINE_FENETRE()) * ScrollX / TempsTotal);
                float Y = DebutScrollY + A->Hauteur * ScrollY;
                SolidBrush B = new SolidBrush(Color.FromArgb(A->Couleur));
                gp.FillRectangle(B, X - 2, Y - 2, 5, 5);
                string Texte = new string((sbyte*)A->Texte);
                // vertical text reads downwards from the mark
                gp.TranslateTransform(X, Y);
                if (A->Verticale == 1)
                    gp.RotateTransform(90);
                gp.DrawString(Texte, FontBaseDetemps, B, 4, -HauteurCarac / 2);
                gp.ResetTransform();
            }
            gp.ResetClip();
        }

        /// <summary>
        /// Adds TexteAnnot at the point X, Y of the graph bitmap, kept as time and height so that it
        /// follows zoom and scroll. 0 when nothing was added: no text, table full, point outside the
        /// graph area.
        /// </summary>
        public unsafe byte AJOUT_ANNOT(int X, int Y, byte Verticale)
        {
            int n = NombreAnnot + Module1.NombreAnnotEnPlus;
            if (string.IsNullOrEmpty(TexteAnnot) || n >= MaxAnnot || TempsTotal <= 0 || ScrollX <= 0 || ScrollY <= 0
                || X < DebutScrollX || X > DebutScrollX + ScrollX || Y < DebutScrollY || Y > DebutScrollY + ScrollY)
                return 0;
            tAnnotation* A = TabAnnot + n;
            A->Temps = ORIGINE_FENETRE() + (double)(X - DebutScrollX) * TempsTotal / ScrollX;
            A->Hauteur = (float)(Y - DebutScrollY) / ScrollY;
            A->Couleur = CouleurAnnot;
            A->Verticale = Verticale;
            byte[] b = System.Text.Encoding.Default.GetBytes(TexteAnnot);
            int L = Math.Min(b.Length, 126);
            Marshal.Copy(b, 0, (IntPtr)A->Texte, L);
            A->Texte[L] = 0;
            Module1.NombreAnnotEnPlus++;
            return 1;
        }

        static unsafe long FIN_ECHANTILLONS(t_EnteteREC_GlobalTotal* Entete)
        {
            return sizeof(t_EnteteREC_GlobalTotal) + Entete->NombreEchantillon * Entete->NombreMotParEchantillon * 2;
        }

        /// <summary>
        /// From OUVRIR_REC: the annotation block after the samples (README), if any, becomes the
        /// annotations of the recording; those added to the previous one are dropped.
        /// </summary>
        public static unsafe void LIRE_ANNOT(int Handle, t_EnteteREC_GlobalTotal* Entete)
        {
            int n = 0;
            NombreAnnot = 0;
            Module1.NombreAnnotEnPlus = 0;
            Module1._lseeki64(Handle, FIN_ECHANTILLONS(Entete), 0);
            if (Module1._read(Handle, &n, 4) == 4 && n > 0)
                NombreAnnot = Math.Max(0, Module1._read(Handle, TabAnnot, (uint)(Math.Min(n, MaxAnnot) * sizeof(tAnnotation)))) / sizeof(tAnnotation);
        }

        /// <summary>
        /// Writes every annotation, old and new, as the block after the samples of the file, which
        /// replaces the one it held. The new ones then count as stored. 0 when the file cannot be written.
        /// </summary>
        public static unsafe byte ECRIRE_ANNOT(string NomFichier, t_EnteteREC_GlobalTotal* Entete)
        {
            int n = NombreAnnot + Module1.NombreAnnotEnPlus;
            byte[] Bloc = new byte[4 + n * sizeof(tAnnotation)];
            fixed (byte* p = Bloc)
            {
                *(int*)p = n;
                Buffer.MemoryCopy(TabAnnot, p + 4, Bloc.Length - 4, Bloc.Length - 4);
            }
            try
            {
                using (FileStream F = new FileStream(NomFichier, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    F.SetLength(FIN_ECHANTILLONS(Entete));
                    F.Seek(0, SeekOrigin.End);
                    F.Write(Bloc, 0, Bloc.Length);
                }
            }
            catch (Exception)
            {
                return 0;
            }
            NombreAnnot = n;
            Module1.NombreAnnotEnPlus = 0;
            return 1;
        }
    }
}
