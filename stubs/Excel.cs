// Stand-in for Microsoft Excel's interop assembly: Excel is a host program that is not on this
// machine, and there is no COM. It keeps the cells that are set and SaveCopyAs writes them as
// text, one line per row, values tab-separated. Only what FormMain calls.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }

        // Excel's alerts, such as the question to save a changed workbook; this stand-in shows none.
        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; private set; }

        // The cells of the active sheet: the workbook added last.
        public Range Cells
        {
            get { return Workbooks.Active.Cells; }
        }

        // Ends the Excel instance. No process stands behind this stand-in, so nothing is left to end.
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal Workbook Active;

        public Workbook Add(object template)
        {
            Active = new Workbook();
            return Active;
        }
    }

    public class Workbook
    {
        internal readonly Range Cells = new Range();

        public void SaveCopyAs(object fileName)
        {
            StringBuilder sText = new StringBuilder();
            foreach (SortedDictionary<int, string> aRow in Cells.Rows.Values)
            {
                List<string> aValues = new List<string>();
                foreach (KeyValuePair<int, string> oCell in aRow)
                {
                    // A column that was never set stays an empty value.
                    while (aValues.Count < oCell.Key - 1)
                    {
                        aValues.Add("");
                    }
                    aValues.Add(oCell.Value);
                }
                sText.AppendLine(string.Join("\t", aValues));
            }
            File.WriteAllText(fileName.ToString(), sText.ToString());
        }
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, string>> Rows = new SortedDictionary<int, SortedDictionary<int, string>>();

        public object this[object row, object column]
        {
            set
            {
                int iRow = System.Convert.ToInt32(row);
                if (!Rows.ContainsKey(iRow))
                {
                    Rows[iRow] = new SortedDictionary<int, string>();
                }
                // A leading apostrophe only tells Excel to keep the value as text.
                string sValue = System.Convert.ToString(value);
                Rows[iRow][System.Convert.ToInt32(column)] = sValue.StartsWith("'") ? sValue.Substring(1) : sValue;
            }
        }
    }
}
