// STAND-IN for Microsoft.Office.Interop.Excel (Excel is a host program, not a package): only the
// members Export.CALCUL_EXCEL calls. The workbook keeps the cells of its one sheet and SaveAs writes
// them as tab-separated text, one line per row, numbers in invariant culture, so the export can be
// read back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public bool DisplayAlerts;
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object Template) { return new Workbook(); }
    }

    public class Workbook
    {
        public object ActiveSheet = new Worksheet();

        public void SaveAs(object Filename)
        {
            Range c = ((Worksheet)ActiveSheet).Cells;
            using (StreamWriter w = new StreamWriter((string)Filename))
            {
                for (int l = 1; l <= c.Lignes; l++)
                {
                    string[] t = new string[c.Colonnes];
                    for (int k = 1; k <= c.Colonnes; k++)
                    {
                        object v;
                        t[k - 1] = c.Valeurs.TryGetValue(l * 100000L + k, out v) ? System.Convert.ToString(v, CultureInfo.InvariantCulture) : "";
                    }
                    w.WriteLine(string.Join("\t", t));
                }
            }
        }

        public void Close() { }
    }

    public class Worksheet
    {
        public Range Cells = new Range();
    }

    /// <summary>The cells of a sheet, Cells[row, column] from 1 as in Excel.</summary>
    public class Range
    {
        internal Dictionary<long, object> Valeurs = new Dictionary<long, object>();
        internal int Lignes, Colonnes;

        public object this[object Ligne, object Colonne]
        {
            set
            {
                Valeurs[(int)Ligne * 100000L + (int)Colonne] = value;
                if ((int)Ligne > Lignes) Lignes = (int)Ligne;
                if ((int)Colonne > Colonnes) Colonnes = (int)Colonne;
            }
        }
    }
}
