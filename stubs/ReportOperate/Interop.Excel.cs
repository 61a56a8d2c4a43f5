// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel) the add-in calls, handed on to ClosedXML.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPasteType
    {
        xlPasteAll = -4104
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142
    }

    public class Worksheet
    {
        public IXLWorksheet xlSheet;
        public PageSetup PageSetup;

        public Worksheet(IXLWorksheet sheet)
        {
            xlSheet = sheet;
            PageSetup = new PageSetup(sheet);
        }
    }

    public class PageSetup
    {
        private IXLWorksheet xlSheet;

        public PageSetup(IXLWorksheet sheet)
        {
            xlSheet = sheet;
        }

        // e.g. "A1:N62"
        public string PrintArea
        {
            set
            {
                xlSheet.PageSetup.PrintAreas.Clear();
                xlSheet.PageSetup.PrintAreas.Add(value);
            }
        }
    }

    public class Range
    {
        // The range last copied: the clipboard of this stand-in.
        private static IXLRange copied;
        public IXLRange xlRange;

        public Range(IXLRange range)
        {
            xlRange = range;
        }

        public void Copy(object Destination = null)
        {
            copied = xlRange;
        }

        // Values and formats of the copied range, placed at this range's top-left cell.
        public void PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            copied.CopyTo(xlRange.FirstCell());
        }
    }
}
