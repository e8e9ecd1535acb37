using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public unsafe partial class Retic
    {
        public void OUVRE_SCRIPT() { }
    }
}
