using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form1
    {
        public void AJOUT_MATH() { }
    }
}
