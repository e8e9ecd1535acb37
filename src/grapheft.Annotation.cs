using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIEW
{
    public partial class grapheft
    {
        public void AFF_ANNOT_ANCIEN() { }
        public void AFF_ANNOT_NOUVEAU() { }
    }
}
