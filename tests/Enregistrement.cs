using System;
using System.IO;

namespace VIEW.Tests
{
    /// <summary>
    /// Writes a recording as README's format section describes: the header, then the samples.
    /// Channel i has Zero 32768 and Pente Pentes[i]; Valeurs[k][i] is the raw word of sample k.
    /// </summary>
    public unsafe static class Enregistrement
    {
        public static string Ecrire(string Fichier, ushort[][] Valeurs, string[] Noms, string[] Unites, float[] Pentes,
            double Duree = 1.0, double Debut = 0.0, bool Logique = false, short Version = 1097)
        {
            int nv = Noms.Length;
            byte[] h = new byte[sizeof(t_EnteteREC_GlobalTotal)];
            fixed (byte* p = h)
            {
                *(long*)(p + 24) = Valeurs.Length;
                p[40] = p[41] = (byte)nv;
                p[43] = (byte)(nv + (Logique ? 1 : 0));
                p[44] = 1;
                p[65] = (byte)(Logique ? 1 : 0);
                *(double*)(p + 72) = Debut;
                *(double*)(p + 80) = Duree;
                *(short*)(p + 94) = Version;
                for (int i = 0; i < nv; i++)
                {
                    *(float*)(p + 104 + i * 72) = 32768f;
                    *(float*)(p + 104 + i * 72 + 4) = Pentes[i];
                    Texte(p + 18260 + i * 131, Noms[i]);
                    Texte(p + 18260 + i * 131 + 100, Unites[i]);
                }
                int Somme = 0;
                foreach (ushort[] Ech in Valeurs) foreach (ushort v in Ech) Somme += v;
                *(short*)(p + 98) = (short)(Somme & 0xFFFF);
            }
            using (BinaryWriter w = new BinaryWriter(File.Create(Fichier)))
            {
                w.Write(h);
                foreach (ushort[] Ech in Valeurs) foreach (ushort v in Ech) w.Write(v);
            }
            return Fichier;
        }

        static void Texte(byte* p, string s)
        {
            for (int i = 0; i < s.Length; i++) p[i] = (byte)s[i];
        }

        /// <summary>Three channels over n samples: a ramp (V), a square wave of 5 periods (A), a constant (bar).</summary>
        public static string Standard(string Fichier, int n = 5000, double Duree = 1.0, double Debut = 0.0)
        {
            ushort[][] v = new ushort[n][];
            for (int k = 0; k < n; k++)
            {
                v[k] = new ushort[] { (ushort)(32768 + k % 2000), (ushort)(32768 + ((k * 10 / n) % 2 == 0 ? 1000 : 0)), 33768 };
            }
            return Ecrire(Fichier, v, new[] { "CH1", "CH2", "CH3" }, new[] { "V", "A", "bar" }, new[] { 0.001f, 0.001f, 0.002f }, Duree, Debut);
        }

        /// <summary>Standard with nf functions computed by scripts (the first named S), Scripts in the .scr beside it.</summary>
        public static string AvecScripts(string Fichier, byte nf, string Scripts)
        {
            byte[] b = File.ReadAllBytes(Standard(Fichier));
            b[41] = (byte)(3 + nf); b[42] = nf; b[45] = 1;
            b[18260 + 3 * 131] = (byte)'S';
            File.WriteAllBytes(Fichier, b);
            File.WriteAllText(Path.ChangeExtension(Fichier, ".scr"), Scripts);
            return Fichier;
        }
    }
}
