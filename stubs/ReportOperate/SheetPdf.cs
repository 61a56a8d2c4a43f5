// Part of the ReportOperate.util stand-in: Excel's PDF export, as plain text pages. A page is a band of the print
// area (else A1 to the last used cell) between page breaks, taken down then over; each becomes an A4 page holding
// its cells' texts: ASCII in Helvetica, other characters (the template's Chinese labels) in the standard Chinese
// font STSong-Light, not embedded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace ReportOperate.util
{
    /// <summary>
    /// Builds a PDF 1.4 file by hand. Write numbers the pages from 1 and keeps those from nFromPage
    /// to nToPage inclusive, and PageContent turns each kept band into a text-only content stream.
    /// Write then lays out the objects so that kept page i is object 7+2i and its stream is 8+2i,
    /// and appends the xref from the byte offsets it recorded.
    /// </summary>
    internal static class SheetPdf
    {
        private const double PageWidth = 595;
        private const double PageHeight = 842;
        private const double Margin = 36;

        public static void Write(string sFile, IXLWorksheet sheet, int nFromPage, int nToPage)
        {
            int nRow1 = 1, nCol1 = 1, nRow2 = 1, nCol2 = 1;
            IXLRange area = sheet.PageSetup.PrintAreas.FirstOrDefault();
            if (area != null)
            {
                nRow1 = area.RangeAddress.FirstAddress.RowNumber;
                nCol1 = area.RangeAddress.FirstAddress.ColumnNumber;
                nRow2 = area.RangeAddress.LastAddress.RowNumber;
                nCol2 = area.RangeAddress.LastAddress.ColumnNumber;
            }
            else if (sheet.LastCellUsed() != null)
            {
                nRow2 = sheet.LastRowUsed().RowNumber();
                nCol2 = sheet.LastColumnUsed().ColumnNumber();
            }
            List<string> contents = new List<string>();
            int nPage = 0;
            foreach (int[] cols in Bands(nCol1, nCol2, sheet.PageSetup.ColumnBreaks))
            {
                foreach (int[] rows in Bands(nRow1, nRow2, sheet.PageSetup.RowBreaks))
                {
                    nPage++;
                    if (nPage >= nFromPage && nPage <= nToPage)
                    {
                        contents.Add(PageContent(sheet, rows, cols));
                    }
                }
            }

            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            string sKids = string.Join(" ", Enumerable.Range(0, contents.Count).Select(i => (7 + 2 * i) + " 0 R"));
            objects.Add("<< /Type /Pages /Kids [" + sKids + "] /Count " + contents.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objects.Add("<< /Type /Font /Subtype /Type0 /BaseFont /STSong-Light /Encoding /UniGB-UCS2-H /DescendantFonts [5 0 R] >>");
            objects.Add("<< /Type /Font /Subtype /CIDFontType0 /BaseFont /STSong-Light /CIDSystemInfo << /Registry (Adobe) "
                + "/Ordering (GB1) /Supplement 2 >> /FontDescriptor 6 0 R /DW 1000 >>");
            objects.Add("<< /Type /FontDescriptor /FontName /STSong-Light /Flags 6 /FontBBox [-25 -254 1000 880] /ItalicAngle 0 "
                + "/Ascent 880 /Descent -120 /CapHeight 880 /StemV 93 >>");
            for (int i = 0; i < contents.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> "
                    + "/Contents " + (8 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + contents[i].Length + " >>\nstream\n" + contents[i] + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int nXref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int nOffset in offsets)
            {
                pdf.Append(nOffset.ToString("D10") + " 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + nXref + "\n%%EOF\n");
            File.WriteAllBytes(sFile, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        // first..last cut after each break inside it, as [start, end] pairs
        private static List<int[]> Bands(int nFirst, int nLast, IEnumerable<int> breaks)
        {
            List<int[]> bands = new List<int[]>();
            int nStart = nFirst;
            foreach (int nBreak in breaks.Where(b => b >= nFirst && b < nLast).Distinct().OrderBy(b => b))
            {
                bands.Add(new int[] { nStart, nBreak });
                nStart = nBreak + 1;
            }
            bands.Add(new int[] { nStart, nLast });
            return bands;
        }

        // The cells' texts at their places, the band scaled down to fit the page.
        private static string PageContent(IXLWorksheet sheet, int[] rows, int[] cols)
        {
            double[] left = new double[cols[1] - cols[0] + 2];
            for (int c = cols[0]; c <= cols[1]; c++)
            {
                left[c - cols[0] + 1] = left[c - cols[0]] + sheet.Column(c).Width * 5.25;
            }
            double[] top = new double[rows[1] - rows[0] + 2];
            for (int r = rows[0]; r <= rows[1]; r++)
            {
                top[r - rows[0] + 1] = top[r - rows[0]] + sheet.Row(r).Height;
            }
            // Excel's own export splits a band that outgrows the paper at automatic breaks and
            // draws borders, fills and cell fonts. This stub instead shrinks the whole band onto
            // one page and draws only text, always 9 points times the scale.
            double dScale = Math.Min(1, Math.Min((PageWidth - 2 * Margin) / left.Last(), (PageHeight - 2 * Margin) / top.Last()));
            StringBuilder sb = new StringBuilder("BT\n");
            for (int r = rows[0]; r <= rows[1]; r++)
            {
                for (int c = cols[0]; c <= cols[1]; c++)
                {
                    string sText = sheet.Cell(r, c).GetFormattedString();
                    if (sText == "")
                    {
                        continue;
                    }
                    double dX = Margin + (left[c - cols[0]] + 2) * dScale;
                    double dY = PageHeight - Margin - (top[r - rows[0] + 1] - 4) * dScale;
                    sb.Append(string.Format(CultureInfo.InvariantCulture, "1 0 0 1 {0:0.##} {1:0.##} Tm", dX, dY));
                    // Runs of ASCII and of other characters, each in its font, one after the other.
                    for (int n = 0; n < sText.Length;)
                    {
                        bool bAscii = IsAscii(sText[n]);
                        int nEnd = n;
                        while (nEnd < sText.Length && IsAscii(sText[nEnd]) == bAscii)
                        {
                            nEnd++;
                        }
                        string sRun = sText.Substring(n, nEnd - n);
                        sb.Append(string.Format(CultureInfo.InvariantCulture, " /F{0} {1:0.##} Tf {2} Tj",
                            bAscii ? 1 : 2, 9 * dScale, bAscii ? "(" + Escape(sRun) + ")" : Hex(sRun)));
                        n = nEnd;
                    }
                    sb.Append("\n");
                }
            }
            sb.Append("ET");
            return sb.ToString();
        }

        private static bool IsAscii(char ch)
        {
            return ch >= ' ' && ch <= '~';
        }

        private static string Escape(string sText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in sText)
            {
                if (ch == '(' || ch == ')' || ch == '\\')
                {
                    sb.Append('\\');
                }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        // UCS-2 big-endian codes for UniGB-UCS2-H; control characters and surrogates as '?'.
        private static string Hex(string sText)
        {
            StringBuilder sb = new StringBuilder("<");
            foreach (char ch in sText)
            {
                sb.Append(((int)(ch < ' ' || char.IsSurrogate(ch) ? '?' : ch)).ToString("X4"));
            }
            return sb.Append(">").ToString();
        }
    }
}
