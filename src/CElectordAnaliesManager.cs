/*
 * Runs the electrode measurement module for a host program. Host services (server functions,
 * program operator, workspace, motion part) come in through the Set methods and are passed on to
 * the report generator and to one reusable measurement form. The class opens that form and a modal
 * configuration dialog, then forwards picking, point-finding and command calls to the form. Report
 * commands arrive as strings and go to CGenerateReport, to a PNG screenshot saved by the server,
 * or to the clipboard. The form takes the services only when it is created, so the Set methods
 * must run before OpenElectordMeasureForm.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using System.Windows.Forms;

using Inspect_Model;
using Inspect_DAL;
using Inspect_BLL;
using ElectordAnalies.Form_Parts;

namespace ElectordAnalies
{
    public class CElectordAnaliesManager
    {
        /// <summary>
        /// Host service used for screenshots, the owner window, the electrode config and the model
        /// name. SetServerFunction keeps it in step with cGenerateReport.
        /// </summary>
        public IServerFunction cServerFunction
        {
            get;set;
        }

        public CWorkSpace cWorkSpace
        {
            get;set;
        }

        public IProgramOperator cProgramOperator
        {
            get;set;
        }

        /// <summary>
        /// Motion interface that is passed only to the measurement form. Unlike the other services,
        /// it is not given to cGenerateReport.
        /// </summary>
        public IMovePart cMoveCtl
        {
            get;set;
        }

        /// <summary>
        /// Report generator created in the constructor. The Set methods copy the host services into
        /// it, except the motion part.
        /// </summary>
        public CGenerateReport cGenerateReport
        {
            get;set;
        }

        /// <summary>
        /// The directory is fixed to the sys subfolder of the application base directory.
        /// GetElectordConfigFileFullPath creates it when it is missing.
        /// </summary>
        private string sElectordConfigFilePath = AppDomain.CurrentDomain.BaseDirectory + "sys\\";
        private string sElectordConfigFileName = "ElectordConfig.ini";
        /// <summary>
        /// Single measurement form instance. It is created on first open and then reused, and most
        /// forwarding methods do nothing while it is null or hidden.
        /// </summary>
        public Form_EM_ElectordMeasure formElectordMeasure;
        Form_EM_MeasureConfig formMeasureConfig = null;
        /// <summary>
        /// Cached configuration that GetElectordMeasureConfig reads from disk only once. Later
        /// changes to the ini file are not re-read.
        /// </summary>
        CElectordConfig cElectordMeasureConfig = null;
        public CElectordAnaliesManager()
        {
            cGenerateReport = new CGenerateReport();
            // Routes the generator's control captures through ElectordReportSavePicture, so they
            // are taken by cServerFunction.SavePicture. That call needs SetServerFunction to have
            // run.
            cGenerateReport.fpCaptureControlImage = new Del_CaptureControlImage(ElectordReportSavePicture);
        }

        public void SetServerFunction(IServerFunction server)
        {
            // A null argument is ignored, so the service set earlier stays in place, and
            // cGenerateReport stays in step with this class.
            if (server != null)
            {
                cServerFunction = server;
                cGenerateReport.cServerFunction = server;
            }
        }

        public void SetProgramOperator(IProgramOperator programOperator)
        {
            if (programOperator != null)
            {
                cProgramOperator = programOperator;
                cGenerateReport.cProgramOperator = programOperator;
            }
        }
        public void SetWorkspace(CWorkSpace workspace)
        {
            if (workspace != null)
            {
                cWorkSpace = workspace;
                cGenerateReport.cWorkSpace = cWorkSpace;
            }
        }


        public void SetMoveCtl(IMovePart movePart)
        {
            if (movePart != null)
            {
                // Only this class keeps the motion part; it reaches the measurement form through
                // OpenElectordMeasureForm.
                cMoveCtl = movePart;
            }
        }
        /// <summary>
        /// 获取参数配置文件完整路径
        /// </summary>
        /// <returns></returns>
        public string GetElectordConfigFileFullPath()
        {
            //检查目录是否存在
            if (!Directory.Exists(sElectordConfigFilePath))
            {
                Directory.CreateDirectory(sElectordConfigFilePath);
            }
            // The path is built by plain string concatenation, which works because
            // sElectordConfigFilePath already ends with a backslash.
            return sElectordConfigFilePath + sElectordConfigFileName;
        }
        /// <summary>
        /// 打开电极检测窗体
        /// </summary>
        public void OpenElectordMeasureForm()
        {            
            // The services are handed over only here, at creation. Setter calls made after the
            // form exists do not reach it.
            if (formElectordMeasure == null)
            {
                formElectordMeasure = new Form_EM_ElectordMeasure();
                formElectordMeasure.SetServerFunction(cServerFunction);
                formElectordMeasure.SetProgramOperator(cProgramOperator);
                formElectordMeasure.SetWorkSpace(cWorkSpace);
                formElectordMeasure.SetMovelCtl(cMoveCtl);
            }
            else if (formElectordMeasure.Visible == true)
            {
                // An already visible form is only restored from the minimized state and is not
                // shown a second time. A form that exists but is hidden falls through and is shown
                // again.
                if (formElectordMeasure.WindowState == FormWindowState.Minimized)
                {
                    formElectordMeasure.WindowState = FormWindowState.Normal;
                }
                return;
            }
            // The form is shown modeless, owned by the host's window.
            formElectordMeasure.Show(cServerFunction.GetOwnerForm());
        }


        /// <summary>
        /// 获取参数配置
        /// </summary>
        /// <returns></returns>
        public CElectordConfig GetElectordMeasureConfig()
        {
            // Lazy load on first use. The same instance is given to the config dialog, which edits
            // it in place.
            if(cElectordMeasureConfig == null)
            {
                cElectordMeasureConfig = new CElectordConfig();
                cElectordMeasureConfig.ReadConfigFile( GetElectordConfigFileFullPath());
            }
            return cElectordMeasureConfig;
        }
        public int GetModelName(ref string sModelName,ref string sModelNo)
        {
            if(formElectordMeasure == null)
            {
                return -1;
            }
            // sModelName is always overwritten. sModelNo is set only when sModelNo on the form has
            // a dot after its first character, so "A01.prt" gives "A01". With no dot, or only a
            // leading dot, the caller's value stays as it was.
            sModelName = formElectordMeasure.sModelName;
            string sfileName = formElectordMeasure.sModelNo;
            int index = sfileName.LastIndexOf('.');
            if(index > 0)
            {
                sModelNo = sfileName.Substring(0,index);
            }
            return 0;

        }
        /// <summary>
        /// 参数配置窗体
        /// </summary>
        /// <param name="openType"></param>
        /// <returns></returns>
        public DialogResult ElectordConfigForm(CProgNodeData cProg,enumOpenType openType,ref bool bIsClear)
        {
            // The dialog instance is reused across calls, so state from the last session carries
            // over unless SetMeasureConfig or SetOpenType replaces it.
            if (formMeasureConfig == null)
            {
                formMeasureConfig = new Form_EM_MeasureConfig();
            }
            else if(formMeasureConfig.Visible == true)
            {
                if(formMeasureConfig.WindowState == FormWindowState.Minimized)
                {
                    formMeasureConfig.WindowState = FormWindowState.Normal;
                }
            }              
                      
            // When opened from a program flow, each program item is applied to the cached config
            // before the dialog shows it.
            if(enumOpenType.ProFlow == openType)
            {
                CElectordConfig config = GetElectordMeasureConfig();
                foreach(CProgramItem item in cProg.ItemList)
                {
                    string cmdText = item.sItemCmd;
                    int index = cmdText.IndexOf("(");
                    int ncmdlength = cmdText.Length;
                    // Parses commands of the form NAME("key","value"). For NAME("ab","cd") (12
                    // chars), index is 4 and Substring(5, 6) gives "ab","cd" without the closing
                    // parenthesis. Each comma part then loses its first and last character, which
                    // leaves ab and cd.
                    string argText = cmdText.Substring(index+1, (ncmdlength - index) - 2);
                    string[] value =  argText.Split(',');
                    string sKey = value[0].Substring(1, value[0].Length- 2);
                    string sValue = value[1].Substring(1,value[1].Length-2);
                    config.SetElectordByCmd(sKey,sValue);
                }
            }
            formMeasureConfig.SetOpenType(openType);
            formMeasureConfig.bInStalledExcel = OfficeIsInstall();
            formMeasureConfig.SetMeasureConfig(GetElectordMeasureConfig());
            // The call is modal, so the result and IsPathChange are read only after the user
            // closes the dialog.
            DialogResult result = formMeasureConfig.ShowDialog();
            // The caller uses bIsClear to learn whether the dialog reported a path change.
            bIsClear = formMeasureConfig.IsPathChange;
            return result;
        }
        /// <summary>
        /// 检测是否安装office
        /// </summary>
        /// <returns></returns>
        public bool OfficeIsInstall()
        {
            // A new Excel helper is made for every check, and nothing is cached between calls.
            ReportOperate.util.ExcelExportEdit myExcelExportEdit = new ReportOperate.util.ExcelExportEdit();
            return myExcelExportEdit.IsExcelInstalled();
        }

        /// <summary>
        /// 给窗体设置参数
        /// </summary>
        /// <param name="nKey"></param>
        /// <param name="sValue"></param>
        public void SetElectordParameter(int nKey, string sValue)
        {
            // Parameters are dropped without notice when the measurement form is not open and
            // visible. The same guard applies to the picking methods below.
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                formElectordMeasure.SetFilterParameter(nKey, sValue.ToString());
            }
        }

        public void AddPickPoint(double dx, double dy, double dz, double di, double dj, double dk)
        {
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                formElectordMeasure.AddPickPoint(dx, dy, dz, di, dj, dk);
            }
        }
        public void addPickEntityKey(string sKey)
        {
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                formElectordMeasure.addPickEntityKey(sKey);
            }
        }
        public void ReturnSelectedEntityColor(int nColorR, int nColorG, int nColorB)
        {
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                formElectordMeasure.ReturnSelectedEntityColor(nColorR, nColorG, nColorB);
            }
        }
        /// <summary>
        /// 检测电极检测界面是否已经打开
        /// </summary>
        /// <returns></returns>
        public bool IsRunningElectord()
        {
            // This is the same open-and-visible test the forwarding methods use to decide whether
            // to act.
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// 导出报告类
        /// </summary>
        /// <param name="sCmdValue"></param>
        /// <param name="sProName"></param>
        /// <param name="bShowDialog"></param>
        /// <returns></returns>
        public int GenerateOutputReport(string sCmdValue, string sProName,bool  bShowDialog = false)
        {
            // PDF and Excel commands are matched by prefix. ONEPAGE builds a one-page report right
            // away; the true and false flags are the only difference between the two branches.
            // START first loads the measured and processed point lists and the two error values
            // into the generator. Every other suffix goes straight to the multi-page routine,
            // which relies on data loaded by an earlier START.
            if (sCmdValue.Contains("OUTPUTREPORT_SAVEPDF_") == true)
            {
                if ("OUTPUTREPORT_SAVEPDF_ONEPAGE" == sCmdValue)
                {
                    cGenerateReport.dZError = formElectordMeasure.dFantness;
                    cGenerateReport.dAngle = formElectordMeasure.dAngle;
                    return cGenerateReport.GenerateOnePageReport(sProName, formElectordMeasure.cMeaPntList, formElectordMeasure.cPcsPntList,true);
                }
                if ("OUTPUTREPORT_SAVEPDF_START" == sCmdValue) 
                {
                    cGenerateReport.dZError = formElectordMeasure.dFantness;
                    cGenerateReport.dAngle = formElectordMeasure.dAngle;
                    cGenerateReport.SetMeasuredData(formElectordMeasure.cMeaPntList, formElectordMeasure.cPcsPntList);
                }               
                // START also falls through to here, so the multi-page routine gets the START
                // command right after the data is loaded.
                return cGenerateReport.GenerateMultiPagesReport(sCmdValue,sProName);
            }
            else if (sCmdValue.Contains("OUTPUTREPORT_SAVEExcel_") == true)
            {
                if ("OUTPUTREPORT_SAVEExcel_ONEPAGE" == sCmdValue)
                {
                    cGenerateReport.dZError = formElectordMeasure.dFantness;
                    cGenerateReport.dAngle = formElectordMeasure.dAngle;
                    return cGenerateReport.GenerateOnePageReport(sProName, formElectordMeasure.cMeaPntList, formElectordMeasure.cPcsPntList, false);
                }
                if ("OUTPUTREPORT_SAVEExcel_START" == sCmdValue)
                {
                    cGenerateReport.dZError = formElectordMeasure.dFantness;
                    cGenerateReport.dAngle = formElectordMeasure.dAngle;
                    cGenerateReport.SetMeasuredData(formElectordMeasure.cMeaPntList, formElectordMeasure.cPcsPntList);
                }                
                return cGenerateReport.GenerateMultiPagesExcelReport(sCmdValue,sProName); 
            }
            else if ("OUTPUTREPORT_SAVEIMG" == sCmdValue)
            {
                //获取图片保存路径
                CElectordConfig cConfig = cServerFunction.GetElectordConfig();
                string sModelName = "";
                string sModelNo = "";
                cServerFunction.GetModelName(ref sModelName,ref sModelNo);
               
                // Pictures go into a subfolder named after the current model, under the configured
                // picture path.
                string sPicPath = cConfig.sSavePicturePath  + "\\"+ sModelName;
                if (!Directory.Exists(sPicPath))
                {
                    Directory.CreateDirectory(sPicPath);
                }               
                //定义文件名称
                string sFileName = "ElectrodReport";
                string sFullFileName = sPicPath + "\\" + sFileName + ".png";

                int nIndex = 0;
                // Picks the first free name, so an existing report is never overwritten. If
                // ElectrodReport.png and ElectrodReport_1.png exist, the loop stops at
                // ElectrodReport_2.png.
                while (File.Exists(sFullFileName))
                {
                    nIndex++;
                    sFullFileName = sPicPath + "\\" + sFileName + "_" + nIndex + ".png";
                }
                //截取图片
                return ElectordReportSavePicture(sFullFileName, bShowDialog);
            }
            else if("OUTPUTREPORT_COPYIMG" == sCmdValue)
            {
                // This replaces whatever is on the clipboard with the server's current picture.
                Clipboard.SetImage(cServerFunction.CopyPicture()); 
                if(bShowDialog)
                {
                   MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Common.ToString(), enumToopTipKey.COMMON_TIPS_CopyToClipboardSuccess.ToString(), "拷贝成功")); 
                }
                return 0;
            }
            // Unrecognised commands return 0, the same value as success.
            return 0;

        }

        public int ElectordReportSavePicture(string sFileName,bool bShowDialog)
        {
            // An existing file is deleted first, so the server writes a fresh image. This matters
            // when the caller passes a fixed name.
            if(File.Exists(sFileName))
            {
                File.Delete(sFileName);
            }
            //截取图片
            cServerFunction.SavePicture(sFileName);
            if (bShowDialog)
            {
                MessageBox.Show(String.Format("图片保存在{0}", sFileName));
            }
            return 0;
        }

        /// <summary>
        /// Builds a multi-page Excel file and PDF across successive calls. The call with bFirstNode
        /// copies the template to ElectordReport.xlsx, and each call adds one screenshot block.
        /// Cell A1 holds the index of the next block between calls. The call with bLastNode saves
        /// the PDF. Calls must run first, middle, then last for the same sProName, because middle
        /// and last calls reopen the file that the first call created.
        /// </summary>
        public int ElectordReportSavePdf(bool bFirstNode,bool bLastNode,string sProName)
        {
            CElectordConfig cConfig = cServerFunction.GetElectordConfig();
            // 文件保存的路径                       
            string sExcelPath = cConfig.sSavePicturePath + "\\" + sProName;
            //定义文件名称
            string sFileName = "ElectordReport";
            //模板路径
            string sTemplateFile = Application.StartupPath + "\\resource\\ElectordReportTemplate.xlsx";
            //单个excel文件
            string sExcelFile = sExcelPath + "\\" + sFileName + ".xlsx";

            //excel文件列
            int nColNum = 16;

            //一个记录标题和测量数据的区域
            int nInterPart1End = 38;

            //一个excel写多个记录需要的行间距
            int nInter = 41;

            if(bFirstNode)
            {
                //复制模板文件  
                if (!File.Exists(sTemplateFile))
                {
                    cProgramOperator.AddException(new CExceptionBase(Inspect_Model.enumExcType.NotFound_File_Error, "导出报告模板文件不存在", ""));
                    return -1;
                }
                if (!Directory.Exists(sExcelPath))
                {
                    Directory.CreateDirectory(sExcelPath);
                }
                // A brief pause before the template is copied over any existing workbook, which
                // the overwrite flag allows.
                Thread.Sleep(10);
                File.Copy(sTemplateFile, sExcelFile, true);                
            }         
            //保存第一个excel文件中的数据
            string sFullPicturePath = sExcelPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmsss") + sFileName + ".png";
            // The screenshot is saved before the Excel check, so it stays on disk even if the
            // method then returns -1.
            ElectordReportSavePicture(sFullPicturePath, false); 


            ReportOperate.util.ExcelExportEdit myExcelExportEdit = new ReportOperate.util.ExcelExportEdit();
            if (!myExcelExportEdit.IsExcelInstalled())
            {
                cProgramOperator.AddException(new CExceptionBase(Inspect_Model.enumExcType.NotFound_File_Error, "检测不到office软件", ""));
                return -1;
            }
            myExcelExportEdit.OpenExcelFile(sExcelFile);

            ReportOperate.util.CWorksheet worksheet = new ReportOperate.util.CWorksheet();
            worksheet.worksheet = myExcelExportEdit.GetSheet("sheet1");
            // Multi-page layout: each record fills a block of nInter (41) rows by nColNum (16)
            // columns. Cell A1 holds the number of the block to write next. With nNum = 1 the
            // block covers rows 1 to 42.
            int nNum = 1;
            // 不是第一个节点则是复制模板            
            if (!bFirstNode)
            {
                ReportOperate.util.CRange SourceRange = new ReportOperate.util.CRange();
                ReportOperate.util.ExcelExportEdit myExcelTemplate = new ReportOperate.util.ExcelExportEdit();
                myExcelTemplate.OpenExcelFile(sTemplateFile);
                ReportOperate.util.CWorksheet MyTemplateworksheet = new ReportOperate.util.CWorksheet();
                MyTemplateworksheet.worksheet = myExcelTemplate.GetSheet("sheet1");
                // The source range is rows 1 to nInter of the template, 41 rows by 16 columns.
                SourceRange = MyTemplateworksheet.GetRange(1, 1, nInter, nColNum, null);
                //获取行数用于复制Pdf写入到excel
                object objValue = null;
                myExcelExportEdit.GetCellValue(worksheet.worksheet, 1, 1, ref objValue);

                // A1 is cleared after it is read, so a final call leaves no counter in the saved
                // file.
                myExcelExportEdit.SetCellValue(worksheet.worksheet, 1, 1, null);
                nNum = Convert.ToInt32(objValue);

                // For nNum = 2 the target runs from row 42 to row 83, directly under the first
                // block.
                ReportOperate.util.CRange TargetRange = worksheet.GetRange(nInter * (nNum - 1) + 1, 1, nInter * nNum + 1, nColNum, null);

                // The block is copied through the system clipboard, so its earlier contents are
                // lost.
                Clipboard.Clear();
                SourceRange.range.Copy();
                TargetRange.range.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);

                myExcelTemplate.Close();

            }
            else
            {
                // Only the first node inserts the vertical page break, placed after column
                // nColNum. Later blocks reuse it.
                worksheet.InsertPageBreak(false, Inspect_Model.CPubData.NumberToChar(nColNum + 1) + "1");
            }
            // Horizontal break below the current block: row 42 for block 1, row 83 for block 2.
            worksheet.InsertPageBreak(true, "A" + Convert.ToString(nInter * nNum + 1));

            ReportOperate.util.CRange sheetRange = new ReportOperate.util.CRange();
            //获取设置图片大小的区域            
            sheetRange = worksheet.GetRange(2 + nInter * (nNum - 1), 2, nInterPart1End + nInter * (nNum - 1), nColNum - 1, null);
            
            //插入图片
            myExcelExportEdit.InsertPictures(sFullPicturePath, "sheet1", sheetRange.range);

            //最后一个节点保存pdf文件
            if (bLastNode)
            {
                myExcelExportEdit.Save();

                // The PDF takes the same folder and base name as the workbook, and 1 and nNum are
                // passed as the range to export.
                myExcelExportEdit.SaveAsPDF(sExcelPath + "\\" + sFileName + ".pdf", worksheet, 1, nNum);

                myExcelExportEdit.Close();
            }
            else
            {
                // Stores the next block number in A1 for the next call. After block 1 it writes 2,
                // which the next call reads as nNum.
                myExcelExportEdit.SetCellValue(worksheet.worksheet, 1, 1, nNum + 1);

                //关闭表格
                myExcelExportEdit.Save();
                myExcelExportEdit.Close();
            }
            return 0;
        }


        #region 执行电极参数检测

        /// <summary>
        /// 查找一个点并标记
        /// </summary>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dz"></param>
        /// <param name="di"></param>
        /// <param name="dj"></param>
        /// <param name="dk"></param>
        /// <returns></returns>
        public int FindPoint(double dx, double dy, double dz, double di, double dj, double dk)
        {
            // Returns -1 without searching when the form is closed or hidden. Otherwise the form's
            // own result comes back.
            if ((formElectordMeasure != null) && (formElectordMeasure.Visible == true))
            {
                return formElectordMeasure.FindPoint(dx, dy, dz, di, dj, dk);
            }
            return -1;
        }
        public int ReSet()
        {
            // Clears the form by loading an empty ElectordMeasure, and does not redraw (false). It
            // returns -1 in every case.
            if (formElectordMeasure != null)
            {
                ElectordMeasure cMeasureData = new ElectordMeasure();    //创建测量数据
                formElectordMeasure.DataToForm(cMeasureData, false);
            }
            return -1;
        }
        /// <summary>
        /// 通过测量点坐标添加元素
        /// </summary>
        /// <returns></returns>
        public int AddMeasuredPntTrigger()
        {
            // Unlike the picking methods, this one needs the form only to exist, not to be
            // visible. The same applies to the methods below.
            if(formElectordMeasure != null)
            {
                return formElectordMeasure.CreatePointElementByMeasuredPnt();
            }
            return -1;
        }
        /// <summary>
        /// 将命令交给电极检测窗体执行
        /// </summary>
        /// <param name="sKey">命令关键词</param>
        /// <param name="sParas">参数</param>
        /// <returns>0:命令行执行成功,否则:执行失败</returns>
        public int Electord_ExcuCmd(string sKey, ref string sParas)
        {
            // -1 is kept when no form has been created, so the caller sees a failure, and sParas
            // is left unchanged.
            int nRet = -1;

            if (formElectordMeasure != null)
            {
                nRet = formElectordMeasure.ElectordMeasure_ExcuCmd(sKey, ref sParas);
            }

            return nRet;
        }

        public void ResetManualPickState()
        {
            // Nothing happens when the form has never been opened.
            if (formElectordMeasure != null)
            {
                formElectordMeasure.ResetManualPickState();
            }
        }

        public void SetPickManualMeasurePnt()
        {
            if (formElectordMeasure != null)
            {
                formElectordMeasure.SetPickManualMeasurePnt();
            }
        }

        #endregion

    }
}
