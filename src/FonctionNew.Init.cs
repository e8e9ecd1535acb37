/*
 * Shows a dialog that builds or edits a computed channel from two recording channels, an operator
 * and the coefficients A, B and C. Init must run first: it fills both channel lists with every
 * header channel, sets the defaults and clears FaireFonction and ModifEnCours. Modif then loads an
 * existing function into those controls and sets ModifEnCours to 1. CREER_FONCTION checks the
 * choices, reads the coefficient boxes and writes the same function into the header entry and the
 * configuration entry. It sets FaireFonction to 1 just before closing, so a close by any other
 * path leaves it at 0.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VIEW
{
    /// <summary>
    /// Function channel A x Voie1 (op) B x Voie2 + C (RECUP_DOUBLE, MathMultiVoie). Function
    /// Module1.NumeroFonction sits in header entry NombreVoie + NumeroFonction and in
    /// SavConf->Fonction[NumeroFonction].
    /// </summary>
    public unsafe partial class FonctionNew
    {
        /// <summary>
        /// ENTETE, CONF and CREER_FONCTION use maForm_main only when maForm1 is null.
        /// </summary>
        public Form_main maForm_main = null;

        /// <summary>
        /// Five messages, each in four languages; TEXTE takes the message number, 0 to 4.
        /// </summary>
        static byte* MessFonction = Module1.CONVERT_TEXTE(
            "Ajouter une fonction\0Add a function\0Funktion hinzufügen\0Aggiungi una funzione\0" +
            "Modifier la fonction\0Change the function\0Funktion ändern\0Modifica la funzione\0" +
            "Nom\0Name\0Name\0Nome\0Unité\0Unit\0Einheit\0Unità\0Annuler\0Cancel\0Abbrechen\0Annulla\0");

        static string TEXTE(byte NumMess)
        {
            return Module1.TEXTE_MESS(MessFonction, NumMess);
        }

        /// <summary>
        /// The header comes from maForm1 when it is set, otherwise from maForm_main.
        /// </summary>
        t_EnteteREC_GlobalTotal* ENTETE() { return (maForm1 != null) ? maForm1.EnteteFichier : maForm_main.EnteteFichier; }

        tConfig* CONF() { return ((maForm1 != null) ? maForm1.grapheFT : maForm_main.grapheFT).SavConf; }

        /// <summary>Texts, every channel of the header in both lists, "+", A = B = 1 and C = 0.</summary>
        public void Init()
        {
            t_EnteteREC_GlobalTotal* E = ENTETE();
            FaireFonction = 0;
            ModifEnCours = 0;
            Text = TEXTE(0);
            labelNom.Text = TEXTE(2);
            labelUnit.Text = TEXTE(3);
            buttonAnnuler.Text = TEXTE(4);
            buttonOK.Text = "OK";
            comboBoxVoie1.Items.Clear();
            comboBoxVoie2.Items.Clear();
            for (byte i = 0; i < E->NombreVoieTotal; i++)
            {
                string Nom = new string((sbyte*)E->NFonction[i].Nom);
                comboBoxVoie1.Items.Add(Nom);
                comboBoxVoie2.Items.Add(Nom);
            }
            // With no channel both lists stay at -1, which CREER_FONCTION refuses; with one
            // channel both lists pick it.
            comboBoxVoie1.SelectedIndex = (E->NombreVoieTotal > 0) ? 0 : -1;
            comboBoxVoie2.SelectedIndex = (E->NombreVoieTotal > 1) ? 1 : comboBoxVoie1.SelectedIndex;
            comboBoxOperateur.SelectedIndex = 0;
            CoeffA = CoeffB = 1;
            CoeffC = 0;
            AFF_COEF();
            // NumeroFonction 0 gives the name "F1".
            textBoxNom.Text = "F" + (Module1.NumeroFonction + 1);
            textBoxUnit.Text = new string((sbyte*)E->NFonction[0].Unite);
        }

        /// <summary>Loads function Module1.NumeroFonction from its header entry.</summary>
        public void Modif()
        {
            t_EnteteREC_GlobalTotal* E = ENTETE();
            // Functions sit after the NombreVoie recorded channels: with NombreVoie 8 and
            // NumeroFonction 2 the entry is 10.
            byte Numero = (byte)(E->NombreVoie + Module1.NumeroFonction);
            ref tTypeVoie T = ref E->TypeVoie[Numero];
            ModifEnCours = 1;
            Text = TEXTE(1);
            // A stored input is selected only if the list filled by Init holds it; otherwise
            // Init's choice stays.
            if (T.Entree1 < comboBoxVoie1.Items.Count)
                comboBoxVoie1.SelectedIndex = T.Entree1;
            if (T.Entree2 < comboBoxVoie2.Items.Count)
                comboBoxVoie2.SelectedIndex = T.Entree2;
            // The stored operator is capped at 3 so the index stays within the four operators.
            comboBoxOperateur.SelectedIndex = Math.Min((int)T.Operateur, 3);
            // The coefficients are kept in the coordinate fields: A in Coord_EchOrdonnee, B in
            // Coord_Unite, C in Coord_VariationUnitaire.
            CoeffA = T.Coord_EchOrdonnee;
            CoeffB = T.Coord_Unite;
            CoeffC = T.Coord_VariationUnitaire;
            AFF_COEF();
            textBoxNom.Text = new string((sbyte*)E->NFonction[Numero].Nom);
            textBoxUnit.Text = new string((sbyte*)E->NFonction[Numero].Unite);
        }

        /// <summary>
        /// Stores the function into its header entry (what RECUP_DOUBLE reads) and into the
        /// configuration (what Retic.CHANGER_FONCTION copies back), then closes with FaireFonction 1.
        /// A function changed is computed again over the columns of the graph.
        /// An operator typed that is none of the four, or no channel (no recording open), leaves the
        /// dialog open.
        /// </summary>
        public void CREER_FONCTION()
        {
            // The operator is matched by its text, so a typed text equal to a list item counts as
            // that item.
            int Op = comboBoxOperateur.Items.IndexOf(comboBoxOperateur.Text.Trim());
            if (Op < 0 || comboBoxVoie1.SelectedIndex < 0 || comboBoxVoie2.SelectedIndex < 0)
            {
                comboBoxOperateur.Focus();
                return;
            }
            // 0x41, 0x42 and 0x43 are 'A', 'B' and 'C'; the boxes are read here so text typed
            // without leaving a box is still used.
            MODIF_COEF(0x41);
            MODIF_COEF(0x42);
            MODIF_COEF(0x43);
            t_EnteteREC_GlobalTotal* E = ENTETE();
            byte Numero = (byte)(E->NombreVoie + Module1.NumeroFonction);
            ref tTypeVoie T = ref E->TypeVoie[Numero];
            ref tFonction F = ref CONF()->Fonction[Module1.NumeroFonction];
            // A new function, or an entry with no type yet, becomes MathMultiVoie; an edited
            // function keeps its type.
            if (ModifEnCours == 0 || T.TypeFonction == 0)
                T.TypeFonction = (byte)tTypeFonction.MathMultiVoie;
            F.TypeFonction = T.TypeFonction;
            F.Operateur = T.Operateur = (byte)Op;
            F.Entree1 = T.Entree1 = (byte)comboBoxVoie1.SelectedIndex;
            F.Entree2 = T.Entree2 = (byte)comboBoxVoie2.SelectedIndex;
            F.Coord_EchOrdonnee = T.Coord_EchOrdonnee = CoeffA;
            F.Coord_Unite = T.Coord_Unite = CoeffB;
            F.Coord_VariationUnitaire = T.Coord_VariationUnitaire = CoeffC;
            // The step and X-scale fields are not edited here; the header values are copied to the
            // configuration as they are.
            F.Coord_Palier = T.Coord_Palier;
            F.Coord_EchXMin = T.Coord_EchXMin;
            F.Coord_EchXMax = T.Coord_EchXMax;
            byte* Texte = stackalloc byte[256];
            // The name is cut to 99 characters before conversion; the header keeps up to 100 bytes
            // of it and the configuration 26.
            Module1.CONVERT_STRING_CHAR(textBoxNom.Text.Length > 99 ? textBoxNom.Text.Substring(0, 99) : textBoxNom.Text, Texte);
            Module1.strncpy(E->NFonction[Numero].Nom, Texte, 100);
            Module1.strncpy(F.Nom, Texte, 26);
            // The unit is cut to 29 characters; the header keeps up to 30 bytes of it and the
            // configuration 6.
            Module1.CONVERT_STRING_CHAR(textBoxUnit.Text.Length > 29 ? textBoxUnit.Text.Substring(0, 29) : textBoxUnit.Text, Texte);
            Module1.strncpy(E->NFonction[Numero].Unite, Texte, 30);
            Module1.strncpy(F.Param_Unite, Texte, 6);
            E->NFonction[Numero].Signe = 0;
            // Only an edited function is computed again here, through RECUP_AVEC_FONCTION with
            // CalibreAFaire set.
            if (ModifEnCours == 1)
            {
                grapheft G = (maForm1 != null) ? maForm1.grapheFT : maForm_main.grapheFT;
                G.RECUP_AVEC_FONCTION();
                G.CalibreAFaire = 1;
            }
            FaireFonction = 1;
            Close();
        }

        /// <summary>
        /// Takes coefficient 'A', 'B' or 'C' from its box; a text that is not a number is refused and
        /// the box shows the value kept.
        /// </summary>
        public void MODIF_COEF(byte Coef)
        {
            // Any code other than 'A' or 'B' selects box C.
            TextBox Boite = (Coef == 0x41) ? textBoxCoefA : (Coef == 0x42) ? textBoxCoefB : textBoxCoefC;
            float Valeur;
            // A comma is read as the decimal point, so "1,5" gives 1.5.
            if (float.TryParse(Boite.Text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out Valeur))
            {
                if (Coef == 0x41) CoeffA = Valeur;
                else if (Coef == 0x42) CoeffB = Valeur;
                else CoeffC = Valeur;
            }
            // The box is always rewritten with the value kept: "abc" typed in A while CoeffA is 1
            // shows "1" again.
            Boite.Text = ((Coef == 0x41) ? CoeffA : (Coef == 0x42) ? CoeffB : CoeffC).ToString(CultureInfo.InvariantCulture);
        }

        void AFF_COEF()
        {
            // The invariant culture writes a point, which MODIF_COEF reads back.
            textBoxCoefA.Text = CoeffA.ToString(CultureInfo.InvariantCulture);
            textBoxCoefB.Text = CoeffB.ToString(CultureInfo.InvariantCulture);
            textBoxCoefC.Text = CoeffC.ToString(CultureInfo.InvariantCulture);
        }
    }
}
