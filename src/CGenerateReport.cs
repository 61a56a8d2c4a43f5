/*
 * Builds electrode inspection reports by filling an Excel template through ExcelExportEdit and
 * saving the result as PDF or xlsx under the configured report folder. Measured points are first
 * reduced to a dictionary of formatted statistics. ReadMouldFile then maps each statistic key to a
 * cell using the [row,col] entries in the Output section of the electrode config ini file,
 * producing ExcelConfig items plus the image and logo ranges. GenerateOnePageReport does all of
 * this in one call with its own workbook. The multi-page path needs SetMeasuredData first, then a
 * START command that opens the shared cExcelExport workbook, any number of MID commands and an END
 * command that writes the file; the running page number is kept in cell A1 of the report sheet
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

using Inspect_Model;
using Inspect_DAL;
using ReportOperate.util;
using Inspect_BLL;

namespace ElectordAnalies
{
    public partial class CGenerateReport
    {

        /// <summary>
        /// Delegate every report method calls with a temporary .png path; the file at that path is
        /// then inserted into the image range, so it must be assigned before any report is
        /// generated.
        /// </summary>
        public Del_CaptureControlImage fpCaptureControlImage;
        /// <summary>
        /// Supplies the model and electrode names, the CElectordConfig, the config ini path and
        /// note arrangement; each report method calls it first, so it must be set beforehand.
        /// </summary>
        public Inspect_DAL.IServerFunction cServerFunction { get; set; }

        // 平台服务接口 手动检测模块
        public Inspect_DAL.IProgramOperator cProgramOperator { get; set; }

        // 手动检测工作区
        public Inspect_BLL.CWorkSpace cWorkSpace { get; set; }

        // 平面度
        public double dZError { get; set; }

        // 角度
        public double dAngle { get; set; }

        // 统计数据
        private Dictionary<string, Object> lStatisticsDatas;
        // 模版路径数据
        private List<Inspect_Model.ExcelConfig> clExcelPos;
        // 图片放置位置
        private String sImgPos = "";
        // Logo放置位置
        private String sLogoPos = "";

        /// <summary>
        /// Leaves every dependency unset; the properties and fpCaptureControlImage are assigned by
        /// the caller before any report method runs.
        /// </summary>
        public CGenerateReport()
        {
        }
        /// <summary>
        /// 清除缓存
        /// </summary>
        public void CloseReport()
        {
            // Saves and closes the shared workbook opened by a START call and drops the reference,
            // so the next START opens a fresh one; with no workbook open it does nothing.
            if (cExcelExport != null)
            {
                cExcelExport.Save();
                cExcelExport.Close();
                Thread.Sleep(10);
                cExcelExport = null;
            }
        }

        /**
        *@function: 设置检测数据
        *@parameters:
        *@return: int    
        */
        public int SetMeasuredData(List<Inspect_Model.CElectordPoint> lElectordMeaPoints,
                                   List<Inspect_Model.CElectordPoint> lElectordPcsPoints)
        {
            // GetModelName fills both names by ref; here they are joined without a separator, e.g.
            // M01 and E3 give M01E3, and that string becomes the value of the sModelNoElectorrdNo
            // cell.
            string sModelNo = "";
            string sElectorrdNo = "";
            cServerFunction.GetModelName(ref sModelNo, ref sElectorrdNo);
            string sOutPutFileName = string.Format("{0}{1}", sModelNo, sElectorrdNo);

            // The statistics dictionary and the cell list are kept in fields because the later
            // START, MID and END calls write them onto every page without recomputing them.
            CElectordConfig electordConfig = cServerFunction.GetElectordConfig();
            // 获取统计数据
            GetStatisticsData(lElectordPcsPoints, lElectordMeaPoints, electordConfig, out this.lStatisticsDatas);
            // 默认输出坐标
            clExcelPos = new List<ExcelConfig>();

            // ReadMouldFile appends to clExcelPos and overwrites sImgPos and sLogoPos by ref; the
            // list is created fresh above, so repeated calls do not stack entries.
            string sConfigFileFullPath = cServerFunction.GetElectordConfigFileFullPath();
            int nRet = this.ReadMouldFile(sConfigFileFullPath,
                                          lStatisticsDatas,
                                          clExcelPos,
                                          sOutPutFileName,
                                          ref this.sImgPos,
                                          ref this.sLogoPos);

            // A nonzero result means the config ini is missing or its Output section has an empty
            // Invalid entry; the config then writes its default mould file to that path, an error
            // is queued and -2 is returned with clExcelPos left empty.
            if (nRet != 0)
            {
                electordConfig.SaveMouldFile(sConfigFileFullPath);
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "配置文件中不存在输出项!默认输出已生成,请检查!", ""));
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// 生成一个报告
        /// </summary>
        /// <param name="sProName">当前作业运行的程序</param>
        public int GenerateMultiPagesReport(string sCmdValue, string sProName)
        {
            // Maps the command to node flags: START opens a new workbook and writes page 1, MID
            // appends a page, END appends the last page and exports the PDF. Any other string
            // returns -1 without touching the workbook. A START alone never produces an output
            // file.
            bool bFirstNode = false, bLastNode = false;
            if("OUTPUTREPORT_SAVEPDF_START" == sCmdValue)
            {
                bFirstNode = true;
            }
            else if("OUTPUTREPORT_SAVEPDF_MID" == sCmdValue)
            {
            }
            else if("OUTPUTREPORT_SAVEPDF_END" == sCmdValue)
            {
                bLastNode = true;
            }
            else
            {
                return -1;
            }
            return ElectordReportSavePdf(bFirstNode, bLastNode, sProName);
        }

        /// <summary>
        /// 生成一个报告
        /// </summary>
        /// <param name="sProName">当前作业运行的程序</param>
        public int GenerateMultiPagesExcelReport(string sCmdValue, string sProName)
        {
            // Same mapping as the PDF variant, using the SAVEExcel command strings and forwarding
            // to ElectordReportSaveExcel.
            bool bFirstNode = false, bLastNode = false;
            if ("OUTPUTREPORT_SAVEExcel_START" == sCmdValue)
            {
                bFirstNode = true;
            }
            else if ("OUTPUTREPORT_SAVEExcel_MID" == sCmdValue)
            {
            }
            else if ("OUTPUTREPORT_SAVEExcel_END" == sCmdValue)
            {
                bLastNode = true;
            }
            else
            {
                return -1;
            }
            return ElectordReportSaveExcel(bFirstNode, bLastNode, sProName);
        }

        /// <summary>
        /// 创建电极检测报告
        /// </summary>
        /// <param name="bFirstNode">是否第一个节点</param>
        /// <param name="bLastNode">是否最后一个节点</param>
        /// <param name="sProName">程序名</param>
        /// <returns></returns>
        public int ElectordReportSavePdf(bool bFirstNode,
                                        bool bLastNode,
                                        string sProName)
        {            
            // Each call re-reads the config and the names, so file name and folders are derived
            // again for every page, while the workbook itself carries over between calls in
            // cExcelExport.
            CElectordConfig electordConfig = cServerFunction.GetElectordConfig();
            string sModelNo = "";
            string sElectorrdNo = "";
            cServerFunction.GetModelName(ref sModelNo, ref sElectorrdNo);

            //电极名
            if ("" == sModelNo || "" == sElectorrdNo)
            {
                // Both names must be non-empty; otherwise an error asking to load a model is
                // queued and -1 is returned before any file work.
                string info = "请先选择一个模型载入";
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, info, ""));
                return -1;
            }
            string sOutPutFileName = "";
            // File name example: model M01, electrode E3 and dNormalT -0.2 give M01_E3_-0.2 when
            // bOutputModelNo is set, and E3_-0.2 otherwise; the extension is added at export.
            if (electordConfig.bOutputModelNo)
            {
                sOutPutFileName = string.Format("{0}_{1}_{2}", sModelNo, sElectorrdNo, electordConfig.dNormalT);
            }
            else
            {
                sOutPutFileName = string.Format("{0}_{1}", sElectorrdNo, electordConfig.dNormalT);
            }
            // 输出路径
            string sOutputPath = electordConfig.GetReportPath() + "\\" + sModelNo;
            // Drops one trailing backslash before the folder path is passed to Directory.Exists
            // and CreateDirectory.
            if (sOutputPath.EndsWith("\\"))
            {
                sOutputPath = sOutputPath.Remove(sOutputPath.Length - 1);
            }
            // The working workbook is a copy of the one-page template under
            // TempFolder\ElectordReport in the application folder, named by model and electrode,
            // so each START for the same pair reuses that file name.
            string sTempPath = AppDomain.CurrentDomain.BaseDirectory + "TempFolder\\ElectordReport";
            string sTempName = string.Format("{0}{1}", sModelNo, sElectorrdNo);
            string sTempTemletFile = AppDomain.CurrentDomain.BaseDirectory + "resource\\ElectordReportTemplate_onePage.xlsx";
            string sTempDestFile = sTempPath + "\\" + sTempName + ".xlsx";
            // A missing template is reported and ends the call with -1 on every node, not only on
            // START.
            if (!File.Exists(sTempTemletFile))
            {
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "导出报告模板文件不存在", ""));
                return -1;
            }
            if (!Directory.Exists(sTempPath))
            {
                Directory.CreateDirectory(sTempPath);
            }

            // 每页的列数
            int nCol = 14;
            // 每页的行数
            int nRowSinglePage = 31;
            #region 第一次
            // START block: a workbook still open from an earlier run is saved and closed first,
            // then the template is copied over the temp file and opened as the new shared
            // workbook.
            if (bFirstNode)
            {
                if (cExcelExport != null)
                {
                    cExcelExport.Save();
                    cExcelExport.Close();
                    Thread.Sleep(10);
                    cExcelExport = null;
                }
                // 创建文件夹
                if (!Directory.Exists(sTempPath))
                {
                    Directory.CreateDirectory(sTempPath);
                }
                if (!Directory.Exists(sOutputPath))
                {
                    Directory.CreateDirectory(sOutputPath);
                }
                Thread.Sleep(10);
                // Overwrite is allowed, so an old temp copy is replaced by a clean template rather
                // than extended.
                File.Copy(sTempTemletFile, sTempDestFile, true);

                // 打开Excel文件
                cExcelExport = new ReportOperate.util.ExcelExportEdit();
                // When no Excel installation is detected an error is queued and -1 is returned
                // before any file is opened.
                if (!cExcelExport.IsExcelInstalled())
                {
                    cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "检测不到office软件", ""));
                    return -1;
                }
                cExcelExport.OpenExcelFile(sTempDestFile);
            }
            #endregion

            // Only a value of exactly 1 triggers note rearrangement, which runs before the screen
            // capture below so the captured picture shows the rearranged notes.
            if (1 == electordConfig.nRepAutoArrangeNote)
            {
                Thread.Sleep(500);
                // 根据Note位置重新摆放Note
                cServerFunction.AutoArrangeNote();
                Thread.Sleep(500);
            }
            // 工作表
            CWorksheet cEditWorksheet = new CWorksheet();
            // The template must contain the sheet ElectordCADReport and, for pages after the
            // first, the sheet Templet.
            cEditWorksheet.worksheet = cExcelExport.GetSheet("ElectordCADReport");
            // 插入图片
            int nPageCount = 1; //当前为第几页
            object cTemp = null;
            // Cell A1 holds the page counter between calls. It is read, then cleared so it never
            // shows in the output. On START the fresh template gives an empty cell,
            // Convert.ToInt32(null) yields 0 and the clamp below makes it 1; on later calls it
            // holds the number written by the previous call.
            cExcelExport.GetCellValue(cEditWorksheet.worksheet, 1, 1, ref cTemp);
            cExcelExport.SetCellValue(cEditWorksheet.worksheet, 1, 1, null);
            nPageCount = Convert.ToInt32(cTemp);
            if (nPageCount <= 1)
            {
                nPageCount = 1;
            }
            // The picture name joins a timestamp, model, electrode and page number, so each page's
            // capture gets its own file in the temp folder.
            string sTempImage = DateTime.Now.ToString("yyyyMMddHHmmsss") + sModelNo + sElectorrdNo + nPageCount.ToString() + ".png";
            string sTempFileName = sTempPath + "\\" + sTempImage;
            fpCaptureControlImage(sTempFileName, false);
            int nStartRow = 0;
            // Non-first pages are raised to at least page 2. A page break is set above the page's
            // first row. Rows 1 to 31, columns A to N, of Templet are then pasted there with all
            // formats, so every added page repeats the first page's layout.
            if (!bFirstNode)
            {
                if (nPageCount <= 2)
                {
                    nPageCount = 2;
                }
                // One page is 31 rows by 14 columns (A to N), so the start offset is (n-1)*31: 31
                // for page 2, whose block is rows 32 to 62, and 62 for page 3.
                nStartRow = (nPageCount-1) * nRowSinglePage;
                if (nStartRow < 1)
                {
                    nStartRow = 1;
                }
                cEditWorksheet.InsertPageBreak(true, "A" + (nStartRow + 1));
                CWorksheet cTemplet = new CWorksheet();
                cTemplet.worksheet = cExcelExport.GetSheet("Templet");
                CRange cRange = new CRange();
                cRange = cTemplet.GetRange(1, 1, nRowSinglePage, nCol, null);
                // Copy and paste go through the system clipboard; the Windows Forms Clipboard
                // class needs an STA thread, and any previous clipboard content is lost.
                System.Windows.Forms.Clipboard.Clear();
                cRange.range.Copy(Type.Missing);
                CRange cFinalRange = cEditWorksheet.GetRange(nStartRow + 1, 1, nStartRow + nRowSinglePage, nCol, null);
                cFinalRange.range.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                    Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
            }
            // 插入文字
            ExcelConfig cExcelConfig = null;
            // Each configured cell is written at its template row shifted by nStartRow, so a value
            // at [5,3] lands in row 36 on page 2; entries whose ini position parsed to zero have
            // bOutput false and are skipped.
            for (int i = 0; i < clExcelPos.Count; i++)
            {
                cExcelConfig = clExcelPos[i];
                if (cExcelConfig.bOutput)
                {
                    cExcelExport.SetCellValue(cEditWorksheet.worksheet, nStartRow + cExcelConfig.nRow, cExcelConfig.nCell, cExcelConfig.oValue);
                }
            }
            int nSheetPos_X = 0, nSheetPos_Y = 0, nSheetPos_EndX = 0, nSheetPos_EndY = 0;
            bool bCanInsert = true;
            int nOffsetRow = 0;
           // With bWps set the capture range is pushed down one extra row per earlier page, e.g.
           // two rows on page 3; the logo range below is not shifted this way.
           if (electordConfig.bWps)
            {
                nOffsetRow = nPageCount-1;
            }            
            // The image range is [startRow,startCol,endRow,endCol] from the ini; any zero, or a
            // start not strictly before its end, leaves the picture out instead of failing.
            SplitImageValue(this.sImgPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();
                cRange = cEditWorksheet.GetRange(nStartRow + nSheetPos_X + nOffsetRow,
                                                 nSheetPos_Y,
                                                 nStartRow + nSheetPos_EndX + nOffsetRow,
                                                 nSheetPos_EndY,
                                                 null);
                cExcelExport.InsertPictures(sTempFileName, "ElectordCADReport", cRange.range);
            }
            // 插入logo
            nSheetPos_X = 0;
            nSheetPos_Y = 0;
            nSheetPos_EndX = 0;
            nSheetPos_EndY = 0;
            bCanInsert = true;
            // The logo range is parsed and checked by the same rule after the positions and flag
            // are reset, so a missing logo entry skips only the logo.
            this.SplitImageValue(this.sLogoPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();
                // The logo file is resource\Logo.ico under the application folder and is placed on
                // every page at its range shifted by nStartRow.
                string logoPath = AppDomain.CurrentDomain.BaseDirectory + "resource\\Logo.ico";
                cRange = cEditWorksheet.GetRange(nStartRow + nSheetPos_X, nSheetPos_Y, nStartRow + nSheetPos_EndX, nSheetPos_EndY, null);
                cExcelExport.InsertPictures(logoPath, "ElectordCADReport", cRange.range);
            }
            // 最后一个节点则生成文件
            if (bLastNode)
            {
                // 保存pdf
                string sTempPrintArea = string.Format("A{0}:N{1}", 1, (nStartRow + nRowSinglePage));
                // The print area runs from row 1 to the last row of this page, e.g. A1:N93 when
                // END is page 3, and SaveAsPDF exports pages 1 through nPageCount.
                cEditWorksheet.worksheet.PageSetup.PrintArea = sTempPrintArea;
                cExcelExport.Save();
                // 输出路径
                string sexportPath = electordConfig.GetReportPath() + "\\" + sModelNo;
                if (!Directory.Exists(sexportPath))
                {
                    Directory.CreateDirectory(sexportPath);
                }
                // Existing output files are never overwritten: suffixes _1, _2 and so on are tried
                // until a free name is found, e.g. E3_-0.2_2.pdf when E3_-0.2.pdf and
                // E3_-0.2_1.pdf exist.
                int nRepeat = 0;
                string fileName = sexportPath + "\\" + sOutPutFileName + ".pdf";
                while (File.Exists(fileName))
                {
                    nRepeat++;
                    fileName = sexportPath + "\\" + sOutPutFileName + "_" + nRepeat.ToString() + ".pdf";
                }                
                cExcelExport.SaveAsPDF(fileName, cEditWorksheet, 1, nPageCount);
                
                // Closing here ends the run; cExcelExport is null afterwards, so a later MID or
                // END needs a new START.
                CloseReport();
            }
            else // 没到最后一个节点则保存文件
            {
                // Stores the next page number in A1 and saves, so the following MID or END call
                // continues on the next 31-row block.
                cExcelExport.SetCellValue(cEditWorksheet.worksheet, 1,1, nPageCount+1);
                cExcelExport.Save();
            }
            return 0;
        }
        /// <summary>
        /// 创建电极检测报告
        /// </summary>
        /// <param name="bFirstNode">是否第一个节点</param>
        /// <param name="bLastNode">是否最后一个节点</param>
        /// <param name="sProName">程序名</param>
        /// <returns></returns>
        public int ElectordReportSaveExcel(bool bFirstNode,
                                        bool bLastNode,
                                        string sProName)
        {
            // Same page flow as the PDF variant, but on START the template is copied straight into
            // the report folder under a free .xlsx name and edited there. Each save therefore
            // updates the final file, and END only sets the print area, saves and closes.
            CElectordConfig electordConfig = cServerFunction.GetElectordConfig();
            string sModelNo = "";
            string sElectorrdNo = "";
            cServerFunction.GetModelName(ref sModelNo, ref sElectorrdNo);

            //电极名
            if ("" == sModelNo || "" == sElectorrdNo)
            {
                string info = "请先选择一个模型载入";
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, info, ""));
                return -1;
            }
            string sOutPutFileName = "";
            if (electordConfig.bOutputModelNo)
            {
                sOutPutFileName = string.Format("{0}_{1}_{2}", sModelNo, sElectorrdNo, electordConfig.dNormalT);
            }
            else
            {
                sOutPutFileName = string.Format("{0}_{1}", sElectorrdNo, electordConfig.dNormalT);
            }
            // 输出路径
            string sOutputPath = electordConfig.GetReportPath() + "\\" + sModelNo;
            if (sOutputPath.EndsWith("\\"))
            {
                sOutputPath = sOutputPath.Remove(sOutputPath.Length - 1);
            }
            string sTempPath = AppDomain.CurrentDomain.BaseDirectory + "TempFolder\\ElectordReport";
            string sTempName = string.Format("{0}{1}", sModelNo, sElectorrdNo);
            string sTempTemletFile = AppDomain.CurrentDomain.BaseDirectory + "resource\\ElectordReportTemplate_onePage.xlsx";
            string sTempDestFile = sTempPath + "\\" + sTempName + ".xlsx";
            if (!File.Exists(sTempTemletFile))
            {
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "导出报告模板文件不存在", ""));
                return -1;
            }
            if (!Directory.Exists(sTempPath))
            {
                Directory.CreateDirectory(sTempPath);
            }

            // 每页的列数
            int nCol = 14;
            // 每页的行数
            int nRowSinglePage = 31;
            #region 第一次
            if (bFirstNode)
            {
                if (cExcelExport != null)
                {
                    cExcelExport.Save();
                    cExcelExport.Close();
                    Thread.Sleep(10);
                    cExcelExport = null;
                }

                // 创建文件夹
                if (!Directory.Exists(sTempPath))
                {
                    Directory.CreateDirectory(sTempPath);
                }
                if (!Directory.Exists(sOutputPath))
                {
                    Directory.CreateDirectory(sOutputPath);
                }

                Thread.Sleep(10);
                // 获取输出文件名
                string sexportPath = electordConfig.GetReportPath() + "\\" + sModelNo;
                if (!Directory.Exists(sexportPath))
                {
                    Directory.CreateDirectory(sexportPath);
                }
                // The free-name search happens on START here, because that copy is the final
                // output; later calls keep writing to it through the open workbook.
                int nRepeat = 0;
                string fileName = sexportPath + "\\" + sOutPutFileName + ".xlsx";
                while (File.Exists(fileName))
                {
                    nRepeat++;
                    fileName = sexportPath + "\\" + sOutPutFileName + "_" + nRepeat.ToString() + ".xlsx";
                }
                // Redirects the copy target from the temp folder to the chosen report file.
                sTempDestFile = fileName;

                File.Copy(sTempTemletFile, sTempDestFile, true);

                // 打开Excel文件
                cExcelExport = new ReportOperate.util.ExcelExportEdit();
                if (!cExcelExport.IsExcelInstalled())
                {
                    cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "检测不到office软件", ""));
                    return -1;
                }
                int version = cExcelExport.GetVersionInfo();
                cExcelExport.OpenExcelFile(sTempDestFile);
            }
            #endregion

            if (1 == electordConfig.nRepAutoArrangeNote)
            {
                Thread.Sleep(500);
                // 根据Note位置重新摆放Note
                cServerFunction.AutoArrangeNote();
                Thread.Sleep(500);
            }
            // 工作表
            CWorksheet cEditWorksheet = new CWorksheet();
            cEditWorksheet.worksheet = cExcelExport.GetSheet("ElectordCADReport");
            // 插入图片
            int nPageCount = 1; //当前为第几页
            object cTemp = null;

            // The A1 page counter is read, cleared and clamped exactly as in the PDF variant.
            cExcelExport.GetCellValue(cEditWorksheet.worksheet, 1, 1, ref cTemp);
            cExcelExport.SetCellValue(cEditWorksheet.worksheet, 1, 1, null);
            nPageCount = Convert.ToInt32(cTemp);
            if (nPageCount <= 1)
            {
                nPageCount = 1;
            }
            string sTempImage = DateTime.Now.ToString("yyyyMMddHHmmsss") + sModelNo + sElectorrdNo + nPageCount.ToString() + ".png";
            string sTempFileName = sTempPath + "\\" + sTempImage;
            fpCaptureControlImage(sTempFileName, false );
            int nStartRow = 0;
            if (!bFirstNode)
            {

                if (nPageCount <= 2)
                {
                    nPageCount = 2;
                }
                // Page 2 starts after row 31 and page 3 after row 62, as in the PDF variant.
                nStartRow = (nPageCount - 1) * nRowSinglePage;
                if (nStartRow < 1)
                {
                    nStartRow = 1;
                }
                cEditWorksheet.InsertPageBreak(true, "A" + (nStartRow + 1));
                CWorksheet cTemplet = new CWorksheet();
                cTemplet.worksheet = cExcelExport.GetSheet("Templet");
                CRange cRange = new CRange();
                cRange = cTemplet.GetRange(1, 1, nRowSinglePage, nCol, null);
                System.Windows.Forms.Clipboard.Clear();
                cRange.range.Copy(Type.Missing);
                CRange cFinalRange = cEditWorksheet.GetRange(nStartRow + 1, 1, nStartRow + nRowSinglePage, nCol, null);
                cFinalRange.range.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll,
                    Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
            }
            // 插入文字
            ExcelConfig cExcelConfig = null;
            for (int i = 0; i < clExcelPos.Count; i++)
            {
                cExcelConfig = clExcelPos[i];
                if (cExcelConfig.bOutput)
                {
                    cExcelExport.SetCellValue(cEditWorksheet.worksheet, nStartRow + cExcelConfig.nRow, cExcelConfig.nCell, cExcelConfig.oValue);
                }
            }
            int nSheetPos_X = 0, nSheetPos_Y = 0, nSheetPos_EndX = 0, nSheetPos_EndY = 0;
            bool bCanInsert = true;
            int nOffsetRow = 0;
            if (electordConfig.bWps)
            {
                nOffsetRow = nPageCount - 1;
            }
            SplitImageValue(this.sImgPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();
                cRange = cEditWorksheet.GetRange(nStartRow + nSheetPos_X + nOffsetRow,
                                                 nSheetPos_Y,
                                                 nStartRow + nSheetPos_EndX + nOffsetRow,
                                                 nSheetPos_EndY,
                                                 null);
                cExcelExport.InsertPictures(sTempFileName, "ElectordCADReport", cRange.range);
            }
            // 插入logo
            nSheetPos_X = 0;
            nSheetPos_Y = 0;
            nSheetPos_EndX = 0;
            nSheetPos_EndY = 0;
            bCanInsert = true;
            this.SplitImageValue(this.sLogoPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();
                string logoPath = AppDomain.CurrentDomain.BaseDirectory + "resource\\Logo.ico";
                cRange = cEditWorksheet.GetRange(nStartRow + nSheetPos_X, nSheetPos_Y, nStartRow + nSheetPos_EndX, nSheetPos_EndY, null);
                cExcelExport.InsertPictures(logoPath, "ElectordCADReport", cRange.range);
            }
            // 最后一个节点则生成文件
            if (bLastNode)
            {
                // The print area covers all pages written so far, e.g. A1:N62 when END is page 2;
                // the file stays in the report folder under the name chosen on START.
                string sTempPrintArea = string.Format("A{0}:N{1}", 1, (nStartRow + nRowSinglePage));
                cEditWorksheet.worksheet.PageSetup.PrintArea = sTempPrintArea;
                cExcelExport.Save();
                cExcelExport.Close();
                CloseReport();
            }
            else // 没到最后一个节点则保存文件
            {
                // Writes the next page number into A1 before saving, as in the PDF variant.
                cExcelExport.SetCellValue(cEditWorksheet.worksheet, 1, 1, nPageCount + 1);
                cExcelExport.Save();
            }
            return 0;
        }
        /// <summary>
        /// 从电极数据获取统计数据
        /// </summary>
        /// <param name="lElectordPcsPoints">在线数据</param>
        /// <param name="lElectordPoints">检测数据</param>
        /// <param name="lStatisticsDatas">计算后的统计数据</param>
        /// <returns></returns>
        private int GetStatisticsData(List<Inspect_Model.CElectordPoint> lElectordPcsPoints,
                                        List<Inspect_Model.CElectordPoint> lElectordPoints,
                                        CElectordConfig cElectordConfig,
                                        out Dictionary<string, Object> lStatisticsDatas)
        {

            //如果电极数目大于4，则忽略多余的电极
            double[] vArrayPlaneness = new double[4];

            // Up to four Z+ planeness values are collected from the process point list;
            // nArrayCount counts filled slots and later decides how many dZ keys are added.
            int nArrayCount = 0;
            string sName = "";
            Inspect_Model.CNormalGeometory cDev;
            foreach (var item in lElectordPcsPoints)
            {
                // The loop stops once four values are stored, so further points are ignored.
                if (nArrayCount >= 4)
                {
                    break;
                }
                sName = item.sName;

                //消除Z+旋转引起的影响
                if (sName.Contains("Z+"))
                {
                    // Only names containing Z+ are used, and the value comes from the workspace
                    // element's Z.dActualValue rather than from the point itself; a name with no
                    // element is skipped without using a slot.
                    cDev = cWorkSpace.FindEle(sName);
                    if (cDev == null)
                    {
                        continue;
                    }
                    vArrayPlaneness[nArrayCount++] = cDev.Z.dActualValue;
                }

            }
            // Unfilled slots stay 0, but only filled ones are written out further down.
            double dZ1 = vArrayPlaneness[0];
            double dZ2 = vArrayPlaneness[1];
            double dZ3 = vArrayPlaneness[2];
            double dZ4 = vArrayPlaneness[3];

            double dXYMax_Min = 0;
            double dZMax_Min = 0;

            // X, Y and Z offsets come from the first three entries of dPcsOffset, while C and
            // flatness come from dAngle and dZError, which the caller must set before this runs.
            double dPcsOffsetX = cElectordConfig.dPcsOffset[0];
            double dPcsOffsetY = cElectordConfig.dPcsOffset[1];
            double dPcsOffsetZ = cElectordConfig.dPcsOffset[2];
            double dPcsOffsetC = dAngle;            
            double dFlatness = dZError;

            double dXYMaxDev = 0;
            // Min trackers start at 10, so the first deviation with absolute value below 10
            // replaces them; max trackers start at 0.
            double dXYMinDev = 10;
            double dXYAvgDev = 0;

            double dZMaxDev = 0;
            double dZMinDev = 10;
            double dZAvgDev = 0;

            int nOKNum = 0;
            int nNGNum = 0;
            double dNominalValue = cElectordConfig.dNormalT;
            string sMachineNoTitle = "";
            string sMachineNo = "";


            string sCheckManNameTitle = "";
            string sCheckManName = "";
            string sCheckDate = System.DateTime.Now.ToString("yyyy-MM-dd");
            string sCheckTime = System.DateTime.Now.ToString("HH:mm:ss");
            string sModelNoElectorrdNo = "";
            string sElectorrdNo = "F1";
            // 有设定抬头
            if (cElectordConfig.bOutputTilte)
            {
                // Title and content pairs fill the machine entry (index 0) and the checker entry
                // (index 1). With no titles both stay empty, and pairs past the second are not
                // used.
                int nTitleCount = cElectordConfig.cTitleList.Count;
                if (1 == nTitleCount)
                {
                    sMachineNoTitle = cElectordConfig.cTitleList[0];
                    sMachineNo = cElectordConfig.cContentList[0];
                }
                if (2 <= nTitleCount)
                {
                    sMachineNoTitle = cElectordConfig.cTitleList[0];
                    sMachineNo = cElectordConfig.cContentList[0];

                    sCheckManNameTitle = cElectordConfig.cTitleList[1];
                    sCheckManName = cElectordConfig.cContentList[1];
                }
            }


            double dXYTSum = 0;
            double dZTSum = 0;

            int nXYTValidNum = 0;
            int nZTValidNum = 0;

            foreach (var item in lElectordPoints)
            {
                // An XY deviation enters the sum, the extremes and the count only when the same
                // point's dZT exceeds 5, and a Z deviation only when its dXYT exceeds 5; extremes
                // are chosen by absolute value but stored with their sign.
                if (item.dZT > 5)
                {
                    double dCurrentXYT = item.dXYT;
                    dXYTSum += dCurrentXYT;
                    if (Math.Abs(dXYMaxDev) < Math.Abs(dCurrentXYT))
                    {
                        dXYMaxDev = dCurrentXYT;
                    }
                    if (Math.Abs(dXYMinDev) > Math.Abs(dCurrentXYT))
                    {
                        dXYMinDev = dCurrentXYT;
                    }
                    ++nXYTValidNum;
                }
                if (item.dXYT > 5)
                {
                    double dZT = item.dZT;
                    dZTSum += dZT;
                    if (Math.Abs(dZMaxDev) < Math.Abs(dZT))
                    {
                        dZMaxDev = dZT;
                    }
                    if (Math.Abs(dZMinDev) > Math.Abs(dZT))
                    {
                        dZMinDev = dZT;
                    }
                    ++nZTValidNum;
                }
                // OK and NG counts use the workspace element of the same name: a deviation degree
                // from -4 to 4 counts as OK, anything else as NG, and points without an element
                // count as neither.
                ElementCalculate.Elements.CPoint cEle = (ElementCalculate.Elements.CPoint)cWorkSpace.FindEleBase(item.sName);
                if (cEle != null)
                {
                    int nDevDegree = ((ElementCalculate.Elements.CPointData)cEle.cData).F.T.nDevDegree;
                    if (nDevDegree <= 4 && nDevDegree >= -4)
                    {
                        ++nOKNum;
                    }
                    else
                    {
                        ++nNGNum;
                    }
                }
            }
            // With no valid point the average and both extremes are set to 0, so the starting
            // value 10 never reaches the report.
            if (nZTValidNum > 0)
            {
                dZAvgDev = dZTSum / nZTValidNum;
            }
            else
            {
                dZAvgDev = 0;
                dZMaxDev = 0;
                dZMinDev = 0;
            }

            if (nXYTValidNum > 0)
            {
                dXYAvgDev = dXYTSum / nXYTValidNum;
            }
            else
            {
                dXYAvgDev = 0;
                dXYMaxDev = 0;
                dXYMinDev = 0;
            }

            // Example: XY values 0.02, -0.05 and 0.01 give max -0.05, min 0.01, average about
            // -0.0067 and range |-0.05 - 0.01| = 0.06.
            dXYMax_Min = Math.Abs(dXYMaxDev - dXYMinDev);
            dZMax_Min = Math.Abs(dZMaxDev - dZMinDev);
            
            // Keys must match the key names in the ini Output section, because ReadMouldFile looks
            // each one up by name; deviations are stored as strings formatted with
            // CPubData.ShowNumber, while the OK and NG counts stay int.
            lStatisticsDatas = new Dictionary<string, Object>();
            lStatisticsDatas.Add("dXYMax_Min", dXYMax_Min.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dZMax_Min", dZMax_Min.ToString(CPubData.ShowNumber));

            lStatisticsDatas.Add("sMachineNoTitle", sMachineNoTitle);
            lStatisticsDatas.Add("sCheckManNameTitle", sCheckManNameTitle);

            lStatisticsDatas.Add("sMachineNo", sMachineNo);
            lStatisticsDatas.Add("sCheckManName", sCheckManName);

            lStatisticsDatas.Add("sCheckDate", sCheckDate);
            lStatisticsDatas.Add("sCheckTime", sCheckTime);

            lStatisticsDatas.Add("dOffsetX", dPcsOffsetX.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dOffsetY", dPcsOffsetY.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dOffsetZ", dPcsOffsetZ.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dOffsetC", dPcsOffsetC.ToString(CPubData.ShowNumber));

            lStatisticsDatas.Add("dFlatness", dFlatness.ToString(CPubData.ShowNumber));

            lStatisticsDatas.Add("dXYMaxDev", dXYMaxDev.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dXYMinDev", dXYMinDev.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dXYAvgDev", dXYAvgDev.ToString(CPubData.ShowNumber));

            lStatisticsDatas.Add("dZMaxDev", dZMaxDev.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dZMinDev", dZMinDev.ToString(CPubData.ShowNumber));
            lStatisticsDatas.Add("dZAvgDev", dZAvgDev.ToString(CPubData.ShowNumber));

            lStatisticsDatas.Add("nOKNum", nOKNum);
            lStatisticsDatas.Add("nNGNum", nNGNum);


            // Stored empty here; ReadMouldFile replaces its value with the output name passed to
            // it.
            lStatisticsDatas.Add("sModelNoElectorrdNo", sModelNoElectorrdNo);
            // With bAbsSpart the nominal value is stored as its absolute value; in both cases it
            // stays an unformatted double.
            if (cElectordConfig.bAbsSpart)
            {
                lStatisticsDatas.Add("dNormalSpaceValue", Math.Abs(dNominalValue));
            }
            else
            {
                lStatisticsDatas.Add("dNormalSpaceValue", dNominalValue);

            }
            sElectorrdNo = cElectordConfig.GetSpartFlag(dNominalValue);
            lStatisticsDatas.Add("sElectordNo", sElectorrdNo);
            
            // Only keys for filled slots are added, so with two Z+ points dZ3 and dZ4 get no cell
            // entry.
            if (1 == nArrayCount)
            {
                lStatisticsDatas.Add("dZ1", dZ1.ToString(CPubData.ShowNumber));
            }
            else if (2 == nArrayCount)
            {
                lStatisticsDatas.Add("dZ1", dZ1.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ2", dZ2.ToString(CPubData.ShowNumber));
            }
            else if (3 == nArrayCount)
            {
                lStatisticsDatas.Add("dZ1", dZ1.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ2", dZ2.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ3", dZ3.ToString(CPubData.ShowNumber));
            }
            else if (4 == nArrayCount)
            {
                lStatisticsDatas.Add("dZ1", dZ1.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ2", dZ2.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ3", dZ3.ToString(CPubData.ShowNumber));
                lStatisticsDatas.Add("dZ4", dZ4.ToString(CPubData.ShowNumber));
            }
            // These empty placeholders exist so that ReadMouldFile meets the two keys and reads
            // the image and logo ranges for them.
            lStatisticsDatas.Add("cImageRange", "");
            lStatisticsDatas.Add("cLogoRange", "");
            return 0;
        }

        /// <summary>
        /// 读入模板文件
        /// </summary>
        /// <param name="sFileFullPath"></param>
        /// <returns></returns>
        public int ReadMouldFile(string sFileFullPath,
                                 Dictionary<string, Object> lStatisticsDatas,
                                 List<Inspect_Model.ExcelConfig> lexcelConfigs,
                                 string sOutPutFileName,
                                 ref string sImage,
                                 ref string sLogo)
        {
            //模板路径不存在就返回
            if (false == File.Exists(sFileFullPath))
            {
                // Returns -1 when the ini file is missing or its Output/Invalid entry is empty;
                // nothing is added to lexcelConfigs in either case.
                return -1;
            }
            var cIniFile = new Inspect_Model.CIniFile(sFileFullPath);
            string strSection = "Output";
            string strKey = "Invalid";
            string sValue = cIniFile.ReadIniFile(strSection, strKey, "");
            //模板文件中字段返回空也直接返回
            if (sValue == null || string.Empty == sValue)
            {
                return -1;
            }

            // Each statistic key is looked up in the Output section; a missing key reads as an
            // empty string, which SplitValue turns into 0,0, so the item is still added but with
            // bOutput false.
            foreach (var item in lStatisticsDatas)
            {
                strKey = item.Key;
                sValue = cIniFile.ReadIniFile(strSection, strKey, "");

                ExcelConfig cEleInfoMouldConfig = new ExcelConfig();

                // 如果是模型放图片的地方则跳过
                if ("cImageRange" == strKey)
                {
                    // Image and logo ranges are handed back raw, e.g. [5,5,10,10], to be parsed
                    // later by SplitImageValue; no ExcelConfig is added for them.
                    sImage = sValue;
                    continue;
                }
                else if ("cLogoRange" == strKey)
                {
                    sLogo = sValue;
                    continue;
                }
                int nRow = 0;
                int nCell = 0;
                SplitValue(sValue, ref nRow, ref nCell);
                // A zero row or column marks the item as not written, though its position and
                // value are still stored.
                if (nRow == 0 || nCell == 0)
                {
                    cEleInfoMouldConfig.bOutput = false;
                }
                else
                {
                    cEleInfoMouldConfig.bOutput = true;
                }
                cEleInfoMouldConfig.nRow = nRow;
                cEleInfoMouldConfig.nCell = nCell;
                if ("sModelNoElectorrdNo" == strKey)
                {
                    cEleInfoMouldConfig.oValue = sOutPutFileName;
                }
                else
                {
                    cEleInfoMouldConfig.oValue = item.Value;
                }
                lexcelConfigs.Add(cEleInfoMouldConfig);
             }
            return 0;
        }

        /// <summary>
        /// 生成单页的电极检测报告
        /// </summary>
        /// <param name="sProName"></param>
        /// <returns></returns>
        public int GenerateOnePageReport(string sProName,
                                         List<Inspect_Model.CElectordPoint> lElectordMeaPoints,
                                         List<Inspect_Model.CElectordPoint> lElectordPcsPoints,
                                         bool bSavePdf)
        {
            // Works on its own local ExcelExportEdit, leaving the shared multi-page workbook and
            // the fields set by SetMeasuredData untouched; statistics and cell positions are
            // rebuilt from the given point lists.
            CElectordConfig electordConfig = cServerFunction.GetElectordConfig();
            string sModelNo = "";
            string sElectorrdNo = "";
            cServerFunction.GetModelName(ref sModelNo, ref sElectorrdNo);
            //电极名
            if ("" == sModelNo || "" == sElectorrdNo)
            {
                string info = "请先选择一个模型载入";
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, info, ""));
                return -1;
            }
            string sOutPutFileName ="";
            if (electordConfig.bOutputModelNo)
            {
                 sOutPutFileName = string.Format("{0}_{1}_{2}", sModelNo, sElectorrdNo, electordConfig.dNormalT);
            }
            else
            {
                 sOutPutFileName = string.Format("{0}_{1}", sElectorrdNo, electordConfig.dNormalT);
            }
            // 输出路径
            string sOutputPath = electordConfig.GetReportPath() + "\\" + sModelNo;
            if (sOutputPath.EndsWith("\\"))
            {
                sOutputPath = sOutputPath.Remove(sOutputPath.Length - 1);
            }
            string sTempPath = AppDomain.CurrentDomain.BaseDirectory + "TempFolder\\ElectordReport";
            string sTempName = string.Format("{0}{1}", sModelNo, sElectorrdNo);
            string sTempTemletFile = AppDomain.CurrentDomain.BaseDirectory + "resource\\ElectordReportTemplate_onePage.xlsx";
            string sTempDestFile = sTempPath + "\\" + sTempName + ".xlsx";
            if (!File.Exists(sTempTemletFile))
            {
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "导出报告模板文件不存在", ""));
                return -1;
            }
            if (!Directory.Exists(sTempPath))
            {
                Directory.CreateDirectory(sTempPath);
            }
            Thread.Sleep(10);
            // The template copy and the screen capture are made before the Excel check and the ini
            // read, so both files exist in the temp folder even when the call returns early.
            File.Copy(sTempTemletFile, sTempDestFile, true);
            // 插入图片
            string sTempImage = DateTime.Now.ToString("yyyyMMddHHmmsss") + sModelNo + sElectorrdNo + ".png";
            string sTempFileName = sTempPath + "\\" + sTempImage;
            fpCaptureControlImage(sTempFileName, false);
            // 打开Excel文件
            ExcelExportEdit cOnePageExport = new ReportOperate.util.ExcelExportEdit();
            if (!cOnePageExport.IsExcelInstalled())
            {
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "检测不到office软件", ""));
                return -1;
            }
            // 获取统计数据
            Dictionary<string, Object> lStatisticsDatas = null;
            GetStatisticsData(lElectordPcsPoints,  lElectordMeaPoints, electordConfig, out lStatisticsDatas);
            List<ExcelConfig> cExcelConfigs = new System.Collections.Generic.List<Inspect_Model.ExcelConfig>();

            string sConfigFileFullPath = cServerFunction.GetElectordConfigFileFullPath();
            string sImgPos = "";
            string sLogoPos = "";
            // Here the sModelNoElectorrdNo cell receives model and electrode joined without a
            // separator, not the formatted output name.
            int nRet = this.ReadMouldFile(sConfigFileFullPath,
                                          lStatisticsDatas,
                                          cExcelConfigs,
                                          sModelNo + sElectorrdNo,
                                          ref sImgPos,
                                          ref sLogoPos);

            if (nRet != 0)
            {
                electordConfig.SaveMouldFile(sConfigFileFullPath);
                cProgramOperator.AddException(new CExceptionBase(enumExcType.GeneralErr, "配置文件中不存在输出项!默认输出已生成,请检查!", ""));
                return -2;
            }

            // The workbook is opened only after the cell list is ready, and positions are used
            // unshifted because there is a single page.
            cOnePageExport.OpenExcelFile(sTempDestFile);
            CWorksheet cEditWorksheet = new CWorksheet();
            cEditWorksheet.worksheet = cOnePageExport.GetSheet("ElectordCADReport");
            // 插入文字
            ExcelConfig cExcelConfig = null;
            for (int i = 0; i < cExcelConfigs.Count; i++)
            {
                cExcelConfig = cExcelConfigs[i];
                if (cExcelConfig.bOutput)
                {
                    cOnePageExport.SetCellValue(cEditWorksheet.worksheet, cExcelConfig.nRow, cExcelConfig.nCell, cExcelConfig.oValue);
                }
            }
            int nSheetPos_X = 0, nSheetPos_Y = 0, nSheetPos_EndX = 0, nSheetPos_EndY = 0;
            bool bCanInsert = true;
            SplitImageValue(sImgPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();
                cRange = cEditWorksheet.GetRange(nSheetPos_X, nSheetPos_Y, nSheetPos_EndX, nSheetPos_EndY, null);
                cOnePageExport.InsertPictures(sTempFileName, "ElectordCADReport", cRange.range);
            }

            // 插入logo
            nSheetPos_X = 0;
            nSheetPos_Y = 0;
            nSheetPos_EndX = 0;
            nSheetPos_EndY = 0;
            bCanInsert = true;
            this.SplitImageValue(sLogoPos, ref nSheetPos_X, ref nSheetPos_Y, ref nSheetPos_EndX, ref nSheetPos_EndY);
            // 判断是否可以插入
            if (nSheetPos_X == 0 ||
                nSheetPos_Y == 0 ||
                nSheetPos_EndX == 0 ||
                nSheetPos_EndY == 0 ||
                nSheetPos_X >= nSheetPos_EndX ||
                nSheetPos_Y >= nSheetPos_EndY)
            {
                bCanInsert = false;
            }
            if (bCanInsert)
            {
                CRange cRange = new CRange();

                string logoPath = AppDomain.CurrentDomain.BaseDirectory + "resource\\Logo.ico";
                cRange = cEditWorksheet.GetRange(nSheetPos_X, nSheetPos_Y, nSheetPos_EndX, nSheetPos_EndY, null);
                cOnePageExport.InsertPictures(logoPath, "ElectordCADReport", cRange.range);
            }
            // The temp workbook is saved in place first; the exported copy then gets a free name
            // in the report folder, with _1, _2 and so on appended as needed.
            cOnePageExport.Save();
            // 输出路径
            string sexportPath = electordConfig.GetReportPath() + "\\" + sModelNo;
            if(!Directory.Exists(sexportPath))
            {
                Directory.CreateDirectory(sexportPath);
            }
            int nRepeat  = 0;
            if (bSavePdf)
            {
                string fileName = sexportPath + "\\" + sOutPutFileName + ".pdf";
                while (File.Exists(fileName))
                {
                    nRepeat++;
                    fileName = sexportPath + "\\" + sOutPutFileName + "_" + nRepeat.ToString() + ".pdf";
                }

                // Exports only page 1 of the report sheet.
                cOnePageExport.SaveAsPDF(fileName, cEditWorksheet, 1, 1);
            }
            else
            {
                // SaveAs receives the version read from the Excel installation together with the
                // free .xlsx name.
                int version = cOnePageExport.GetVersionInfo();
                string fileName = sexportPath + "\\" + sOutPutFileName + ".xlsx";
                while (File.Exists(fileName))
                {
                    nRepeat++;
                    fileName = sexportPath + "\\" + sOutPutFileName + "_" + nRepeat.ToString() + ".xlsx";
                }
                cOnePageExport.SaveAs(fileName, version);
            }
            // Closes the local workbook; the temp copy and the captured picture are not deleted
            // here.
            cOnePageExport.Close();
            cOnePageExport = null;
            return 0;
        }
        /// <summary>
        /// 拆分解析返回值(str == [5,5])
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int SplitValue(string str, ref int nRow, ref int nCell)
        {
            // Parses [row,col]: with neither bracket present both outputs are 0. Otherwise the
            // text between [ and the first comma is the row, and the text between that comma and ]
            // is the column, so [5,3] gives row 5, column 3.
            if (false == str.Contains("[") && false == str.Contains("]"))
            {
                nRow = 0;
                nCell = 0;
            }
            else
            {
                int nFirstPos = str.IndexOf('[');
                int nMidPos = str.IndexOf(',');
                int nEndPos = str.IndexOf(']');
                nRow = CPubData.ToInt(str.Substring(nFirstPos + 1, nMidPos - nFirstPos - 1));
                nCell = CPubData.ToInt(str.Substring(nMidPos + 1, nEndPos - nMidPos - 1));
            }
            return 0;
        }
        /// <summary>
        /// 拆分解析返回值(str == [5,5,10,10])
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int SplitImageValue(string str, ref int nRow, ref int nCell, ref int nEndRow, ref int nEndCell)
        {
            // Same zeroing rule as SplitValue; otherwise the text after [ is split on commas into
            // four numbers.
            if (false == str.Contains("[") && false == str.Contains("]"))
            {
                nRow = 0;
                nCell = 0;
                nEndRow = 0;
                nEndCell = 0;
            }
            else
            {
                int nFirstPos = str.IndexOf('[');
                int nEndPos = str.IndexOf(']');

                // With [ as the first character, [5,5,10,10] gives start row 5, start column 5,
                // end row 10 and end column 10.
                string[] array = str.Substring(nFirstPos + 1, nEndPos - 1).Split(new char[] { ',' });
                nRow = CPubData.ToInt(array[0]);
                nCell = CPubData.ToInt(array[1]);
                nEndRow = CPubData.ToInt(array[2]);
                nEndCell = CPubData.ToInt(array[3]);
            }
            return 0;
        }
    }
}
