using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class ErreurScript : Form
    {
        public unsafe ErreurScript(byte* Erreurs)
        {
        }
    }
}
