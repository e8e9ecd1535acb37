using System;
using System.Drawing;

namespace VIEW
{
    public partial class grapheft
    {
        public Form_main maForm_main;
        public ushort LEC_MEM(long Position) { return 0; }
        public short POSITION_Y(byte Entree, float Valeur) { return 0; }
        public void AFF_CURSEUR_AFFICHAGE(Graphics Graphe, double Curs1, double Curs2, byte SwitchSouris, byte Type) { }
        public void AFF_ANNOT_ANCIEN() { }
        public void AFF_ANNOT_NOUVEAU() { }
        public void AJOUT_FONCTION() { }
    }
}
