// Stand-in for the host's ReportOperate.util Excel helpers (ExcelExportEdit, CWorksheet, CRange), handed on to
// ClosedXML; the PDF export is written by SheetPdf.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
using Microsoft.Office.Interop.Excel;

namespace ReportOperate
{
}

namespace ReportOperate.util
{
    public class ExcelExportEdit
    {
        private XLWorkbook workbook;

        public bool IsExcelInstalled()
        {
            return true;
        }

        public int GetVersionInfo()
        {
            return 16;
        }

        public void OpenExcelFile(string sFile)
        {
            workbook = new XLWorkbook(sFile);
        }

        public Worksheet GetSheet(string sName)
        {
            return new Worksheet(workbook.Worksheet(sName));
        }

        // Empty cell: null; number: double; else its text.
        public void GetCellValue(Worksheet sheet, int nRow, int nCol, ref object oValue)
        {
            XLCellValue value = sheet.xlSheet.Cell(nRow, nCol).Value;
            if (value.IsBlank)
            {
                oValue = null;
            }
            else if (value.IsNumber)
            {
                oValue = value.GetNumber();
            }
            else
            {
                oValue = value.ToString();
            }
        }

        public void SetCellValue(Worksheet sheet, int nRow, int nCol, object oValue)
        {
            sheet.xlSheet.Cell(nRow, nCol).Value = XLCellValue.FromObject(oValue);
        }

        // The picture fills the range; it goes in as PNG, as ClosedXML reads no .ico. Read through File so that
        // MONO_IOMAP maps backslash paths.
        public void InsertPictures(string sFile, string sSheet, Range range)
        {
            IXLWorksheet xlSheet = workbook.Worksheet(sSheet);
            IXLRangeAddress address = range.xlRange.RangeAddress;
            MemoryStream png = new MemoryStream();
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sFile))))
            {
                image.Save(png, ImageFormat.Png);
            }
            xlSheet.AddPicture(png, XLPictureFormat.Png).MoveTo(
                xlSheet.Cell(address.FirstAddress.RowNumber, address.FirstAddress.ColumnNumber),
                xlSheet.Cell(address.LastAddress.RowNumber + 1, address.LastAddress.ColumnNumber + 1));
        }

        // Save and Close may come again after a Close (CGenerateReport.CloseReport).
        public void Save()
        {
            if (workbook != null)
            {
                workbook.Save();
            }
        }

        public void SaveAs(string sFile, int nVersion)
        {
            workbook.SaveAs(sFile);
        }

        public void Close()
        {
            if (workbook != null)
            {
                workbook.Dispose();
                workbook = null;
            }
        }

        public void SaveAsPDF(string sFile, CWorksheet sheet, int nFromPage, int nToPage)
        {
            SheetPdf.Write(sFile, sheet.worksheet.xlSheet, nFromPage, nToPage);
        }
    }

    public class CWorksheet
    {
        public Worksheet worksheet;

        public CRange GetRange(int nRow1, int nCol1, int nRow2, int nCol2, object oOption)
        {
            CRange cRange = new CRange();
            cRange.range = new Range(worksheet.xlSheet.Range(nRow1, nCol1, nRow2, nCol2));
            return cRange;
        }

        // The break goes before the given cell's row (horizontal) or column.
        public void InsertPageBreak(bool bHorizontal, string sCell)
        {
            IXLAddress address = worksheet.xlSheet.Cell(sCell).Address;
            if (bHorizontal)
            {
                worksheet.xlSheet.PageSetup.AddHorizontalPageBreak(address.RowNumber - 1);
            }
            else
            {
                worksheet.xlSheet.PageSetup.AddVerticalPageBreak(address.ColumnNumber - 1);
            }
        }
    }

    public class CRange
    {
        public Range range;
    }
}
