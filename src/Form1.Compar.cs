using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void OUVRE_COMPAR() { }
        public void APPEL_CHM() { }
    }
}
