using System;
using System.Windows.Forms;

namespace VIEW
{
    public partial class CSVOption : Form
    {
        public void Init() { }
    }
}
