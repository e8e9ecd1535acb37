/*
 * Fills and then reads back the dialog that chooses channels before a recording is shown.
 * INIT_FILTRE reads the header: its start time becomes the trigger date, and every channel is
 * listed as "name (unit)" and selected. It also sets the range, screen and under-sampling radio
 * buttons from the current values. CEST_OK turns the selection into VoiesChoisies, writes the
 * screen count into the header and the under-sampling choice into Module1, and then sets
 * ValidSortie to 1. EnteteFichier must be assigned before INIT_FILTRE runs. Any way of closing
 * other than CEST_OK leaves ValidSortie at 0.
 */
using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FiltreFichier
    {
        /// <summary>
        /// Set by the caller. INIT_FILTRE only reads it, and CEST_OK writes NombreEcran back into
        /// it.
        /// </summary>
        public unsafe t_EnteteREC_GlobalTotal* EnteteFichier;
        /// <summary>
        /// Rebuilt from nothing on each CEST_OK, so a previous choice never carries over.
        /// </summary>
        public tOn_Off_240 VoiesChoisies;
        /// <summary>
        /// True only when checkBoxXY is both visible and checked at the moment OK is pressed.
        /// </summary>
        public bool XY;
        // Under-sampling ratio of each radio button radioButtonUS1..US22.
        static readonly uint[] RapportUS = { 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25, 30, 40, 50, 60, 75, 100, 200, 500, 1000, 2000 };

        /// <summary>
        /// Twelve messages with four languages each, read by index 0 to 11 through TEXTE_FILTRE.
        /// </summary>
        static unsafe byte* MessFiltre = Module1.CONVERT_TEXTE(
            "Choix des voies\0Channel choice\0Kanalauswahl\0Scelta dei canali\0" +
            "Fichier : \0File: \0Datei: \0File: \0" +
            "Déclenchement : \0Trigger: \0Auslösung: \0Trigger: \0" +
            "Pleine échelle\0Full scale\0Vollausschlag\0Fondo scala\0" +
            "Min / max des données\0Data min / max\0Min / Max der Daten\0Min / max dei dati\0" +
            "Ecrans\0Screens\0Bildschirme\0Schermi\0" +
            "Configuration précédente\0Previous layout\0Vorherige Anordnung\0Configurazione precedente\0" +
            "Un seul écran\0One screen\0Ein Bildschirm\0Uno schermo\0" +
            "Un écran par voie\0One screen per channel\0Ein Bildschirm pro Kanal\0Uno schermo per canale\0" +
            "Annuler\0Cancel\0Abbrechen\0Annulla\0" +
            "Sous-échantillonnage\0Under-sampling\0Unterabtastung\0Sottocampionamento\0" +
            "Calibre\0Range\0Messbereich\0Portata\0");

        static unsafe string TEXTE_FILTRE(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessFiltre, NumMess);
        }

        /// <summary>
        /// The order must match RapportUS, because button k takes RapportUS[k]. Both arrays hold 22
        /// entries.
        /// </summary>
        RadioButton[] BOUTONS_US()
        {
            return new RadioButton[] { radioButtonUS1, radioButtonUS2, radioButtonUS3, radioButtonUS4, radioButtonUS5, radioButtonUS6,
                radioButtonUS7, radioButtonUS8, radioButtonUS9, radioButtonUS10, radioButtonUS11, radioButtonUS12, radioButtonUS13,
                radioButtonUS14, radioButtonUS15, radioButtonUS16, radioButtonUS17, radioButtonUS18, radioButtonUS19, radioButtonUS20,
                radioButtonUS21, radioButtonUS22 };
        }

        /// <summary>Fills the dialog from the header: file name, trigger date, channel list, texts.</summary>
        public unsafe void INIT_FILTRE()
        {
            Text = TEXTE_FILTRE(0);
            label1.Text = TEXTE_FILTRE(1) + NomFichier;
            // TempsDebut counts seconds from 1970-01-01 with no time-zone change. For example,
            // 86400.5 gives "02/01/1970 00:00:00.500".
            Mes_DateTrigger = new DateTime(1970, 1, 1).AddSeconds(EnteteFichier->TempsDebut).ToString("dd/MM/yyyy HH:mm:ss.fff");
            label2.Text = TEXTE_FILTRE(2) + Mes_DateTrigger;
            NombreVoieFonc = 0;
            listBox1.Items.Clear();
            for (int i = 0; i < EnteteFichier->NombreVoieTotal; i++)
            {
                // Nom and Unite are read as zero-terminated byte strings.
                listBox1.Items.Add(new string((sbyte*)EnteteFichier->NFonction[i].Nom) + " ("
                    + new string((sbyte*)EnteteFichier->NFonction[i].Unite) + ")");
            }
            NombreVoieFonc = EnteteFichier->NombreVoieTotal;
            // Every channel starts selected.
            for (int i = 0; i < NombreVoieFonc; i++)
                listBox1.SetSelected(i, true);
            groupBoxCalibre.Text = TEXTE_FILTRE(11);
            radioButtonCalibre1.Text = TEXTE_FILTRE(3);
            radioButtonCalibre2.Text = TEXTE_FILTRE(4);
            (TypeCalibre == 0 ? radioButtonCalibre1 : radioButtonCalibre2).Checked = true;
            groupBoxEcran.Text = TEXTE_FILTRE(5);
            radioButtonAncienEcran.Text = TEXTE_FILTRE(6);
            radioButton1ecran.Text = TEXTE_FILTRE(7);
            radioButtonPlusieurEcran.Text = TEXTE_FILTRE(8);
            NombreEcran = EnteteFichier->NombreEcran;
            (NombreEcran == 0 ? radioButtonAncienEcran : NombreEcran == 2 ? radioButton1ecran : radioButtonPlusieurEcran).Checked = true;
            button2.Text = TEXTE_FILTRE(9);
            groupBoxUnderSampling.Text = sousEchantillon.Text = TEXTE_FILTRE(10);
            sousEchantillon.Checked = Module1.sousEchantillonageEnabled;
            RadioButton[] US = BOUTONS_US();
            for (int i = 0; i < US.Length; i++)
            {
                US[i].Text = "1 / " + RapportUS[i];
                // A stored ratio that matches no entry leaves all 22 buttons unchecked.
                US[i].Checked = RapportUS[i] == Module1.underSamplingRatio;
            }
            // Reset here so that Cancel, or closing the window, reports 0.
            ValidSortie = 0;
            AcceptButton = buttonOK;
            CancelButton = button2;
            CHANGE_LISTE();
        }

        /// <summary>Applies the choice (at least one channel) and closes with ValidSortie 1.</summary>
        public unsafe void CEST_OK()
        {
            VoiesChoisies = new tOn_Off_240();
            // fixed pins the field so that the pointer given to AJOUT_ONOFF stays valid during the
            // loop.
            fixed (tOn_Off_240* v = &VoiesChoisies)
                for (byte i = 0; i < NombreVoieFonc; i++)
                    if (listBox1.GetSelected(i))
                        Module1.AJOUT_ONOFF(v, i);
            // With no channel selected, the method returns before Close. The dialog stays open,
            // ValidSortie stays 0, and none of the settings below are applied.
            if (Module1.VRAI_NB_ONOFF_TOTAL(VoiesChoisies) == 0)
                return;
            XY = checkBoxXY.Visible && checkBoxXY.Checked;
            EnteteFichier->NombreEcran = NombreEcran;
            Module1.sousEchantillonageEnabled = sousEchantillon.Checked;
            RadioButton[] US = BOUTONS_US();
            // The last checked button wins. If no button is checked, underSamplingRatio keeps its
            // earlier value.
            for (int i = 0; i < US.Length; i++)
                if (US[i].Checked)
                    Module1.underSamplingRatio = RapportUS[i];
            ValidSortie = 1;
            Close();
        }
    }
}
