using System;

namespace VIEW
{
    public partial class Form1
    {
        /// <summary>MinMax tool button: opens the measurement window beside the graph, or closes it.</summary>
        public void AJOUT_MATH()
        {
            if (FormCalculOuvert == 1 && FormCalcul != null)
                FormCalcul.Close();
            else
                FormCalculOuvert = grapheft.OUVRE_CALCUL(FormCalcul = new Form_Calcul { maForm1 = this }, this);
        }
    }
}
