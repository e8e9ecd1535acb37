using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class grapheft
    {
        public void AJOUT_FONCTION() { }
    }
}
