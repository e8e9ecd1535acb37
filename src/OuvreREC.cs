using System;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>
    /// Opens a recording (README, "Recording format"): the handle stays in EnteteFichier->F1 for
    /// grapheft.LEC_MEM, the header is read into EnteteFichier, and the channel choice of the
    /// FiltreFichier dialog is kept in VoiesChoisies for Form1.FICHIER_OUVERT_OK.
    /// </summary>
    public unsafe class OuvreREC
    {
        public t_EnteteREC_GlobalTotal* EnteteFichier;
        public MathScript* Scripts;
        public string NomFichier;
        public string VraiNomFichier;
        public byte FicCompar;
        public tOn_Off_240 VoiesChoisies;   // channels chosen in FiltreFichier
        public byte TypeCalibre = 1;        // 0 full scale of the raw words, 1 min/max of the data
        public bool XY;

        static byte* MessOuvre = Module1.CONVERT_TEXTE(
            "Impossible d'ouvrir le fichier\0Cannot open the file\0Datei kann nicht geöffnet werden\0Impossibile aprire il file\0" +
            "Ce fichier n'est pas un enregistrement\0This file is not a recording\0Diese Datei ist keine Aufzeichnung\0Questo file non è una registrazione\0");

        /// <summary>Closes the file opened before, if any.</summary>
        public void Reset()
        {
            if (EnteteFichier != null && EnteteFichier->F1 > 0)
                Module1._close(EnteteFichier->F1);
            if (EnteteFichier != null)
                EnteteFichier->F1 = 0;
        }

        byte ERREUR(byte NumMess, int Handle)
        {
            if (Handle > 0)
                Module1._close(Handle);
            EnteteFichier->F1 = 0;
            MessageBox.Show(Module1.TEXTE_MESS(MessOuvre, NumMess) + "\n" + NomFichier, "VIEW",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return (byte)(NumMess + 1);
        }

        /// <summary>
        /// 0 when the file opened. Type 0 lets the user choose in FiltreFichier (2 when cancelled),
        /// type 1 takes every channel.
        /// </summary>
        public byte OUVRIR_REC(byte Type)
        {
            Reset();
            if (Scripts == null)
            {
                Scripts = (MathScript*)Module1.@new((uint)sizeof(MathScript));
                Module1.memset(Scripts, 0, (uint)sizeof(MathScript));
            }
            int Handle = Module1._open(VraiNomFichier ?? NomFichier, 0);
            if (Handle < 0)
                return ERREUR(0, 0);
            long Taille = Module1._lseeki64(Handle, 0, 2);
            Module1._lseeki64(Handle, 0, 0);
            int Lu = Module1._read(Handle, EnteteFichier, (uint)sizeof(t_EnteteREC_GlobalTotal));
            // 0..12 are runtime fields: the handle, and the checksum summed below.
            EnteteFichier->F1 = Handle;
            EnteteFichier->SommeControle = 0;
            EnteteFichier->NbValeursLues = 0;
            EnteteFichier->ControleFait = 0;
            byte nv = EnteteFichier->NombreVoie;
            if (Lu < sizeof(t_EnteteREC_GlobalTotal) || nv == 0 || nv > 204 || EnteteFichier->NombreEchantillon <= 0
                || EnteteFichier->NombreMotParEchantillon != nv + (EnteteFichier->VoieLogique != 0 ? 1 : 0)
                || Taille < sizeof(t_EnteteREC_GlobalTotal) + EnteteFichier->NombreEchantillon * EnteteFichier->NombreMotParEchantillon * 2)
                return ERREUR(1, Handle);
            if (EnteteFichier->NombreVoieTotal < nv || EnteteFichier->NombreVoieTotal > 244)
                EnteteFichier->NombreVoieTotal = nv;
            if (EnteteFichier->Version == 1097)
                SOMME_CONTROLE(Handle);
            if (FicCompar == 0) Module1.OUVRE_SCRIPTS(Scripts, EnteteFichier, NomFichier); // a comparison file leaves the open recording's scripts and functions
            VoiesChoisies = new tOn_Off_240();
            fixed (tOn_Off_240* v = &VoiesChoisies)
                for (byte i = 0; i < EnteteFichier->NombreVoieTotal; i++)
                    Module1.AJOUT_ONOFF(v, i);
            XY = false;
            if (Type == 0)
            {
                FiltreFichier Filtre = new FiltreFichier();
                Filtre.EnteteFichier = EnteteFichier;
                Filtre.NomFichier = NomFichier;
                Filtre.TypeCalibre = TypeCalibre;
                Filtre.INIT_FILTRE();
                Filtre.ShowDialog();
                if (Filtre.ValidSortie != 1)
                {
                    Reset();
                    return 2;
                }
                VoiesChoisies = Filtre.VoiesChoisies;
                TypeCalibre = Filtre.TypeCalibre;
                XY = Filtre.XY;
            }
            if (FicCompar == 0) grapheft.LIRE_ANNOT(Handle, EnteteFichier);
            return 0;
        }

        /// <summary>Sum of the sample words (SommeControle) and their count, for the check of CALCUL_GRAPH_FT_MEM.</summary>
        void SOMME_CONTROLE(int Handle)
        {
            long Reste = EnteteFichier->NombreEchantillon * EnteteFichier->NombreMotParEchantillon;
            ushort* Tampon = (ushort*)Module1.@new(65536);
            Module1._lseeki64(Handle, sizeof(t_EnteteREC_GlobalTotal), 0);
            while (Reste > 0)
            {
                int Lu = Module1._read(Handle, Tampon, (uint)Math.Min(Reste * 2, 65536)) / 2;
                if (Lu <= 0)
                    break;
                for (int i = 0; i < Lu; i++)
                    EnteteFichier->SommeControle += Tampon[i];
                EnteteFichier->NbValeursLues += Lu;
                Reste -= Lu;
            }
            Module1.free(Tampon);
        }
    }
}
