using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        static unsafe byte* MessConf = Module1.CONVERT_TEXTE(
            "Configurations (*.cfg)|*.cfg\0Configurations (*.cfg)|*.cfg\0Konfigurationen (*.cfg)|*.cfg\0Configurazioni (*.cfg)|*.cfg\0" +
            "Ce fichier n'est pas une configuration\0This file is not a configuration\0Diese Datei ist keine Konfiguration\0" +
            "Questo file non è una configurazione\0");

        static unsafe string TEXTE_CONF(byte NumMess)
        {
            return new string((sbyte*)Module1.POS_MESS_C(MessConf, NumMess));
        }

        /// <summary>
        /// Opens the settings dialog on the page and channel given. Its changes show at once; OK
        /// keeps them, Exit puts back the configuration, the header's channel entries (names,
        /// functions), the scales, the titles and the time window as they were.
        /// </summary>
        public unsafe void APPEL_RETICULE(byte Page, byte Voie)
        {
            tConfig* C = grapheFT.SavConf;
            if (FichierOuvert == 0 || C == null)
                return;
            Module1.SavConf = C;
            int Taille = sizeof(tConfig), TailleEntete = sizeof(t_EnteteREC_GlobalTotal) - 104;
            byte* Copie = (byte*)Module1.@new((uint)(Taille + TailleEntete));
            Buffer.MemoryCopy(C, Copie, Taille, Taille);
            Buffer.MemoryCopy((byte*)EnteteFichier + 104, Copie + Taille, TailleEntete, TailleEntete);
            float[] Min = (float[])grapheFT.TabCalculMin.Clone(), Max = (float[])grapheFT.TabCalculMax.Clone();
            string Entete = MessageEntete, Titre = MessageTitreEntete;
            double Origine = Module1.Setup[0], Duree = Module1.Setup[1];

            Retic Reglages = new Retic();
            Reglages.maForm1 = this;
            Reglages.SavConf = C;
            Reglages.FontBase = grapheFT.FontBaseDetemps;
            Reglages.NomFichier = NomFichier;
            Reglages.PageAAfficher = Page;
            Reglages.NumeroVoie = Voie;
            Reglages.PremiereInit();
            Reglages.ShowDialog(this);

            if (Reglages.OnAModifierLaConfig != 1)
            {
                Buffer.MemoryCopy(Copie, C, Taille, Taille);
                Buffer.MemoryCopy(Copie + Taille, (byte*)EnteteFichier + 104, TailleEntete, TailleEntete);
                grapheFT.TabCalculMin = Min;
                grapheFT.TabCalculMax = Max;
                MessageEntete = Entete;
                MessageTitreEntete = Titre;
                if (Origine != Module1.Setup[0] || Duree != Module1.Setup[1])
                {
                    Module1.Setup[0] = Origine;
                    Module1.Setup[1] = Duree;
                    RECALCUL_FORM();
                }
            }
            Module1.free(Copie);
            RESIZE_FORM();
        }

        /// <summary>
        /// Reads a display configuration that SAUVE_CONF wrote (NomConf, else chosen in a dialog), with
        /// the channel scales when the file holds them; the channels of the open file are kept.
        /// </summary>
        public unsafe void OUVRIR_CONF(string NomConf = null)
        {
            OpenFileDialog Dialogue = new OpenFileDialog();
            Dialogue.Filter = TEXTE_CONF(0);
            Dialogue.Title = TEXTE_FORM1(4);
            if (NomConf == null && Dialogue.ShowDialog(this) == DialogResult.OK)
                NomConf = Dialogue.FileName;
            if (NomConf == null)
                return;
            byte[] Octets = File.Exists(NomConf) ? File.ReadAllBytes(NomConf) : new byte[0];
            int Taille = sizeof(tConfig), Echelles = 2 * 245 * sizeof(float);
            if (Octets.Length != Taille && Octets.Length != Taille + Echelles)
            {
                MessageBox.Show(TEXTE_CONF(1) + "\n" + NomConf, "VIEW", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            tConfig* C = grapheFT.SavConf;
            tOn_Off_240 Fichier = C->OnOff240Fichier;
            Marshal.Copy(Octets, 0, (IntPtr)C, Taille);
            C->OnOff240Fichier = Fichier;
            if (Octets.Length > Taille)
            {
                Buffer.BlockCopy(Octets, Taille, grapheFT.TabCalculMin, 0, Echelles / 2);
                Buffer.BlockCopy(Octets, Taille + Echelles / 2, grapheFT.TabCalculMax, 0, Echelles / 2);
            }
            Module1.COHER_RETIC_(&C->retEcran);
            RESIZE_FORM();
        }

        /// <summary>
        /// Writes the display configuration to NomConf, else a file chosen in a dialog: tConfig as it is,
        /// then the scales of the 245 channels (TabCalculMin, then TabCalculMax).
        /// </summary>
        public unsafe void SAUVE_CONF(string NomConf = null)
        {
            SaveFileDialog Dialogue = new SaveFileDialog();
            Dialogue.Filter = TEXTE_CONF(0);
            Dialogue.Title = TEXTE_FORM1(5);
            if (NomConf == null && Dialogue.ShowDialog(this) == DialogResult.OK)
                NomConf = Dialogue.FileName;
            if (NomConf == null)
                return;
            int Taille = sizeof(tConfig), Echelles = 245 * sizeof(float);
            byte[] Octets = new byte[Taille + 2 * Echelles];
            Marshal.Copy((IntPtr)grapheFT.SavConf, Octets, 0, Taille);
            Buffer.BlockCopy(grapheFT.TabCalculMin, 0, Octets, Taille, Echelles);
            Buffer.BlockCopy(grapheFT.TabCalculMax, 0, Octets, Taille + Echelles, Echelles);
            File.WriteAllBytes(NomConf, Octets);
        }

        /// <summary>
        /// Back to the configuration of the first start (grapheft.CONF_DEFAUT), with what
        /// FICHIER_OUVERT_OK sets for the open file (grapheft.CONF_VOIES): channels, XY, screens, scales.
        /// </summary>
        public unsafe void RESET_CONF_SPT()
        {
            grapheFT.CONF_DEFAUT();
            if (FichierOuvert == 1)
                grapheFT.CONF_VOIES(OuvrirRecord);
            RESIZE_FORM();
        }
    }
}
