/*
 * Checks the reports written through the manager's GenerateOutputReport and ElectordReportSavePdf
 * calls and through the electrode window's Report button. Each test runs inside Ui.Run and builds
 * a Report fixture, which points the config path at a new ini file in a temporary folder, opens
 * the window, sets the output options and the model name and number, and adds measured points. The
 * test then calls the manager and reads the results back. It reads PDFs as raw text, checking the
 * page count and literal values. It reads Excel cells through ClosedXML at the positions that the
 * ini's [Output] section gives. Output names join the model name, the model number without its
 * extension and dNormalT, and a repeated write gets a "_1" suffix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ElementCalculate.Elements;
using Inspect_Model;
using Xunit;

namespace ElectordAnalies.Tests
{
    /// <summary>Reports through the manager and the window's Report button.</summary>
    public class ReportTests
    {
        // Report folder and config file of one test; the model E001 / E001-01.prt is "loaded".
        class Report
        {
            /// <summary>
            /// Supplies the Server, Manager, WorkSpace and Program objects that the fixture and the
            /// tests use.
            /// </summary>
            public readonly TestHost Host = new TestHost();
            /// <summary>
            /// A GUID in "N" format, with no hyphens, gives each test its own folder, so no two
            /// runs share files.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "i6report" + Guid.NewGuid().ToString("N"));
            public readonly string Ini;
            public readonly Form_Parts.Form_EM_ElectordMeasure Window;

            public Report(bool bOutputSection = true)
            {
                Directory.CreateDirectory(Dir);
                Ini = Path.Combine(Dir, "ElectordConfig.ini");
                // Set before the config is fetched and the window opened, so config reads and
                // saves through the manager use this test's file.
                Host.Server.fpGetElectordConfigFileFullPath = () => Ini;
                CElectordConfig cfg = Host.Manager.GetElectordMeasureConfig();
                Host.Manager.OpenElectordMeasureForm();
                Window = Host.Manager.formElectordMeasure;
                cfg.sSavePicturePath = Dir;
                cfg.sCadPath = Dir;
                cfg.bOutputPathSameCadPath = false;
                cfg.bOutputModelNo = true;
                // dNormalT shows up in every output name, e.g. E001 + E001-01 + -0.1 gives
                // E001_E001-01_-0.1.pdf.
                cfg.dNormalT = -0.1;
                cfg.eReportType = enumReportType.ReportPDFJpg;
                // Passing false leaves the ini unwritten, which the first test uses to see how a
                // report behaves with no saved config.
                if (bOutputSection)
                {
                    cfg.SaveMouldFile(Ini);
                }
                Window.sModelName = "E001";
                Window.sModelNo = "E001-01.prt";
            }

            /// <summary>
            /// Output files land in a subfolder named after the model, under Dir.
            /// </summary>
            public string File(string name)
            {
                return Path.Combine(Dir, "E001", name);
            }

            /// <summary>
            /// Adds a selected measurement whose dT is the smaller deviation, e.g. 0.06 and 10 give
            /// 0.06. When bElement is true, it also adds a workspace point of the same name
            /// carrying nDevDegree, which the OK/NG count reads.
            /// </summary>
            public void Add(string name, double dXYT, double dZT, int nDevDegree = 0, bool bElement = true)
            {
                Window.cMeaPntList.Add(new CElectordPoint { sName = name, dXYT = dXYT, dZT = dZT, dT = Math.Min(dXYT, dZT), bSelected = true });
                if (bElement)
                {
                    CPoint cPnt = (CPoint)Host.WorkSpace.CreateNewGeo(enumEleType.Point, "Point", "ContructByManual");
                    cPnt.cPara.sName = name;
                    ((CPointData)cPnt.cData).F.T.nDevDegree = nDevDegree;
                    Host.WorkSpace.AddElement(cPnt);
                }
            }

            // The text of the cell that [Output] names for key, on the given page.
            public string Cell(IXLWorksheet sheet, string key, int page = 1)
            {
                // An [Output] value such as "[13,2]" loses its brackets and splits into row 13 and
                // column 2. Reading a missing key gives "", and int.Parse then throws.
                int[] rc = new CIniFile(Ini).ReadIniFile("Output", key, "").Trim('[', ']').Split(',').Select(int.Parse).ToArray();
                // Each page is 31 rows below the previous one, so a key at row 5 sits at row 5 +
                // 62 = 67 on page 3.
                return sheet.Cell(rc[0] + 31 * (page - 1), rc[1]).GetFormattedString();
            }

            public void Close()
            {
                // The window is closed first, then the folder is removed with everything under it.
                Window.Close();
                Directory.Delete(Dir, true);
            }
        }

        /// <summary>
        /// The assertions look for markers such as "/Count 3 " (page count) and "(0.060)" in the
        /// raw file, so they depend on these appearing as plain text.
        /// </summary>
        static string Pdf(string file)
        {
            return System.IO.File.ReadAllText(file);
        }

        [Fact]
        public void OnePageReportWritesTheDefaultOutputFirstThenPdfAndExcelWithTheStatistics()
        {
            Ui.Run(() =>
            {
                var r = new Report(false);
                try
                {
                    r.Add("MEA1", 0.06, 10);
                    // With no saved config the first report returns -2, and reading the ini
                    // afterwards succeeds with 0.
                    Assert.Equal(-2, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_ONEPAGE", "P"));
                    Assert.Equal(0, r.Host.Manager.GetElectordMeasureConfig().ReadMouldFile(r.Ini));

                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_ONEPAGE", "P"));
                    // The same request again keeps the first file and writes a "_1" copy, which is
                    // checked below.
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_ONEPAGE", "P"));
                    string pdf = Pdf(r.File("E001_E001-01_-0.1.pdf"));
                    // There is one page, and the XY deviation 0.06 is printed with three decimals.
                    Assert.Contains("/Count 1 ", pdf);
                    Assert.Contains("(0.060)", pdf);
                    Assert.True(System.IO.File.Exists(r.File("E001_E001-01_-0.1_1.pdf")));

                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEExcel_ONEPAGE", "P"));
                    using (var book = new XLWorkbook(r.File("E001_E001-01_-0.1.xlsx")))
                    {
                        IXLWorksheet sheet = book.Worksheet("ElectordCADReport");
                        Assert.Equal("0.060", r.Cell(sheet, "dXYMaxDev"));
                        // The model name and the number without ".prt" are joined: "E001" +
                        // "E001-01".
                        Assert.Equal("E001E001-01", r.Cell(sheet, "sModelNoElectorrdNo"));
                        // the view's picture in cImageRange [13,2,30,13], the logo in cLogoRange
                        var picture = sheet.Pictures.OrderBy(p => p.TopLeftCell.Address.RowNumber).Last();
                        // Ordered by row, the last picture is the view, at row 13 and column 2,
                        // which is B13. The logo is the only other picture.
                        Assert.Equal("B13", picture.TopLeftCell.Address.ToString());
                        Assert.Equal(2, sheet.Pictures.Count);
                    }
                }
                finally
                {
                    r.Close();
                }
            });
        }

        [Fact]
        public void NoModelLoadedRefusesTheReportAndTheReportButtonExportsThroughTheHost()
        {
            Ui.Run(() =>
            {
                var r = new Report();
                try
                {
                    // No workspace element is created for this point.
                    r.Add("MEA1", 0.06, 10, 0, false);
                    var report = WindowTests.Find<Button>(r.Window, "CtrlBtn_Report");
                    // An empty model name counts as no model loaded.
                    r.Window.sModelName = "";
                    Assert.Equal(-1, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_ONEPAGE", "P"));
                    report.PerformClick();
                    // Both the manager call and the button click log the same no-model message,
                    // and neither creates the output folder.
                    Assert.Equal(new[] { "请先选择一个模型载入", "请先选择一个模型载入" }, r.Host.Program.cExceptionList.Select(e => e.sMessage));
                    Assert.False(Directory.Exists(Path.Combine(r.Dir, "E001")));

                    r.Window.sModelName = "E001";
                    WindowTests.Find<Button>(r.Window, "CtrlBtn_GenerateProgram").PerformClick();
                    // Messages shown by GenerateProgram are cleared, so only the Report button's
                    // message is checked.
                    Ui.Messages.Clear();
                    report.PerformClick();
                    Assert.Contains("导出成功!", Ui.Messages);
                    Assert.True(System.IO.File.Exists(r.File("E001_E001-01_-0.1.pdf")));
                }
                finally
                {
                    r.Close();
                }
            });
        }

        [Fact]
        public void StatisticsCountXyOnlyWhenZIsNotMeasuredAndZOnlyWhenXyIsNotAndOkWithinFourDegrees()
        {
            Ui.Run(() =>
            {
                var r = new Report();
                try
                {
                    // MEA1 and MEA2 have Z = 10 and count for XY, while MEA3 has XY = 10 and
                    // counts only for Z. MEA4 is measured in both and is in neither. Its lack of
                    // an element keeps it out of the OK/NG count, leaving degrees 4, -5 and -4: 4
                    // and -4 are OK, -5 is NG.
                    r.Add("MEA1", 0.02, 10, 4);
                    r.Add("MEA2", -0.03, 10, -5);
                    r.Add("MEA3", 10, 0.05, -4);
                    r.Add("MEA4", 0.9, 0.8, 0, false);
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEExcel_ONEPAGE", "P"));
                    // Removing MEA3 leaves no Z-only point. The second workbook gets the "_1"
                    // name.
                    r.Window.cMeaPntList.RemoveAt(2);
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEExcel_ONEPAGE", "P"));
                    // XY: the max is -0.03 by size, the min is 0.02, the average is (0.02 - 0.03)
                    // / 2 = -0.005, and the spread is 0.02 - (-0.03) = 0.05. The single Z value
                    // 0.05 gives a spread of 0.
                    var expected = new Dictionary<string, string>
                    {
                        { "dXYMaxDev", "-0.030" }, { "dXYMinDev", "0.020" }, { "dXYAvgDev", "-0.005" }, { "dXYMax_Min", "0.050" },
                        { "dZMaxDev", "0.050" }, { "dZMinDev", "0.050" }, { "dZAvgDev", "0.050" }, { "dZMax_Min", "0.000" },
                        { "nOKNum", "2" }, { "nNGNum", "1" }
                    };
                    using (var book = new XLWorkbook(r.File("E001_E001-01_-0.1.xlsx")))
                    {
                        IXLWorksheet sheet = book.Worksheet("ElectordCADReport");
                        Assert.Equal(expected, expected.ToDictionary(e => e.Key, e => r.Cell(sheet, e.Key)));
                    }
                    // without a Z point the Z values are 0, not the starting minimum 10
                    using (var book = new XLWorkbook(r.File("E001_E001-01_-0.1_1.xlsx")))
                    {
                        IXLWorksheet sheet = book.Worksheet("ElectordCADReport");
                        Assert.Equal(new[] { "0.000", "0.000", "0.000" }, new[] { "dZMaxDev", "dZMinDev", "dZAvgDev" }.Select(k => r.Cell(sheet, k)));
                    }
                }
                finally
                {
                    r.Close();
                }
            });
        }

        [Fact]
        public void StartMidEndWriteOneReportOfThreePagesWithTheCurrentFlatnessAndAngle()
        {
            Ui.Run(() =>
            {
                // Before the window exists MID and END are refused with a message.
                var bare = new TestHost();
                // Before the window has been opened, MID and END return -1 and each logs the
                // no-model message.
                Assert.Equal(-1, bare.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_MID", "P"));
                Assert.Equal(-1, bare.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEExcel_END", "P"));
                Assert.Equal(new[] { "请先选择一个模型载入", "请先选择一个模型载入" }, bare.Program.cExceptionList.Select(e => e.sMessage));

                var r = new Report();
                try
                {
                    r.Add("MEA1", 0.06, 10);
                    r.Window.dFantness = 0.012;
                    r.Window.dAngle = 1.5;
                    // START, MID and END together build a single three-page file from the current
                    // window values.
                    foreach (string part in new[] { "START", "MID", "END" })
                    {
                        Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEPDF_" + part, "P"));
                    }
                    string pdf = Pdf(r.File("E001_E001-01_-0.1.pdf"));
                    Assert.Contains("/Count 3 ", pdf);
                    Assert.Contains("(0.012)", pdf);

                    // The Excel pass below must show 0.025, proving it reads the flatness again
                    // rather than keeping the earlier value.
                    r.Window.dFantness = 0.025;
                    foreach (string part in new[] { "START", "MID", "END" })
                    {
                        Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEExcel_" + part, "P"));
                    }
                    using (var book = new XLWorkbook(r.File("E001_E001-01_-0.1.xlsx")))
                    {
                        IXLWorksheet sheet = book.Worksheet("ElectordCADReport");
                        // Page 3 lies 62 rows down. dOffsetC carries the window's dAngle.
                        Assert.Equal("0.025", r.Cell(sheet, "dFlatness", 3));
                        Assert.Equal("1.500", r.Cell(sheet, "dOffsetC", 3));
                        Assert.Equal("0.060", r.Cell(sheet, "dXYMaxDev", 2));
                        Assert.Equal("", sheet.Cell(1, 1).GetFormattedString());
                        // Three pages with two pictures each, the view and the logo as in the
                        // one-page report.
                        Assert.Equal(6, sheet.Pictures.Count);
                    }
                }
                finally
                {
                    r.Close();
                }
            });
        }

        [Fact]
        public void SaveImageNeverOverwritesAndCopyImagePutsAnImageOnTheClipboard()
        {
            Ui.Run(() =>
            {
                var r = new Report();
                try
                {
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEIMG", "P"));
                    // The second save goes to ElectrodReport_1.png instead of replacing the first
                    // image.
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_SAVEIMG", "P"));
                    foreach (string name in new[] { "ElectrodReport.png", "ElectrodReport_1.png" })
                    {
                        using (Image image = Image.FromFile(r.File(name)))
                        {
                            Assert.True(image.Width > 0);
                        }
                    }

                    // Clearing first means ContainsImage reflects only the COPYIMG call.
                    Clipboard.Clear();
                    Assert.Equal(0, r.Host.Manager.GenerateOutputReport("OUTPUTREPORT_COPYIMG", "P"));
                    Assert.True(Clipboard.ContainsImage());
                }
                finally
                {
                    r.Close();
                }
            });
        }

        [Fact]
        public void MultiNodeReportThroughExcelWritesOneWorkbookAndOnePdfPagePerNode()
        {
            Ui.Run(() =>
            {
                var r = new Report();
                try
                {
                    // The first call sets the first flag and the last call sets the second. All
                    // three write under the "P" subfolder of Dir.
                    Assert.Equal(0, r.Host.Manager.ElectordReportSavePdf(true, false, "P"));
                    Assert.Equal(0, r.Host.Manager.ElectordReportSavePdf(false, false, "P"));
                    Assert.Equal(0, r.Host.Manager.ElectordReportSavePdf(false, true, "P"));
                    Assert.Contains("/Count 3 ", Pdf(Path.Combine(r.Dir, "P", "ElectordReport.pdf")));
                    using (var book = new XLWorkbook(Path.Combine(r.Dir, "P", "ElectordReport.xlsx")))
                    {
                        IXLWorksheet sheet = book.Worksheet("sheet1");
                        // The node pictures start 41 rows apart, at rows 2, 43 and 84.
                        Assert.Equal(new[] { 2, 43, 84 }, sheet.Pictures.Select(p => p.TopLeftCell.Address.RowNumber).OrderBy(n => n));
                    }
                }
                finally
                {
                    r.Close();
                }
            });
        }
    }
}
