/*
 * Builds a 1000-column display table from a recorded acquisition reached through the raw header
 * EnteteFichier and LEC_MEM, converts it to physical values and measures one signal at a time.
 * CALCUL_GRAPH_FT_MEM calls DEMARRAGE_GRAPH, then either ELARGIR repeats samples or CALCUL folds
 * many samples into each column through the min/max trackers; TabEntGraphe carries each sample as
 * it is read. RECUP_AVEC_FONCTION turns TabCyclique rows into TabFlottant doubles.
 * DECALAGE_TABCYCL loads one channel, and CAL_CLASSE sets the levels that PASSAGE_CENTRE,
 * MATH_FREQ, T_MONTEE and OVERSHOOT read. The other methods draw labels and titles on gp.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
public partial class grapheft : IDisposable
{
    public Form1 maForm1;
    /// <summary>
    /// Raw header of the opened record, read and written only through fixed byte offsets. Byte 40
    /// bounds the per-sample read loops, and byte 43 is multiplied by a sample index to get a read
    /// position. Blocks of 72 bytes per channel start at byte 104, and blocks of 131 bytes per
    /// channel start at byte 18260.
    /// </summary>
    public unsafe t_EnteteREC_GlobalTotal* EnteteFichier;
    /// <summary>
    /// Script set handed to Module1.EXECUTE_SCRIPTS by RECUP_DOUBLE; while it is null the script
    /// step is skipped.
    /// </summary>
    public unsafe MathScript* Scripts;
    public string TitreGraphique;
    public string TitreGraphique2;
    public string NomFichierAvecRepertoire;
    /// <summary>
    /// One row of 490 bytes per display column, holding 245 ushort words. CALCUL writes words 0 to
    /// 203 and the logic word 244 (byte 488), while ELARGIR copies all 245. The allocation of
    /// 980000 is 2000 times this row stride.
    /// </summary>
    public unsafe tTTabCyc* TabCyclique;
    /// <summary>
    /// Latest sample read by RECUP_VOIE, in the same 245-word layout as a TabCyclique row. Slot 244
    /// takes the logic word when header byte 65 is non-zero.
    /// </summary>
    public unsafe ushort* TabEntGraphe;
    public System.ValueType DateTrigger;
    /// <summary>
    /// Physical values in rows of 1960 bytes (245 doubles), where row i matches TabCyclique row i.
    /// RECUP_AVEC_FONCTION fills it, and CALCUL_MINMAX and MATH_RMS scan it.
    /// </summary>
    public unsafe tTTabCycFlottant* TabFlottant;
    public unsafe tTTabCyc* TabCycliqueAprescalcul;
    public unsafe short* PositionCalculEcran;
    /// <summary>
    /// Fraction of the pass already done: CompteurGraphique / 1000 in CALCUL and Colonne / 1000 in
    /// ELARGIR.
    /// </summary>
    public double Progression;
    /// <summary>
    /// Set to 1 when CALCUL_GRAPH_FT_MEM starts, 2 when it finishes and 3 when its checksum test
    /// fails.
    /// </summary>
    public byte CalculTerminer;
    /// <summary>
    /// Stop request polled by CALCUL and ELARGIR; CALCUL_GRAPH_FT_MEM sets it back to 0 on both of
    /// its exit paths.
    /// </summary>
    public byte ArretDemander;
    public short PosCurseurX;
    public short PosCurseurY;
    public short PosCurseur_C1;
    public short PosCurseur_C2;
    public short PosCurseur_Delta;
    public short LongCurseur;
    public short ValDebug;
    public short ValDebug1;
    /// <summary>
    /// Running sum that CALCUL_GRAPH_FT_MEM resets, adds the header's first int to and cuts to its
    /// low 16 bits before comparing it with the value stored in the header.
    /// </summary>
    public uint Checksum;
    public int NbValLu;
    /// <summary>
    /// Drawing surface used by every text, label and measurement method here, so it must be
    /// assigned before any of them runs.
    /// </summary>
    public Graphics gp;
    public byte Complet;
    public Bitmap NewBitmap;
    public Pen penFond;
    public Font FontBaseDetemps;
    public Font FontNomFichier;
    public SolidBrush SB;
    public Image Retectperso_XY;
    public int HauteurCarac;
    /// <summary>
    /// Number of valid rows in TabCyclique and TabFlottant. It is 0 while a pass runs and 1000
    /// after a pass that was not stopped; it stays 0 after a stop or a checksum mismatch. It bounds
    /// CALCUL_MINMAX and sets Abscisse_Fin.
    /// </summary>
    public int PointeurCyclique;
    public byte ValiditeCurseur;
    public int HauteurImage;
    public int LargeurImage;
    public short DebutScrollX;
    public short DebutScrollY;
    public double BDT_Curseur;
    public short ScrollX;
    public short ScrollY;
    public short MaxTot;
    public double DebutTemps;
    public double PremiereDiv;
    public double TempsTotal;
    public double BDT_Division;
    public double BDT_SubDivision;
    public byte TypeBDT;
    public double DecalTestCos;
    public int CurseurY;
    public int CurseurX;
    public unsafe tConfig* SavConf;
    public int LongueurBorneTotal;
    public int LongueurBorne;
    public int PositionBorneNom;
    public short LongueurNomMax;
    public short HauteurCurseur;
    public short TestDecal;
    public Point PositionMinMax;
    /// <summary>
    /// Count, per Ecran index, of the labels AFF_POSITION_Y has already drawn, so each new label
    /// with the same index lands one text line lower. Its 245 entries match the accepted Ecran
    /// range of 0 to 244.
    /// </summary>
    public ushort[] TabPositionCalculEcran;
    public int Math_Centre;
    public int Abscisse_10P_D;
    public int Abscisse_90P_D;
    public int Math_Min;
    public int Math_Max;
    public int N_Overshoot;
    public int P_Overshoot;
    public int IncrM;
    public int IncrD;
    public int Math_High;
    public int Math_Low;
    public int Abscisse_Dep;
    public int Abscisse_Fin;
    /// <summary>
    /// Plateau levels from CAL_CLASSE: index 0 is the low plateau and index 1 the high one. Each is
    /// filled only when the matching Recherche flag is 1.
    /// </summary>
    public int[] Classe_Max;
    public ushort[] Classif;
    /// <summary>
    /// Rows where the signal crosses Math_Centre, going up in Abscisse_Centre_M and going down in
    /// Abscisse_Centre_D. PASSAGE_CENTRE fills IncrM and IncrD entries of these arrays.
    /// </summary>
    public ushort[] Abscisse_Centre_M;
    public ushort[] Abscisse_Centre_D;
    /// <summary>
    /// One channel copied out of TabCyclique by DECALAGE_TABCYCL. Every level and timing measure
    /// reads it through CAL_VALCYC.
    /// </summary>
    public ushort[] ValeurCyclique;
    public byte[] Mess_Math;
    /// <summary>
    /// CAL_CLASSE sets index 0 to 1 when it finds a low plateau and index 1 to 1 when it finds a
    /// high one. These flags switch Math_Low, Math_High and OVERSHOOT between the plateau and the
    /// raw extreme.
    /// </summary>
    public int[] Recherche;
    /// <summary>
    /// The 10% and 90% levels between Math_Low and Math_High, set by CAL_CLASSE and read by
    /// T_MONTEE.
    /// </summary>
    public int Ord_10P;
    public int Ord_90P;
    public float Math_Freq;
    public float Math_T_Desc;
    public float Math_Periode;
    public float Math_T_Mont;
    public float P_Oversh;
    public float N_Oversh;
    public float P_Width;
    public float N_Width;
    public float Math_Moy_Cycle;
    public float Math_Rms;
    public float P_Dutty_Cycle;
    public float N_Dutty_Cycle;
    public float Moyenne0_Classe;
    public float Moyenne1_Classe;
    public byte Valid_T_Desc;
    /// <summary>
    /// Edge that MATH_FREQ measured: 1 for rising, 0 for falling, and 2 when no rising crossing was
    /// found.
    /// </summary>
    public byte Freq_Front_Mont;
    /// <summary>
    /// Number of rows DECALAGE_TABCYCL copies into ValeurCyclique.
    /// </summary>
    public short VraiLongueurCyc;
    public byte DemandeAffAuxilMem;
    public long LongueurAcqC;
    public long DepartTracer;
    public int Nb_Voie_Enreg;
    public int HandleFicRECUP;
    public long BaseMemoireFichier;
    public long VraiPageFichier;
    /// <summary>
    /// Number of samples in the displayed range, set by DEMARRAGE_GRAPH. A value of 1000 or less
    /// selects ELARGIR; anything larger selects CALCUL.
    /// </summary>
    public long LongueurAcquisition;
    public long PagePointeur;
    public long PositionDansleFichier;
    public long CptLCDGraphe;
    public long FinAcquisition;
    public long VraiDepartTracer;
    /// <summary>
    /// Read position passed to LEC_MEM. LEC_MEM_FICHIER post-increments it, and CALCUL and ELARGIR
    /// reassign it before each sample.
    /// </summary>
    public long CompteurDansFichier;
    public int CursGraphX;
    /// <summary>
    /// Minimum and maximum of each channel since the last column was saved. MIN_MAX_D_UNE_VOIE
    /// widens them and CALCUL_MIN_MAX collapses them.
    /// </summary>
    public ushort[] TabMinGraphe;
    public ushort[] TabMaxGraphe;
    /// <summary>
    /// Holds 1 when a channel's last new extreme was a maximum and 0 when it was a minimum;
    /// CALCUL_MIN_MAX uses it to choose which extreme to write.
    /// </summary>
    public byte[] DernPenteGraphe;
    public byte[] AvantDernPenteGraphe;
    public byte[] DoublePenteGraphe;
    public ushort AncienValLogGraphe;
    /// <summary>
    /// Logic word at the start of the current column; ValGraLogOrGraphe collects every bit that has
    /// differed from it since then.
    /// </summary>
    public ushort ValGraLogDebGraphe;
    public ushort ValGraLogOrGraphe;
    public byte SauveVoieLogique;
    public unsafe ushort* TabACalculer;
    public long AncienNumeroDansFichier;
    public long NumeroDansFichier;
    public short Colonne;
    public float[] TabCalculMin;
    public float[] TabCalculMax;

    /// <summary>
    /// Width of a zero-terminated byte string in FontBaseDetemps, as reported by MeasureString and
    /// truncated to short.
    /// </summary>
    public unsafe short LongMessX(byte* Message)
    {
        return (short)gp.MeasureString(new string((sbyte*)Message), this.FontBaseDetemps).Width;
    }
    //------------------------------------------------------------------------------
    //******************************************************************************
    //******************************************************************************
    // Calculer et inscrire en clair message pour curseur
    //******************************************************************************
    public unsafe void MESSAGE_COMPLET(byte* Message, byte Entree, float Valeur)
    {
        // Module1.CALCUL_MESSAGE formats Valeur for channel Entree into Message while AffSansUnite
        // is 0. The zero-terminated text at offset 100 of the channel's 131-byte block is then
        // appended, and AffSansUnite is set back to 1. CALCUL_DELTA, CALCUL_MIN and CALCUL_MAX
        // follow the same sequence.
        Module1.AffSansUnite = 0;
        Module1.CALCUL_MESSAGE(Message, Valeur, Entree, 0);
        Module1.strcat(Message, (byte*)EnteteFichier + 18260 + Entree * (131) + 100);
        Module1.AffSansUnite = 1;
    }
    
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    // Aller chercher les valeurs reellles
    //******************************************************************************
    public unsafe void RECUP_DOUBLE(ushort* TabC, double* TabFl)
    {
        // Fills one row of physical values in three steps. First each acquired channel goes
        // through RECUP_VALEUR, then script results are added while Module1.ValiditeAngelScript is
        // EnMarche, and last the derived channels are computed up to the count in header byte 41.
        // TabC points to one 245-word TabCyclique row and TabFl to the matching 245-double
        // TabFlottant row.
        short entreeOp;// ex : vt2
        double Valeur, Valeur1, Valeur2;
        byte Entree = 0;
        while (Entree < *((byte*)EnteteFichier + 40))
        {
            Valeur = RECUP_VALEUR(*(TabC + Entree), Entree);
            *(TabFl + Entree) = Valeur;
            Entree++;
        }
        // Example: 8 acquired channels and a PremiereFonctionAjoutee of 3 give calculDeb 10, so
        // slots 8 and 9 are zeroed. When PremiereFonctionAjoutee is negative, the zeroing runs up
        // to header byte 41.
        if (Module1.ValiditeAngelScript == (int)tModeCour.EnMarche)
        {
            byte calculDeb;
            if (Module1.PremiereFonctionAjoutee < 0)
                calculDeb = *((byte*)EnteteFichier + 41);
            else
                calculDeb = (byte)(*((byte*)EnteteFichier + 40) + Module1.PremiereFonctionAjoutee - 1); // pour pouvoir mettre des valeurs a 0 dans les AddVar
            for (byte j = *((byte*)EnteteFichier + 40); j < calculDeb; j++)
            {
                (*(TabFl + j)) = 0;
            }

            // Shares this row with the script engine, so the scripts read and write the same
            // doubles that the derived-channel step reads below.
            Module1.TableauTravail = TabFl;

            if (Scripts != null)
                Module1.EXECUTE_SCRIPTS(Scripts);// debut du deroulement du script
        }
        // Derived channels are computed when scripts are stopped or added functions exist. Their
        // start slot, debCalcul, depends on header short 44 (byte 88) and on whether scripts are
        // running.
        if (Module1.ValiditeAngelScript == (int)tModeCour.Arreter || Module1.PremiereFonctionAjoutee > 0)
        {
            short debCalcul;
            if (*((short*)EnteteFichier + 44) == 1) // ecarts ?
            {
                if (Module1.PremiereFonctionAjoutee > 0)
                    debCalcul = Module1.PremiereFonctionAjoutee;
                else
                    debCalcul = *((byte*)EnteteFichier + 40);
            }
            else
                debCalcul = (short)((Module1.ValiditeAngelScript == (int)tModeCour.EnMarche) ? Module1.PremiereFonctionAjoutee : *((byte*)EnteteFichier + 40)); // scripts running: the added functions only
            // Results are stored in increasing order of j, so a derived channel whose operand
            // points at a lower derived slot uses that slot's fresh result. The operands come from
            // bytes 70 and 71 of the 72-byte block and the operator from byte 69.
            for (short j = debCalcul; j < *((byte*)EnteteFichier + 41); j++)// je commence apres la derniere DLL !
            {
                byte entree, entree1;
                entree = *((byte*)EnteteFichier + 104 + j * (72) + 70);
                entree1 = *((byte*)EnteteFichier + 104 + j * (72) + 71);
                Valeur2 = (*(TabFl + entree));
                Valeur1 = (*(TabFl + entree1));
                entreeOp = *((byte*)EnteteFichier + 104 + j * (72) + 69);
                byte sw_log1 = 0;
                // sw_log1 is 1 when header byte 96 is 1 and the operator is multiply or divide; it
                // leaves the second operand unscaled in the MathMultiVoie branch below.
                if ((*((byte*)EnteteFichier + 96) == 1) && (entreeOp > 1))
                    sw_log1 = 1;
                    // Pre-scaling: for MathMultiVoie the operands are scaled by the floats at +16
                    // and +20. Otherwise, when header byte 92 is 1, the first operand uses +16 and
                    // the second uses +28 if header byte 96 is 1, else +24. When neither condition
                    // holds, the operands are used as read.
                    if (*((byte*)EnteteFichier + 104 + j * (72) + 67) == (byte)tTypeFonction.MathMultiVoie)
                    {
                        Valeur2 *= *(float*)((byte*)EnteteFichier + 104 + j * (72) + 16);
                        if (sw_log1 == 0)
                            Valeur1 *= *(float*)((byte*)EnteteFichier + 104 + j * (72) + 20);
                    }
                    else if (*((byte*)EnteteFichier + 92) == 1)
                    {
                        Valeur2 *= *(float*)((byte*)EnteteFichier + 104 + j * (72) + 16);
                        if (*((byte*)EnteteFichier + 96) == 1)
                            Valeur1 *= *(float*)((byte*)EnteteFichier + 104 + j * (72) + 28);
                        else if (sw_log1 == 0)
                            Valeur1 *= *(float*)((byte*)EnteteFichier + 104 + j * (72) + 24);
                    }
                Valeur = Valeur2;
                // Operator 0 adds, 1 subtracts, 2 multiplies and any other value divides. A zero
                // divisor leaves the first operand as the result.
                switch (entreeOp)
                {
                    case 0: Valeur += Valeur1; break;
                    case 1: Valeur -= Valeur1; break;
                    case 2: Valeur *= Valeur1; break;
                    default:
                        if (Valeur1 != 0)
                            Valeur = Valeur2 / Valeur1; break;
                }
                // Post-scaling: MathMultiVoie adds the float at +24, header byte 92 set to 1 adds
                // +20, and otherwise the result is multiplied by +16 and offset by +20. Example
                // with no flags: operands 2 and 3, operator 1, +16 of 10 and +20 of 5 give (2 - 3)
                // * 10 + 5 = -5.
                if (*((byte*)EnteteFichier + 104 + j * (72) + 67) == (byte)tTypeFonction.MathMultiVoie)
                    Valeur += (*(float*)((byte*)EnteteFichier + 104 + j * (72) + 24));
                else if (*((byte*)EnteteFichier + 92) == 1)// decalage d'unite dans resultat
                    Valeur += (*(float*)((byte*)EnteteFichier + 104 + j * (72) + 20));
                else
                {
                    Valeur *= (*(float*)((byte*)EnteteFichier + 104 + j * (72) + 16));
                    Valeur += (*(float*)((byte*)EnteteFichier + 104 + j * (72) + 20));
                }
                (*(TabFl + j)) = Valeur;
            }
        }
    }

    //******************************************************************************
    //******************************************************************************
    // Tracer des textes dans l'ecran graphique
    //******************************************************************************
    public unsafe void ECR_TEXTE(byte* Message)
    {
        // Draws a zero-terminated byte string at CurseurX, CurseurY with the current SB brush and
        // FontBaseDetemps.
        gp.DrawString(new string((sbyte*)Message), FontBaseDetemps, SB, CurseurX, CurseurY);
    }

    //******************************************************************************
    //******************************************************************************
    // 
    //******************************************************************************
    public unsafe double RECUP_VALEUR(ushort Valeur, byte Entree)
    {
        // Converts one raw word of channel Entree into a physical value. The first two floats of
        // its 72-byte block give an offset and a gain, then an optional function is applied. Byte
        // 67 of the block chooses that function: 0 means none, and any other value is the
        // tTypeFonction value plus one. Example: raw 3000, offset 1000 and gain 0.01 give 20; a
        // Constante function with +16 of 2 and +20 of 1 then gives 41.
        double Valeur1;
        Valeur1 = Valeur;
        // Byte 130 of the channel's 131-byte block marks a signed channel. The word is then reread
        // as a short, so 0xFFFF becomes -1 instead of 65535.
        if (*((byte*)EnteteFichier + 18260 + Entree * (131) + 130) == 1)
            Valeur1 = (short)Valeur;
        Valeur1 = (Valeur1 - *(float*)((byte*)EnteteFichier + 104 + Entree * (72))) *
            *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 4);
        if (*((byte*)EnteteFichier + 104 + Entree * (72) + 67) != 0)
        {
            switch (*((byte*)EnteteFichier + 104 + Entree * (72) + 67) - 1)
            {
                case (byte)tTypeFonction.Constante:
                case (byte)tTypeFonction.FollowVoie:
                    Valeur1 = (Valeur1) * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                    *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20); break;
                case (byte)tTypeFonction.AbsoluteVoie:
                    Valeur1 = Module1.fabs(Valeur1);
                    Valeur1 = (Valeur1) * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20);
                    break;
                case (byte)tTypeFonction.SquareVoie:
                    // When header byte 93 is at most 1 and header short 44 is 0, the square is
                    // scaled like the other functions. Otherwise +16, +20 and +24 act as the
                    // coefficients of a second-degree polynomial in the value.
                    if ((*((byte*)EnteteFichier + 93) <= 1) &&
                        (*((short*)EnteteFichier + 44) == 0))
                    {
                        Valeur1 = (Valeur1 * Valeur1);
                        Valeur1 = (Valeur1) * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20);
                    }
                    else
                        Valeur1 = (Valeur1 * Valeur1) * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                        Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20) +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 24);
                    break;
                case (byte)tTypeFonction.LogVoie:
                    // Values under 1e-9, including zero and negatives, are raised to 1e-9 so
                    // Module1.log gets a positive argument.
                    if (Valeur1 < 0.000000001)
                        Valeur1 = (0.000000001);
                    Valeur1 = Module1.log(Valeur1);
                    Valeur1 = (Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                    *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20)); break;
                case (byte)tTypeFonction.SqrtVoie:
                    // Module1.fabs keeps the square-root argument non-negative. Header byte 92
                    // decides whether the value is scaled by +28 before +24 is added.
                    if (*((byte*)EnteteFichier + 92) == 1)
                    {
                        Valeur1 = (Module1.fabs(*(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 28) * Valeur1 +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 24)));
                        Valeur1 = (Module1.sqrt(Valeur1));
                        Valeur1 = (Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20));
                    }
                    else
                    {
                        Valeur1 = Module1.fabs(Valeur1 + *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 24));
                        Valeur1 = (Module1.sqrt(Valeur1));
                        Valeur1 = (Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20));
                    }
                    break;
                case (byte)tTypeFonction.ExpVoie:
                    // The exponent is the value times the float at +24; the result is then scaled
                    // by +16 and offset by +20.
                    Valeur1 = Module1.exp(Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 24));
                    Valeur1 = (Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                    *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20)); break;
                case (byte)tTypeFonction.InvVoie:
                    // A zero value maps to 1e12 in place of an infinite reciprocal.
                    if (Valeur1 == 0)
                        Valeur1 = 1000000000000.0;
                    else
                        Valeur1 = 1 / Valeur1;
                    Valeur1 = (Valeur1 * *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 16) +
                        *(float*)((byte*)EnteteFichier + 104 + Entree * (72) + 20)); break;
            }
        }
        return Valeur1;
    }

    //------------------------------------------------------------------------------
    //******************************************************************************
    //******************************************************************************
    // Fonction de recuperation
    // et d'application de son tableau de valeurs en double
    //******************************************************************************
    public unsafe void RECUP_AVEC_FONCTION()
    {
        // Converts the first 1000 rows, each 490-byte TabCyclique row into the matching 1960-byte
        // TabFlottant row, through RECUP_DOUBLE. The rows must already hold data from CALCUL or
        // ELARGIR for the results to mean anything.
        for (int i = 0; i < 1000; i++)
            RECUP_DOUBLE((ushort*)((byte*)TabCyclique + i * 490), (double*)((byte*)TabFlottant + i * 1960));
    }


    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public float MeasureDisplayStringWidth(string text, Font font)
    {
        // Measures the width of text in font with Graphics.MeasureCharacterRanges over the whole
        // string inside a 2000 by 2000 box. This gives the bounds of the characters themselves
        // rather than the padded size that MeasureString reports. An empty string returns 0 before
        // any measuring.
        StringFormat format = null;
        CharacterRange[] ranges = null;
        Region[] rangeRegions = null;
        RectangleF boundingBox;
        if (text == "")
            return 0;
        format = new StringFormat();
        ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };
        rangeRegions = new Region[1];
        format.SetMeasurableCharacterRanges(ranges);
        boundingBox = new Rectangle(0, 0, 2000, 2000);
        rangeRegions = gp.MeasureCharacterRanges(text, font, boundingBox, format);
        return rangeRegions[0].GetBounds(gp).Width;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void SetMeasCharRangesExample()
    {
        // Draws the same sentence three times on gp, each inside a black rectangle. Three
        // character ranges, starting at 3, 15 and 30, are covered by translucent red regions. The
        // second pass turns on MeasureTrailingSpaces, and the third clears the flags and uses a
        // wider rectangle, so the highlighted regions follow each layout.
        byte index;
        Graphics gfx = null;
        Rectangle layoutRect1, layoutRect2, layoutRect3;
        Region[] indexRanges;
        string str;
        Font Times16;
        CharacterRange[] CharacterRangeArray;
        SolidBrush BrosseRouge = null;
        Times16 = null;
        CharacterRangeArray = null;
        indexRanges = null;
        str = null;
        gfx = gp;
        BrosseRouge = new SolidBrush(Color.FromArgb(50, 255, 0, 0));
        layoutRect1 = new Rectangle(20, 20, 165, 80);
        layoutRect2 = new Rectangle(20, 110, 165, 80);
        layoutRect3 = new Rectangle(20, 200, 240, 80);
        Times16 = new Font("Times New Roman", 16);
        StringFormat format = new StringFormat();
        CharacterRangeArray = new CharacterRange[]
        {
            new CharacterRange(3, 5),
            new CharacterRange(15, 2),
            new CharacterRange(30, 15)
        };
        indexRanges = new Region[CharacterRangeArray.Length];
        str = "The quick, brown fox easily jumps over the lazy dog.";
        format.SetMeasurableCharacterRanges(CharacterRangeArray);

        indexRanges = gfx.MeasureCharacterRanges(str, Times16, layoutRect1, format);
        gfx.DrawString(str, Times16, Brushes.Blue, layoutRect1, format);
        gfx.DrawRectangle(Pens.Black, layoutRect1);
        for (index = 0; index < indexRanges.Length; index++)
            gfx.FillRegion(BrosseRouge, indexRanges[index]);
        // Seconde boucle
        format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
        indexRanges = gfx.MeasureCharacterRanges(str, Times16, layoutRect2, format);
        gfx.DrawString(str, Times16, Brushes.Blue, layoutRect2, format);
        gfx.DrawRectangle(Pens.Black, layoutRect2);
        for (index = 0; index < indexRanges.Length; index++)
            gfx.FillRegion(BrosseRouge, indexRanges[index]);
        // Derniere boucle
        format.FormatFlags = 0;
        indexRanges = gfx.MeasureCharacterRanges(str, Times16, layoutRect3, format);
        gfx.DrawString(str, Times16, Brushes.Blue, layoutRect3, format);
        gfx.DrawRectangle(Pens.Black, layoutRect3);
        for (index = 0; index < indexRanges.Length; index++)
            gfx.FillRegion(BrosseRouge, indexRanges[index]);
    }
    //******************************************************************************
    //******************************************************************************
    // Fonction d'initialisations des allocations
    //******************************************************************************
    public unsafe void init_graphe()
    {
        // Allocates the three Module1.@new buffers that ARRET_GRAPHE frees, plus the managed
        // arrays the measures use, then applies CONF_DEFAUT. The 3920000 for TabFlottant is 2000
        // rows of 1960 bytes. TabEntGraphe gets 490, the size of one TabCyclique row, and the
        // 245-entry arrays match that row width.
        this.TabCyclique = (tTTabCyc*)Module1.@new(980000u);
        this.TabFlottant = (tTTabCycFlottant*)Module1.@new(3920000u);
        Classe_Max = new int[2]; Recherche = new int[2];
        Classif = new ushort[1024];
        Abscisse_Centre_M = new ushort[1024]; Abscisse_Centre_D = new ushort[1024];
        ValeurCyclique = new ushort[1024]; Mess_Math = new byte[32]; TabPositionCalculEcran = new ushort[245];
        this.TabEntGraphe = (ushort*)Module1.@new(490u);
        this.TabMinGraphe = new ushort[245];
        this.TabMaxGraphe = new ushort[245];
        this.TabCalculMin = new float[245]; this.TabCalculMax = new float[245];
        this.DernPenteGraphe = new byte[245];
        this.AvantDernPenteGraphe = new byte[245];
        this.DoublePenteGraphe = new byte[245];
        CONF_DEFAUT();
    }
    //******************************************************************************
    //******************************************************************************


    public void AFF_CURSEUR(Graphics Graphe, double Curs1, double Curs2, byte SwitchSouris)
    {

        // Forwards to AFF_CURSEUR_AFFICHAGE with a fixed 1 as the last argument.
        AFF_CURSEUR_AFFICHAGE(Graphe, Curs1, Curs2, SwitchSouris, 1);
    }

    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    // Fonction d'entree pour la demande de RECUP
    //******************************************************************************
    public unsafe void CALCUL_GRAPH_FT_MEM()
    {
        // Runs one full pass and reports its state through CalculTerminer. Ranges of 1000 samples
        // or fewer go through ELARGIR and longer ones through CALCUL. After CALCUL, and once per
        // header (byte 12 marks it done), the checksum is compared when Setup is 0 and 1 and
        // header short 47 equals 1097. A mismatch returns early with CalculTerminer at 3 and
        // PointeurCyclique still 0.
        CalculTerminer = 1;
        VraiPageFichier = -1;
        DEMARRAGE_GRAPH();
        Module1.CompteurSousEchantillon = (int)Module1.underSamplingRatio; // the first sample is read even when under-sampling
        Checksum = 0;
        NbValLu = 0;
        PointeurCyclique = 0;
        // Example: 400 samples go through ELARGIR, with each sample repeated in two or three
        // columns; 5000 samples go through CALCUL, five per column.
        if (LongueurAcquisition <= 1000)
            ELARGIR();
        else
        {
            // Headers whose short 47 is not 1097 get byte 12 set to 1 before CALCUL, so the
            // checksum block below is skipped for them.
            if (*((short*)EnteteFichier + 47) != 1097)
                *((sbyte*)EnteteFichier + 12) = 1;
            CALCUL();
            // Byte 12 is set to 1 right away, so a later pass over the same header skips this
            // test.
            if (*((byte*)EnteteFichier + 12) == 0)
            {
                *((sbyte*)EnteteFichier + 12) = 1;
                if ((Module1.Setup[0] == 0) && (Module1.Setup[1] == 1))
                {
                    int ChecksumFichier;
                    if (*((short*)EnteteFichier + 47) == 1097)
                    {
                        // Only the low 16 bits of both values are compared.
                        ChecksumFichier = *((short*)EnteteFichier + 49);
                        NbValLu += *(int*)((byte*)EnteteFichier + 8);
                        Checksum += (uint)(*(int*)EnteteFichier);
                        Checksum &= 0xFFFF;
                        ChecksumFichier &= 0xFFFF;
                        if (ChecksumFichier != Checksum)
                        {
                            ArretDemander = 0;
                            CalculTerminer = 3;
                            return;
                        }
                    }
                }
            }
        }
        // A stopped pass leaves PointeurCyclique at 0, so the measures see no valid rows.
        if (ArretDemander == 0)
            PointeurCyclique = 1000;
        ArretDemander = 0;
        CalculTerminer = 2;
    }
    //******************************************************************************
    //******************************************************************************
    // Procedure de depart du calcul
    //******************************************************************************
    public unsafe void DEMARRAGE_GRAPH()
    {
        // Derives the sample range from the header long at byte 24 and Module1.Setup. The start
        // position is that count times Setup[0] times header byte 43, and the length is that count
        // times Setup[1]. DebutTemps and TempsTotal follow in the same way from the doubles at
        // bytes 72 and 80. Example: a count of 5000 with Setup[1] of 2 gives LongueurAcquisition
        // 10000.
        DepartTracer = (long)((*((long*)EnteteFichier + 3)) * Module1.Setup[0]) * *((byte*)EnteteFichier + 43);
        LongueurAcquisition = ((long)((*((long*)EnteteFichier + 3)) * Module1.Setup[1]));
        TempsTotal = (*((double*)EnteteFichier + 10)) * Module1.Setup[1];
        DebutTemps = (*((double*)EnteteFichier + 9))
            + (*((double*)EnteteFichier + 10)) * Module1.Setup[0];
        VraiPageFichier = -1;
    }
    //******************************************************************************
    //******************************************************************************
    // Affichage annotations
    //******************************************************************************
    public void AFF_ANNOT()
    {
        AFF_ANNOT_ANCIEN();
        AFF_ANNOT_NOUVEAU();
    }
    //******************************************************************************
    //******************************************************************************
    public unsafe void CALCUL_DELTA(byte Entree, byte* Message)
    {
        // The maximum is read before the minimum, so PositionMinMax ends up on the minimum's
        // point. The difference between the two is formatted in the same way as MESSAGE_COMPLET.
        float MinLuS;
        float MaxLuS = CALCUL_MINMAX(Entree, 1);
        MinLuS = CALCUL_MINMAX(Entree, 0);
        Module1.AffSansUnite = 0;
        Module1.CALCUL_MESSAGE(Message, (float)(MaxLuS - MinLuS), Entree, 0);
        Module1.strcat(Message, (byte*)(EnteteFichier) + 18260 + Entree * (131) + 100);
        Module1.AffSansUnite = 1;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void CALCUL_MIN(byte Entree, byte* Message)
    {
        // Also leaves PositionMinMax on the first row that holds the minimum.
        float MinLuL = CALCUL_MINMAX(Entree, 0);
        Module1.AffSansUnite = 0;
        Module1.CALCUL_MESSAGE(Message, MinLuL, Entree, 0);
        Module1.strcat(Message, (byte*)(EnteteFichier) + 18260 + Entree * (131) + 100);
        Module1.AffSansUnite = 1;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void CALCUL_MAX(byte Entree, byte* Message)
    {
        // Also leaves PositionMinMax on the first row that holds the maximum.
        float MaxLuL = CALCUL_MINMAX(Entree, 1);
        Module1.AffSansUnite = 0;
        Module1.CALCUL_MESSAGE(Message, MaxLuL, Entree, 0);
        Module1.strcat(Message, (byte*)(EnteteFichier) + 18260 + Entree * (131) + 100);
        Module1.AffSansUnite = 1;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void AFF_POSITION_Y(byte Entree, byte* Message)
    {
        // Draws Message as a label on a filled background for channel Entree, stacking labels that
        // share an Ecran index. Ecran is SavConf byte 2141 + Entree minus 1; a stored 0 wraps to
        // 255 and the range test sends it to 0. The vertical base is SavConf byte 1409 + Ecran,
        // plus 2, scaled by ScrollY / 200 and offset by DebutScrollY.
        float PositionY;
        byte Ecran;
        string Texte = null;
        float PositionX;
        Brush Fond = null;
        // When the cursor is valid, the three SavConf flags at 6906 to 6908 match and Ecran 0 has
        // no label yet, its counter starts one line past the count from VRAI_NB_ONOFF_TOTAL. The
        // first labels there therefore begin lower.
        if ((ValiditeCurseur == 1) &&
            (*((byte*)(SavConf) + 6906) == 1) &&
            (*((byte*)(SavConf) + 6908) == 0) &&
            (*((byte*)(SavConf) + 6907) == 1) &&
            (TabPositionCalculEcran[0] == 0))
            TabPositionCalculEcran[0] = (ushort)(Module1.VRAI_NB_ONOFF_TOTAL(*(tOn_Off_240*)((byte*)(SavConf) + 4)) + 1);
        Ecran = (byte)(*((byte*)(SavConf) + 2141 + Entree) - 1);
        if (Ecran > 244)
            Ecran = 0;
        PositionX = DebutScrollX + 2;
        PositionY = (float)(*((byte*)(SavConf) + 1409 + Ecran)) + 2;
        // Example: a stored 98 gives 100, which ScrollY 400 scales to 200. Adding a DebutScrollY
        // of 10 gives 210, so the third label on this Ecran (counter 2) with HauteurCarac 15 sits
        // at 240.
        PositionY = (ScrollY * PositionY) / 200;
        PositionY += DebutScrollY;
        PositionY += (HauteurCarac * TabPositionCalculEcran[Ecran]);
        TabPositionCalculEcran[Ecran]++;
        // SB is replaced by the channel colour from the SavConf int at 124 + 4 * Entree and keeps
        // that colour for later drawing. The background colour comes from the int at 112.
        SB = new SolidBrush(Color.FromArgb(*(int*)((byte*)(SavConf) + 124 + Entree * 4)));
        Texte = new string((sbyte*)Message);
        SizeF SS = gp.MeasureString(Texte, FontBaseDetemps);
        // The background rectangle is 10 units wider than the measured text.
        float SizeX = SS.Width + 10;
        SS = gp.MeasureString(Texte, FontBaseDetemps);
        float SizeY = SS.Height;
        Fond = new SolidBrush(Color.FromArgb(*(int*)((byte*)(SavConf) + 112)));
        gp.FillRectangle(Fond, PositionX, PositionY, SizeX, SizeY);
        gp.DrawString(Texte, FontBaseDetemps, SB, PositionX, PositionY);
        Fond.Dispose();
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe float CALCUL_MINMAX(byte Entree, byte Choix)
    {
        // Scans rows 0 to PointeurCyclique - 1 of TabFlottant for channel Entree. The comparisons
        // are strict, so the first row holding each extreme is kept. Choix 1 returns the maximum
        // and any other value the minimum. PositionMinMax gets X = DebutScrollX + row * ScrollX /
        // PointeurCyclique in integer steps and Y from POSITION_Y. PointeurCyclique must be above
        // 0 for the division.
        int Abs;
        double MinMaxTrav;
        double MinLu = *(double*)((byte*)TabFlottant + Entree * 8);
        double MaxLu = *(double*)((byte*)TabFlottant + Entree * 8);
        Abs = 0;
        int TempoMin = 0, TempoMax = 0;
        for (int i = 0; i < PointeurCyclique; i++)
        {
            MinMaxTrav = *(double*)((byte*)TabFlottant + i * (1960) + Entree * 8);
            if (MinMaxTrav < MinLu) { MinLu = MinMaxTrav; TempoMin = i; }
            if (MinMaxTrav > MaxLu) { MaxLu = MinMaxTrav; TempoMax = i; }
        }
        MinMaxTrav = MinLu;
        Abs = TempoMin;
        if (Choix == 1)
        {
            MinMaxTrav = MaxLu;
            Abs = TempoMax;
        }
        float RetourMinMax = (float)(MinMaxTrav);
        // Example: row 250, ScrollX 800 and PointeurCyclique 1000 give 200 + DebutScrollX.
        // Multiplying before dividing keeps integer division from dropping the row to 0.
        Abs *= ScrollX;
        Abs /= PointeurCyclique;
        Abs += DebutScrollX;
        PositionMinMax.X = Abs;
        PositionMinMax.Y = POSITION_Y(Entree, RetourMinMax);
        return RetourMinMax;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void MIN_MAX_D_UNE_VOIE(ushort Valeur, byte Entree)
    {
        // Widens the running extremes of channel Entree by Valeur. It compares as unsigned words,
        // or as signed words when byte 130 of the channel's block is set; stored values stay raw
        // words either way. A value above the maximum is not also tested against the minimum, and
        // DernPenteGraphe records which side moved last.
        if (*((byte*)EnteteFichier+ 18260 + Entree * (131) + 130) == 0)
        {
            if (Valeur > TabMaxGraphe[Entree])
            {
                DernPenteGraphe[Entree] = 1;
                TabMaxGraphe[Entree] = Valeur;
            }
            else
            {
                if (Valeur < TabMinGraphe[Entree])
                {
                    DernPenteGraphe[Entree] = 0;
                    TabMinGraphe[Entree] = Valeur;
                }
            }
        }
        else
        {
            short Valeur1 = (short)Valeur;
            if (Valeur1 > (short)TabMaxGraphe[Entree])
            {
                DernPenteGraphe[Entree] = 1;
                TabMaxGraphe[Entree] = Valeur;
            }
            else
            {
                if (Valeur1 < (short)TabMinGraphe[Entree])
                {
                    DernPenteGraphe[Entree] = 0;
                    TabMinGraphe[Entree] = Valeur;
                }
            }
        }
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public ushort CALCUL_MIN_MAX(byte Entree)
    {
        // Returns the extreme opposite to the one reached last and collapses both to the last one,
        // so the next column starts where the trace ended. Example: a minimum of 10 and a later
        // maximum of 50 (slope 1) return 10 and leave min = max = 50.
        ushort TempoMin;
        if (DernPenteGraphe[Entree] == 1)
        {
            TempoMin = TabMinGraphe[Entree];
            TabMinGraphe[Entree] = TabMaxGraphe[Entree];
        }
        else
        {
            TempoMin = TabMaxGraphe[Entree];
            TabMaxGraphe[Entree] = TabMinGraphe[Entree];
        }
        return TempoMin;
    }
    //******************************************************************************
    //******************************************************************************
    public void MIN_MAX_LOG(ushort Valeur)
    {
        // Sets in ValGraLogOrGraphe every bit that has differed from ValGraLogDebGraphe at least
        // once since the last reset.
        ValGraLogOrGraphe |= (ushort)(ValGraLogDebGraphe ^ Valeur);
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public ushort RAZ_GRAPHE_LOG()
    {
        // The column's logic word is the start word with every changed bit inverted, and it
        // becomes the next start word. Example: start 0b0011 with values 0b0001 then 0b0011 leaves
        // changed bits 0b0010. The stored word is then 0b0001, even though the last value equals
        // the start.
        ushort AncienValLogGraphe = (ushort)(ValGraLogDebGraphe ^ ValGraLogOrGraphe);
        this.ValGraLogDebGraphe = AncienValLogGraphe;
        ValGraLogOrGraphe = 0;
        return AncienValLogGraphe;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe uint READ_FLOPPY(int handle, void* buf, uint len, uint* nread)
    {
        // Reads from the descriptor held in the header int at byte 4. On success *nread gets the
        // byte count and 0 is returned. On a negative result *nread is 0 and the value from
        // Module1._errno is returned.
        int n = Module1._read(*((int*)EnteteFichier + 1), buf, len);
        if (n >= 0)
        {
            *nread = (uint)n;
            return 0;
        }
        *nread = 0;
        return (uint)(*Module1._errno());
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void RAZ_MINMAX()
    {
        byte Entree;
        Entree = 0;
        // Starts a column: the minimum and maximum of the 204 analog slots are set to the current
        // sample, and the logic baseline to slot 244.
        while (Entree < 204)
        {
            TabMinGraphe[Entree] = *(TabEntGraphe + Entree);
            TabMaxGraphe[Entree] = *(TabEntGraphe + Entree);
            Entree++;
        }
        ValGraLogDebGraphe = *(TabEntGraphe + 244);
        ValGraLogOrGraphe = 0;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void MIN_MAX_CYC()
    {
        byte Entree;
        Entree = 0;
        while (Entree < 204)
        {
            // Folds the current sample into the trackers again. Repeating a value changes neither
            // the extremes nor the collected bits.
            MIN_MAX_D_UNE_VOIE(*(TabEntGraphe + Entree), Entree);
            Entree++;
        }
        MIN_MAX_LOG(*(TabEntGraphe + 244));
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void SAUVE_DATA_CYC2()
    {
        // Writes one TabCyclique row at Module1.CompteurGraphique and advances the counter. Each
        // of the 204 slots gets CALCUL_MIN_MAX, and word 244 (byte 488) gets RAZ_GRAPHE_LOG. Both
        // calls also reset their trackers for the next column.
        byte Entree;
        MIN_MAX_CYC();
        Entree = 0;
        while (Entree < 204)
        {
            *(ushort*)((byte*)TabCyclique + Module1.CompteurGraphique * 490 + Entree * 2) = CALCUL_MIN_MAX(Entree);
            Entree++;
        }
        *(ushort*)((byte*)TabCyclique + Module1.CompteurGraphique * 490 + 488) = RAZ_GRAPHE_LOG();
        Module1.CompteurGraphique++;
    }
    //******************************************************************************
    //******************************************************************************
    public ushort LEC_MEM_FICHIER()
    {
        // Returns the word at the current position, then moves the position to the next word.
        return LEC_MEM(CompteurDansFichier++);
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void RECUP_VOIE()
    {
        // Reads one sample unless under-sampling skips it. The counter is raised first; while
        // Module1.underSamplingRatio exceeds it, the call only advances CompteurDansFichier by the
        // header byte 40 count. Example: with a ratio of 3, a read resets the counter to 0, so the
        // next two calls skip and the third reads. A read stores each channel in TabEntGraphe and
        // widens its extremes.
        Module1.CompteurSousEchantillon++;
        if ((((int)Module1.underSamplingRatio) > Module1.CompteurSousEchantillon) && Module1.sousEchantillonageEnabled)
        {
            CompteurDansFichier += *((byte*)EnteteFichier + 40);
            return;
        }
        else
        {
            Module1.CompteurSousEchantillon = 0;
            byte Entree;
            Entree = 0;
            while (Entree < *((byte*)EnteteFichier + 40))
            {
                ushort Valeur;
                Valeur = LEC_MEM_FICHIER();
                MIN_MAX_D_UNE_VOIE(Valeur, Entree);
                *(TabEntGraphe + Entree) = Valeur;
                Entree++;
            }
            if (*((byte*)EnteteFichier + 65) != 0)
            {
                *(TabEntGraphe + 244) = LEC_MEM_FICHIER();
                MIN_MAX_LOG(*(TabEntGraphe + 244));
            }
        }

    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void CALCUL()
    {
        // Folds LongueurAcquisition samples into TabCyclique rows. The first sample opens row 0;
        // after that, each sample i sets the read position to i times header byte 43 and is folded
        // in. A row is saved whenever the sample count reaches CompteurGraphique *
        // LongueurAcquisition / 1000. Example: 5000 samples save a row after every fifth sample.
        long Index = 0;
        CompteurDansFichier = 0;
        Module1.CompteurGraphique = 0;
        RECUP_VOIE();
        RAZ_MINMAX();
        SAUVE_DATA_CYC2();
        long Limite = Module1.CompteurGraphique * LongueurAcquisition / 1000;
        do
        {
            // While Module1.DemandeExport is 1, continue jumps to the loop test without advancing
            // Index, so the pass waits until that flag changes.
            if (Module1.DemandeExport == 1)
                continue;
            // A stop request sets Index to the end. This sample is still read, and the loop test
            // then exits.
            if (ArretDemander == 1)
                Index = LongueurAcquisition;
            CompteurDansFichier = Index * *((byte*)EnteteFichier + 43);
            RECUP_VOIE();
            if ((++Index) == Limite)
            {
                SAUVE_DATA_CYC2();
                Limite = Module1.CompteurGraphique * LongueurAcquisition / 1000;
                Progression = (float)Module1.CompteurGraphique / 1000.0;
                if (Module1.CompteurGraphique == 998)
                    Limite = Module1.CompteurGraphique * LongueurAcquisition / 1000;
            }
        } while (Index < LongueurAcquisition);
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    // Elargissement si 1000 pts ou moins
    public unsafe void ELARGIR()
    {
        // Spreads 1000 or fewer samples over 1000 columns. Column c shows sample
        // LongueurAcquisition * c / 1000, which is read only when that index changes, and all 245
        // words of TabEntGraphe are copied into the row. Example: with 400 samples, columns 0 to 2
        // show sample 0 and column 3 shows sample 1. ValDebug counts the steps reached.
        AncienNumeroDansFichier = -1;
        NumeroDansFichier = 0;
        ValDebug = 0;
        for (Colonne = 0; Colonne < 1000; Colonne++)
        {
            ValDebug++;
            // A stop request moves Colonne to 1000. The body still runs once at that value before
            // the loop test ends the loop.
            if (ArretDemander == 1)
                Colonne = 1000;
            ValDebug++;
            NumeroDansFichier = LongueurAcquisition * Colonne / 1000;
            ValDebug++;
            if (NumeroDansFichier != AncienNumeroDansFichier)
            {
                ValDebug++;
                AncienNumeroDansFichier = NumeroDansFichier;
                CompteurDansFichier = NumeroDansFichier * (*((byte*)EnteteFichier + 43));
                ValDebug++;
                RECUP_VOIE();
                ValDebug++;
            }

            for (byte Entree = 0; Entree < 245; Entree++)
            {
                *(ushort*)((byte*)TabCyclique + Colonne * 490 + Entree * 2) = *(TabEntGraphe + Entree);
            }

            Progression = (float)Colonne / 1000.0;
        }
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void DECALAGE_TABCYCL(byte Voie)
    {
        // Copies channel Voie from the first VraiLongueurCyc rows into ValeurCyclique and sets the
        // analysis range to rows 0 up to PointeurCyclique. It must run before CAL_CLASSE and the
        // measures for them to see this channel.
        for (int i = 0; i < VraiLongueurCyc; i++)
        {
            ValeurCyclique[i] = *(ushort*)((byte*)TabCyclique + i * 490 + Voie * 2);
        }
        Abscisse_Dep = 0;
        Abscisse_Fin = PointeurCyclique;
    }
    //******************************************************************************
    //******************************************************************************
    public int CAL_VALCYC(short Num)
    {
        int Val;
        // Example with VoieSansSigne at 0: 0x0000 gives 32768, 0xFFFF (-1) gives 32767 and 0x8000
        // gives 0, so signed words map in order onto 0 to 65535.
        if (Module1.VoieSansSigne == 0)
        {

            Val = (short)ValeurCyclique[Num] + 0x8000; // offset binary, so that a signed word has a class in CAL_CLASSE
        }
        else
        {
            Val = ValeurCyclique[Num];
        }
        return Val;
    }

    //******************************************************************************
    //******************************************************************************
    // Calcul de classe
    public void CAL_CLASSE()
    {
        // Builds a histogram of ValeurCyclique in classes 128 wide (value >> 7, so 40000 falls in
        // class 312). It then looks below and above the middle class for a crowded class to use as
        // the low and high level in place of the raw extremes. Math_Low, Math_High, Math_Centre,
        // Ord_10P and Ord_90P are the results.
        int Val_Classe, Seuil, Abscisse_Courante, Ord_Courante, Nb_Classe, Val2, Ind_Classe_Max, Val_Math_Max;
        short Ind, Max, Min, Val1, Max_Classif;
        for (Ind = 0; Ind < 1024; Ind++)
            Classif[Ind] = 0;
        Math_Min = CAL_VALCYC((short)Abscisse_Dep);
        Math_Max = Math_Min;
        // The scan stops at Abscisse_Fin - 2, so the last row of the range is neither counted nor
        // compared.
        for (Abscisse_Courante = Abscisse_Dep; Abscisse_Courante < Abscisse_Fin - 1; Abscisse_Courante++)
        {
            Ord_Courante = CAL_VALCYC((short)Abscisse_Courante);
            Val_Classe = Ord_Courante >> 7;
            Classif[Val_Classe]++;
            if (Ord_Courante > Math_Max)
                Math_Max = Ord_Courante;
            else
                if (Ord_Courante < Math_Min)
                    Math_Min = Ord_Courante;
        }

        Max = 0;

        // Class of the midpoint between the extremes. The low search uses classes up to 5 below it
        // and the high search classes from 5 above it, which leaves a band in the middle out.
        Nb_Classe = (((Math_Max + Math_Min) / 2) >> 7);

        Min = (short)(Math_Min >> 7);
        Max_Classif = (short)(Math_Max >> 7);

        Moyenne1_Classe = Moyenne0_Classe = 0;

        // Max becomes the highest populated class at or below Nb_Classe - 5, and Moyenne0_Classe
        // the average count per class from Min up to it.
        for (Ind = (short)(Nb_Classe - 5); Ind >= Min; Ind--)
            if (Classif[Ind] != 0)
            {
                Max = Ind;
                break;
            }
        for (Ind = Min; Ind <= Max; Ind++)
            Moyenne0_Classe += Classif[Ind];
        if (Max != Min)
            Moyenne0_Classe /= (Max - Min);
        Seuil = 0;
        Recherche[1] = 0;
        Recherche[0] = 0;
        Classe_Max[1] = 0;
        Classe_Max[0] = 0;
        Ind_Classe_Max = 0;
        Val_Math_Max = Ind_Classe_Max;
        // Seuil grows with the span of the low region: 1 under 10 classes, 2 from 10 to 84, 4 from
        // 85 to 169 and 6 from 170 to 254. From 255 up it stays 0, which any count passes.
        Val1 = (short)(Max - Min);
        if (Val1 < 10)
            Seuil = 1;
        if ((Val1 >= 10) && (Val1 < 85))
            Seuil = 2;
        if ((Val1 >= 85) && (Val1 < 170))
            Seuil = 4;
        if ((Val1 >= 170) && (Val1 < 255))
            Seuil = 6;
        for (Ind = Min; Ind <= Max; Ind++)
            if (Classif[Ind] >= (Seuil * Moyenne0_Classe))
                Recherche[0] = 1;
        // The most populated class wins; a tie goes to the lowest class because the comparison is
        // strict. Ind_Classe_Max holds that class's count, not its index. The class is turned back
        // into a value 31 above the class bottom.
        if (Recherche[0] == 1)
        {
            for (Ind = Min; Ind < (Nb_Classe - 5); Ind++)
            {
                if (Classif[Ind] > Ind_Classe_Max)
                {
                    Classe_Max[Val_Math_Max] = Ind;
                    Ind_Classe_Max = Classif[Ind];
                }
            }
            Classe_Max[0] = (Classe_Max[0] << 7) + 31;
        }
        // Val_Math_Max moves to 1, so the high search below writes Classe_Max[1].
        Val_Math_Max++;
        Max = 0;
        // The high region starts at the lowest populated class from Nb_Classe + 5 upward.
        for (Ind = (short)(Nb_Classe + 5); Ind <= Max_Classif; Ind++)
            if (Classif[Ind] != 0)
            {
                Max = Ind; break;
            }
        for (Ind = Max; Ind <= Max_Classif; Ind++)
            Moyenne1_Classe += Classif[Ind];
        if (Max_Classif != Max)
            Moyenne1_Classe /= (Max_Classif - Max);
        Seuil = 0;
        Val2 = (short)(Max_Classif - Max);
        if (Val2 < 10)
            Seuil = 1;
        if ((Val2 >= 10) && (Val2 < 85))
            Seuil = 2;
        if ((Val2 >= 85) && (Val2 < 170))
            Seuil = 4;
        if ((Val2 >= 170) && (Val2 < 255))
            Seuil = 6;
        for (Ind = (short)(Nb_Classe + 5); Ind <= Max_Classif; Ind++)
            if (Classif[Ind] >= (Seuil * Moyenne1_Classe))
                Recherche[1] = 1;
        Ind_Classe_Max = 0;
        if (Recherche[1] == 1)
        {
            // The scan runs downward from the top, so a tie goes to the highest class.
            // Classe_Max[1] is the bottom of that class, with no offset added.
            for (Ind = Max_Classif; Ind >= (Nb_Classe + 5); Ind--)
            {
                if (Classif[Ind] > Ind_Classe_Max)
                {
                    Classe_Max[Val_Math_Max] = Ind;
                    Ind_Classe_Max = Classif[Ind];
                }
            }
            Classe_Max[1] = Classe_Max[1] << 7;
        }
        // Recherche acts as a weight of 0 or 1 that picks either the plateau or the raw extreme.
        // Example: Low 10000 and High 30000 give Math_Centre 20000, Ord_10P 12000 and Ord_90P
        // 28000.
        Math_High = (int)(Math_Max * (1 - Recherche[1]) + Classe_Max[1] * Recherche[1]);
        Math_Low = (int)(Math_Min * (1 - Recherche[0]) + Classe_Max[0] * Recherche[0]);
        Math_Centre = (Math_High + Math_Low) / 2;
        Val2 = Math_High - Math_Low;
        Ord_10P = Math_Low + ((Val2 * 10) / 100);
        Ord_90P = Math_Low + ((Val2 * 90) / 100);
    }
    //******************************************************************************
    //******************************************************************************
    // Passage_au 50%
    public void PASSAGE_CENTRE()
    {
        // Records every row where the signal crosses Math_Centre between two neighbouring rows:
        // upward ones in Abscisse_Centre_M, downward ones in Abscisse_Centre_D. It then derives
        // pulse widths and duty cycles from the first crossings. Widths are scaled by BDT_Curseur
        // / 1000000 per row. All four results stay -1 when both first stored crossings are 0.
        int Ord_Courante, Abscisse_Courante, Abscisse_Recherche;
        IncrD = IncrM = 0;
        for (Abscisse_Courante = Abscisse_Dep; Abscisse_Courante < Abscisse_Fin - 1; Abscisse_Courante++)
        {
            int Ord_Courante2;
            Ord_Courante = CAL_VALCYC((short)Abscisse_Courante);
            Ord_Courante2 = CAL_VALCYC((short)(Abscisse_Courante + 1));
            if ((Ord_Courante <= Math_Centre) && (Ord_Courante2 > Math_Centre))
            {
                Abscisse_Centre_M[IncrM] = (ushort)Abscisse_Courante;
                IncrM++;
            }
            if ((Ord_Courante >= Math_Centre) && (Ord_Courante2 < Math_Centre))
            {
                Abscisse_Centre_D[IncrD] = (ushort)Abscisse_Courante;
                IncrD++;
            }
        }

        float Entre_Valeur_Sur_Ecran = (float)(BDT_Curseur / 1000000);
        N_Dutty_Cycle = P_Dutty_Cycle = N_Width = P_Width = -1;
        if ((Abscisse_Centre_M[0] != 0) || (Abscisse_Centre_D[0] != 0))
        {
            // The positive width runs from the first rising crossing to the next falling one, and
            // the period from the first to the second rising crossing, with a period of 0 replaced
            // by 1. Example: rising at 100 and 300 with falling at 160 and 360 give a P_Width of
            // 60 rows and a P_Dutty_Cycle of 30. N_Width is 300 - 160 = 140 rows over a falling
            // period of 200, so N_Dutty_Cycle is 70.
            if (Abscisse_Centre_D[0] > Abscisse_Centre_M[0])
                Abscisse_Recherche = 0;
            else
                Abscisse_Recherche = 1;
            P_Width = Abscisse_Centre_D[Abscisse_Recherche] - Abscisse_Centre_M[0];

            Abscisse_Recherche = Abscisse_Centre_M[1] - Abscisse_Centre_M[0];
            if (Abscisse_Recherche == 0)
                Abscisse_Recherche = 1;
            P_Dutty_Cycle = (P_Width / Abscisse_Recherche) * 100;

            P_Width = P_Width * Entre_Valeur_Sur_Ecran;
            if (Abscisse_Centre_M[0] > Abscisse_Centre_D[0])
                Abscisse_Recherche = 0;
            else
                Abscisse_Recherche = 1;
            N_Width = Abscisse_Centre_M[Abscisse_Recherche] - Abscisse_Centre_D[0];
            Abscisse_Recherche = Abscisse_Centre_D[1] - Abscisse_Centre_D[0];
            if (Abscisse_Recherche == 0)
                Abscisse_Recherche = 1;
            N_Dutty_Cycle = (N_Width / Abscisse_Recherche) * 100;
            N_Width *= Entre_Valeur_Sur_Ecran;
        }
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void MATH_FREQ()
    {
        // Measures the mean period over whole cycles between the first and last centre crossing,
        // using rising edges when there are at least as many as falling ones. The else belongs to
        // the inner if, so with no rising crossing nothing is counted and the period ends at 0.
        // Example: rising at 100, 300 and 500 give 400 rows over 2 cycles; with BDT_Curseur 1000
        // the period is 0.2 and Math_Freq is 5.
        int Nb_Osc = 0, Abscisse_Courante = 0;
        Freq_Front_Mont = 2;//FONT_MONT_DESC
        Math_Freq = -1; Math_Periode = -1;
        PASSAGE_CENTRE();
        if (IncrM != 0)

            if (IncrM >= IncrD)
            {
                Abscisse_Courante = Abscisse_Centre_M[IncrM - 1] - Abscisse_Centre_M[0];
                Nb_Osc = IncrM - 1;
                Freq_Front_Mont = 1;//FRONT_MONT;
            }
            else
            {
                Abscisse_Courante = Abscisse_Centre_D[IncrD - 1] - Abscisse_Centre_D[0];
                Nb_Osc = IncrD - 1;
                Freq_Front_Mont = 0;//FRONT_DESC;
            }
        if (Nb_Osc == 0)
            Math_Periode = 0;
        else
            Math_Periode = (float)((Abscisse_Courante * BDT_Curseur / 1000000) / Nb_Osc);
        if (Module1.FLOAT_EGAL(Math_Periode, 0) == false)
            Math_Freq = (float)(1 / Math_Periode);
        else
            Math_Freq = 0;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void T_MONTEE(byte Val_T_Desc)
    {
        // Measures the first 10% to 90% transition in the direction Val_T_Desc selects: 0 means
        // rising, stored in Math_T_Mont, and 1 means falling, stored in Math_T_Desc. The time is
        // scaled by BDT_Curseur / 1000000 per row. A crossing index of 0 counts as not found yet,
        // and the scan stops once both crossings are known in the right order. Only Math_T_Mont is
        // preset to -1. Example: 10% at 120 and 90% at 125 give 5 rows.
        int Abscisse_Courante, y, y2;
        int Abscisse_Mont_90P=0;
        int Abscisse_Mont_10P=0;
        Math_T_Mont = -1;
        Abscisse_90P_D = 0;
        Abscisse_10P_D = 0;
        for (Abscisse_Courante = Abscisse_Dep; Abscisse_Courante < Abscisse_Fin - 1; Abscisse_Courante++)
        {
            y = CAL_VALCYC((short)Abscisse_Courante);
            y2 = CAL_VALCYC((short)(Abscisse_Courante + 1));
            {
                if (Val_T_Desc == 0)//MONTEE
                {
                    if ((y <= Ord_10P) && (y2 > Ord_10P))
                        Abscisse_Mont_10P = Abscisse_Courante;
                    if ((y <= Ord_90P) && (y2 > Ord_90P))
                        Abscisse_Mont_90P = Abscisse_Courante;
                    if ((Abscisse_Mont_10P <= Abscisse_Mont_90P) && (Abscisse_Mont_10P != 0))
                    {
                        Math_T_Mont = (float)((float)BDT_Curseur * (Abscisse_Mont_90P - Abscisse_Mont_10P) / 1000000.0);
                        break;
                    }
                }
                if (Val_T_Desc == 1) //DESCENTE
                {
                    if ((y >= Ord_10P) && (y2 < Ord_10P))
                        Abscisse_10P_D = Abscisse_Courante;
                    if ((y >= Ord_90P) && (y2 < Ord_90P))
                        Abscisse_90P_D = Abscisse_Courante;
                    if ((Abscisse_90P_D <= Abscisse_10P_D) && (Abscisse_90P_D != 0))
                    {
                        Math_T_Desc = (float)((float)BDT_Curseur * (Abscisse_10P_D - Abscisse_90P_D) / 1000000.0);
                        break;
                    }
                }
            }
        }
    }

    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void MATH_MOY(int Debut, int Fin)
    {
        // Mean of the CAL_VALCYC values, in the offset scale of ValeurCyclique, over rows Debut to
        // Fin - 1. An empty range divides 0 by 0, which gives NaN in float arithmetic.
        int Abscisse_Courante;
        float Somme_Totale = 0;
        for (Abscisse_Courante = Debut; Abscisse_Courante < Fin; Abscisse_Courante++)
        {
            Somme_Totale += CAL_VALCYC((short)Abscisse_Courante);
        }
        Math_Moy_Cycle = Somme_Totale / (Fin - Debut);
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void CYCLE_MOY()
    {
        // Averages over whole cycles, from the first to the last crossing of the direction with
        // more crossings, when that direction has at least two. Otherwise it averages over the
        // whole analysis range.
        short Debut, Fin;
        Math_Moy_Cycle = -1;
        PASSAGE_CENTRE();
        if ((IncrM >= IncrD) && (IncrM >= 2))
        {
            Debut = (short)Abscisse_Centre_M[0]; Fin = (short)Abscisse_Centre_M[IncrM - 1];
        }
        else
            if ((IncrM < IncrD) && (IncrD >= 2))
        {
            Debut = (short)Abscisse_Centre_D[0]; Fin = (short)Abscisse_Centre_D[IncrD - 1];
        }
        else
        {
            Debut = (short)Abscisse_Dep; Fin = (short)Abscisse_Fin;
        }
        MATH_MOY(Debut, Fin);
    }

    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    unsafe public void MATH_RMS(byte Voie, short Debut, short Fin)
    {
        // Root mean square of the physical doubles of channel Voie in TabFlottant over rows Debut
        // to Fin - 1, summed in float. An empty range gives NaN.
        int Abscisse_Courante;
        float Somme_Totale = 0;
        for (Abscisse_Courante = Debut; Abscisse_Courante < Fin; Abscisse_Courante++)
        {
            float Somme_Partielle;
            Somme_Partielle = (float)(*(double*)((byte*)TabFlottant + Abscisse_Courante * 1960 + Voie * 8));
            Somme_Totale = Somme_Totale + (float)(Somme_Partielle * Somme_Partielle);
        }
        Somme_Totale = Somme_Totale / (Fin - Debut);
        Math_Rms = (float)Module1.sqrt(Somme_Totale);
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    unsafe public void CYCLE_RMS(byte Voie)
    {

        // Picks the range in the same way as CYCLE_MOY and leaves the result in Math_Rms;
        // Module1.Math_Rms_Cycle is only preset to -1 here.
        Module1.Math_Rms_Cycle = -1;
        PASSAGE_CENTRE();
        if ((IncrM >= IncrD) && (IncrM >= 2))
            MATH_RMS(Voie, (short)Abscisse_Centre_M[0], (short)Abscisse_Centre_M[IncrM - 1]);
        else
            if ((IncrM < IncrD) && (IncrD >= 2))
            MATH_RMS(Voie, (short)Abscisse_Centre_D[0], (short)Abscisse_Centre_D[IncrD - 1]);
        else
            MATH_RMS(Voie, (short)Abscisse_Dep, (short)Abscisse_Fin);
    }

    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public void OVERSHOOT(byte Oversh_P)
    {
        // Computes the overshoot that Oversh_P selects, 0 for below the low plateau and 1 for
        // above the high one, as a percentage of the plateau-to-level amplitude. Both results are
        // zeroed first, so the other one reads 0, and a distance of 31 or less counts as none.
        // Example: a low plateau of 10031, Math_Min 9000 and Math_High 30031 give 100 * 1031 /
        // 20000 = 5.155.
        int Abscisse_Seuil;
        N_Oversh = P_Oversh = 0;
        switch (Oversh_P)
        {
            case 0://N_OVERSHOOT
                if (Recherche[0] == 1)
                {
                    Abscisse_Seuil = Module1.abs((Classe_Max[0] - Math_Min));
                    if (Abscisse_Seuil <= 31)
                        N_Oversh = 0;

                    else
                    {
                        N_Oversh = (float)(Classe_Max[0] - Math_Min);
                        N_Oversh = (float)(100.0 * N_Oversh / (Math_High - Classe_Max[0]));
                    }
                }
                break;
            case 1://P_OVERSHOOT
                if (Recherche[1] == 1)
                {
                    Abscisse_Seuil = Module1.abs(Classe_Max[1] - Math_Max);
                    if (Abscisse_Seuil <= 31)
                        P_Oversh = 0;
                    else
                    {
                        P_Oversh = (float)(Math_Max - Classe_Max[1]);
                        P_Oversh = (float)(100.0 * P_Oversh / (Classe_Max[1] - Math_Low));
                    }
                }
                break;
        }
    }

    //******************************************************************************
    //******************************************************************************
    public grapheft()
    {
        // Allocates every buffer through init_graphe, so Dispose must be called to release the
        // Module1.@new buffers.
        init_graphe();
    }
    //******************************************************************************
    //******************************************************************************
    private void LIBERER_TAMPONS()
    {
        ARRET_GRAPHE();
    }
    //******************************************************************************
    //******************************************************************************
    public unsafe void ARRET_GRAPHE()
    {
        // Releases the buffers of init_graphe; a second call finds them null.
        Module1.free(TabCyclique); TabCyclique = null;
        Module1.free(TabFlottant); TabFlottant = null;
        Module1.free(TabEntGraphe); TabEntGraphe = null;
    }
    //******************************************************************************
    //******************************************************************************
    //******************************************************************************
    public unsafe void AFFICHAGE_NOM()
    {

        // Draws TitreGraphique at (10, half the font height + 5) in the SavConf colour at 6372.
        // TitreGraphique2 is drawn one measured title height below when it is not empty. Nothing
        // is drawn while FontNomFichier is null.
        if (FontNomFichier == null)
            return;
        float PosBornX = 10;
        float PosBornY = FontNomFichier.Height / 2 + 5;
        SB = new SolidBrush(Color.FromArgb(*(int*)((byte*)SavConf + 6372)));
        gp.DrawString(TitreGraphique, FontNomFichier, SB, PosBornX, PosBornY);

        if (TitreGraphique2.Length != 0)
        {
            SizeF SS = gp.MeasureString(TitreGraphique, FontNomFichier);
            PosBornY += SS.Height;
            gp.DrawString(TitreGraphique2, FontNomFichier, SB, PosBornX, PosBornY);
        }
    }
    //******************************************************************************
    //******************************************************************************

    protected virtual void Dispose(
    [MarshalAs(UnmanagedType.U1)]
		bool fDisposing)
    {
        // Only the explicit path, with fDisposing true, releases the buffers; a false argument
        // does nothing.
        if (fDisposing)
        {
            LIBERER_TAMPONS();
        }
    }

    /// <summary>
    /// Releases the buffers, then removes this object from finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

}
}
