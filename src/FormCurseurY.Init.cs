using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class FormCurseurY
    {
        public void Init_CurseurY() { }
        public void CHANGE_CURSEUR_Y() { }
        public void MOD_VALID_CURSEUR_Y() { }
    }
}
