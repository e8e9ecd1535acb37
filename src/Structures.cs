// Unmanaged structures shared by the forms. Offsets are those the pointer code reads (grapheft.cs,
// Form1.cs, Form_main.cs, COHER_RETIC_); names are those the field code uses (Retic.cs, Form1.cs).
using System.Runtime.InteropServices;

// Reticule table per screen (see COHER_RETIC_); indexes are screen - 1, except MarkerVoie (channel).
[StructLayout(LayoutKind.Explicit, Size = 979)]
public unsafe struct tReticEcran
{
    [FieldOffset(0)] public byte NbReticules;
    [FieldOffset(1)] public fixed byte Ecran_BorGauche[244];   // start, 0..200
    [FieldOffset(245)] public fixed byte Ecran_BorDroite[244]; // end, 0..200
    [FieldOffset(489)] public fixed byte EcartBorneVoie[244];  // interval, max 10
    [FieldOffset(733)] public fixed sbyte MarkerVoie[245];     // channel -> screen 1..NbReticules
    [FieldOffset(978)] public byte PlusieurBorne;
}

// AngelScript function pointer: 25 bytes of pointer, flag at 32.
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct asSFuncPtr { [FieldOffset(0)] public fixed byte ptr[25]; [FieldOffset(32)] public byte flag; }

// gcroot: GCHandle value in the first four bytes.
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct gcroot { [FieldOffset(0)] public int handle; }

// C++/CLI start-up types.
public static class CrtImplementationDetails
{
    public static class Progress { public enum State { Uninitialized, Started, Completed } }
    [StructLayout(LayoutKind.Sequential)] public struct LanguageSupport { public gcroot root; }
    public class ThisModule { }
}

// Fixed character buffers of the strncpy_s / strcpy_s overloads.
public static class CharBuffers
{
    public unsafe struct Buffer6 { public fixed byte c[6]; }
    public unsafe struct Buffer26 { public fixed byte c[26]; }
    public unsafe struct Buffer10 { public fixed byte c[10]; }
    public unsafe struct Buffer32 { public fixed byte c[32]; }
    public unsafe struct Buffer100 { public fixed byte c[100]; }
}

namespace VIEW
{
    // Channel entry of the header (72 bytes). Recorded channel: value = (raw - Zero) * Pente, then
    // TypeFonction (0 none, else tTypeFonction + 1). Function channel: Entree1 Operateur Entree2
    // with coefficients A = +16, B = +20, C = +24, D = +28 (Coord_EchOrdonnee .. Coord_Palier).
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public struct tTypeVoie
    {
        [FieldOffset(0)] public float Zero;
        [FieldOffset(4)] public float Pente;
        [FieldOffset(8)] public float Coord_EchXMin;
        [FieldOffset(12)] public float Coord_EchXMax;
        [FieldOffset(16)] public float Coord_EchOrdonnee;
        [FieldOffset(20)] public float Coord_Unite;
        [FieldOffset(24)] public float Coord_VariationUnitaire;
        [FieldOffset(28)] public float Coord_Palier;
        [FieldOffset(67)] public byte TypeFonction;
        [FieldOffset(69)] public byte Operateur;                // 0 +, 1 -, 2 *, 3 /
        [FieldOffset(70)] public byte Entree1;
        [FieldOffset(71)] public byte Entree2;
    }

    // Name entry of the header (131 bytes): name, unit, 1 when raw values are signed.
    [StructLayout(LayoutKind.Explicit, Size = 131)]
    public unsafe struct tNFonction
    {
        [FieldOffset(0)] fixed byte _Nom[100];
        [FieldOffset(100)] fixed byte _Unite[30];
        [FieldOffset(130)] public byte Signe;
        public byte* Nom { get { fixed (byte* p = _Nom) return p; } }
        public byte* Unite { get { fixed (byte* p = _Unite) return p; } }
    }

    // Function kept in the configuration: Coord_* are copied to tTypeVoie by Retic.CHANGER_FONCTION.
    [StructLayout(LayoutKind.Explicit, Size = 60)]
    public unsafe struct tFonction
    {
        [FieldOffset(0)] fixed byte _Nom[26];
        [FieldOffset(26)] fixed byte _Param_Unite[6];
        [FieldOffset(32)] public float Coord_EchXMin;
        [FieldOffset(36)] public float Coord_EchXMax;
        [FieldOffset(40)] public float Coord_EchOrdonnee;
        [FieldOffset(44)] public float Coord_Unite;
        [FieldOffset(48)] public float Coord_VariationUnitaire;
        [FieldOffset(52)] public float Coord_Palier;
        [FieldOffset(56)] public byte TypeFonction;
        [FieldOffset(57)] public byte Operateur;
        [FieldOffset(58)] public byte Entree1;
        [FieldOffset(59)] public byte Entree2;
        public byte* Nom { get { fixed (byte* p = _Nom) return p; } }
        public byte* Param_Unite { get { fixed (byte* p = _Param_Unite) return p; } }
    }

    // Display parameters of one channel.
    [StructLayout(LayoutKind.Explicit, Size = 1)]
    public struct tEntreeParams { [FieldOffset(0)] public byte FormatAffichage; }

    [StructLayout(LayoutKind.Explicit, Size = 1)]
    public struct tParamsReticules { [FieldOffset(0)] public byte Position_Rappel; }

    // Tables of 245 entries, indexed like C arrays (the structure must stay in unmanaged memory).
    public unsafe struct tTabTypeVoie { fixed byte b[245 * 72]; public ref tTypeVoie this[int i] { get { fixed (byte* p = b) return ref ((tTypeVoie*)p)[i]; } } }
    public unsafe struct tTabNFonction { fixed byte b[245 * 131]; public ref tNFonction this[int i] { get { fixed (byte* p = b) return ref ((tNFonction*)p)[i]; } } }
    public unsafe struct tTabFonction { fixed byte b[245 * 60]; public ref tFonction this[int i] { get { fixed (byte* p = b) return ref ((tFonction*)p)[i]; } } }
    public unsafe struct tTabEntreeParams { fixed byte b[245]; public ref tEntreeParams this[int i] { get { fixed (byte* p = b) return ref ((tEntreeParams*)p)[i]; } } }

    // Recording header. SommeControle and NbValeursLues are summed while reading; CALCUL_GRAPH_FT_MEM
    // compares the sum with Checksum when Version is 1097.
    [StructLayout(LayoutKind.Explicit, Size = 50360)]
    public unsafe struct t_EnteteREC_GlobalTotal
    {
        [FieldOffset(0)] public int SommeControle;
        [FieldOffset(4)] public int F1;                         // file handle
        [FieldOffset(8)] public int NbValeursLues;
        [FieldOffset(12)] public byte ControleFait;
        [FieldOffset(24)] public long NombreEchantillon;
        // Recorded channels: the callers use three names for this count.
        [FieldOffset(40)] public byte NombreVoieAcquisition;
        [FieldOffset(40)] public byte NombreVoieReelle;
        [FieldOffset(40)] public byte NombreVoie;
        [FieldOffset(41)] public byte NombreVoieTotal;          // recorded + functions
        [FieldOffset(42)] public byte NombreFonction;
        [FieldOffset(43)] public byte NombreMotParEchantillon;  // NombreVoie + 1 with VoieLogique
        [FieldOffset(44)] public byte NombreEcran;
        [FieldOffset(45)] public byte ModeDAffichage;
        [FieldOffset(65)] public byte VoieLogique;              // logic word after the channels
        [FieldOffset(72)] public double TempsDebut;
        [FieldOffset(80)] public double Duree;
        [FieldOffset(88)] public short Ecarts;
        [FieldOffset(92)] public byte DecalageUnite;
        [FieldOffset(93)] public byte DegreCarre;
        [FieldOffset(94)] public short Version;
        [FieldOffset(96)] public byte ModeLog;
        [FieldOffset(98)] public short Checksum;
        [FieldOffset(104)] public tTabTypeVoie TypeVoie;
        [FieldOffset(18260)] public tTabNFonction NFonction;
    }

    // Display configuration (colours are ARGB ints).
    [StructLayout(LayoutKind.Explicit, Size = 21616)]
    public unsafe struct tConfig
    {
        [FieldOffset(4)] public tOn_Off_240 OnOff240;           // channels shown
        [FieldOffset(36)] public tOn_Off_240 OnOff240Fichier;   // channels in the file
        [FieldOffset(68)] public ushort LogShowit;              // logic bits shown
        [FieldOffset(70)] public byte NombreVoieLogigue;
        [FieldOffset(71)] public sbyte VL_position;
        [FieldOffset(72)] public sbyte VL_Hauteur;
        [FieldOffset(73)] public byte VoieCurseurNombre;
        [FieldOffset(74)] public byte TempsRelatif;
        [FieldOffset(75)] public bool Vert;
        [FieldOffset(76)] public bool XY_Actif;
        [FieldOffset(77)] public bool Curs_Suit_Valeur;
        [FieldOffset(78)] public sbyte Curs_Voie_Suit_Valeur;
        [FieldOffset(79)] public sbyte x_or__temps;
        [FieldOffset(80)] public byte XY_Affichage_points;
        [FieldOffset(81)] public bool retUseRetiReticule;
        [FieldOffset(82)] public bool retAffiche_Bor_et_Nvx;
        [FieldOffset(83)] public tParamsReticules gParamsReticules;
        [FieldOffset(84)] public int FontNomFichierStyle;
        [FieldOffset(88)] public float FontNomFichierSize;
        [FieldOffset(92)] public int FontBaseDeTempsStyle;
        [FieldOffset(96)] public float FontBaseDeTempsSize;
        [FieldOffset(112)] public int CouleurFond;
        [FieldOffset(116)] public int CouleurRetic;
        [FieldOffset(120)] public int CouleurCurseur;
        [FieldOffset(124)] public fixed int CouleurEntree[245];
        [FieldOffset(1104)] public fixed int CouleurLogEntree[16];
        [FieldOffset(1168)] public fixed byte FontNomFichierNom[32];
        [FieldOffset(1200)] public fixed byte FontBaseDeTemps[32];
        [FieldOffset(1408)] public tReticEcran retEcran;
        [FieldOffset(2388)] public fixed byte EpaisseurVoie[245];
        [FieldOffset(2636)] public tTabEntreeParams EntreeParams;
        [FieldOffset(2884)] public fixed byte retReticuleFile[260];
        [FieldOffset(6372)] public int CouleurFontNomFichier;
        [FieldOffset(6906)] public bool DoubleCurseur;
        [FieldOffset(6907)] public bool CursInReticule;
        [FieldOffset(6908)] public byte ModeDAffichageCurseur;  // 0 top, 1 right, 2 bottom, 3 left
        [FieldOffset(6912)] public tTabFonction Fonction;
    }

    // One bit per channel 0..255.
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public unsafe struct tOn_Off_240 { [FieldOffset(0)] public fixed byte Octet[32]; }

    // One display column of 245 raw words (channels, logic word at 244); tables hold 1000 of them,
    // declared per column because Mono refuses value types over 1 MB.
    [StructLayout(LayoutKind.Explicit, Size = 490)]
    public unsafe struct tTTabCyc { [FieldOffset(0)] public fixed ushort Valeur[245]; }

    // The same column as physical values.
    [StructLayout(LayoutKind.Explicit, Size = 1960)]
    public unsafe struct tTTabCycFlottant { [FieldOffset(0)] public fixed double Valeur[245]; }

    // Scripts of a recording: 40 error flags (one per script), then the script text.
    [StructLayout(LayoutKind.Explicit, Size = 32816)]
    public unsafe struct MathScript
    {
        [FieldOffset(0)] public int NombreScripts;
        [FieldOffset(4)] public fixed byte Erreur[40];
        [FieldOffset(44)] public fixed byte Instructions[32768];
    }

    // Script variable bound to a channel of TableauTravail.
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct Fonc { [FieldOffset(0)] public int Voie; [FieldOffset(4)] public int RefCount; }

    public enum tModeCour { Arreter, EnMarche }

    // Stored + 1 in tTypeVoie.TypeFonction of a recorded channel; MathMultiVoie as is in a function channel.
    public enum tTypeFonction { Constante, FollowVoie, AbsoluteVoie, SquareVoie, LogVoie, SqrtVoie, ExpVoie, InvVoie, MathMultiVoie }
}
