using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class Form_Calcul : Form
    {
    }
}
