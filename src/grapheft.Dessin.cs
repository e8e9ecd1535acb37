using System;
using System.Drawing;

namespace VIEW
{
    public partial class grapheft
    {
        public Form_main maForm_main;
        public ushort LEC_MEM(long Position) { return 0; }
        public short POSITION_Y(byte Entree, float Valeur) { return 0; }
    }
}
