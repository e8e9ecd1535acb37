using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FiltreFichier
    {
        public void CEST_OK() { }
    }
}
