/*
 * Edits the fields of a measurement configuration object through a dialog. The caller hands in the
 * object with SetMeasureConfig and the mode with SetOpenType. Each time the form becomes visible,
 * the controls are refilled from that object, IsPathChange and DialogResult are reset, and the
 * mode-dependent inputs are enabled or disabled. Only Apply copies the controls back into the same
 * object; it then hides the form with an OK result. Because a user close of a modeless show
 * becomes a hide, one instance serves many shows. The report-header grid mirrors two index-aligned
 * lists in the object, cTitleList and cContentList.
 */
using Inspect_DAL;
using Inspect_Model;
using ReDrawBaseControl.model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_MeasureConfig : Form
    {
        /// <summary>
        /// Held by reference, so Apply changes the caller's own object. It stays null until
        /// SetMeasureConfig receives a non-null value, and while it is null both DataToForm and
        /// FormToData do nothing.
        /// </summary>
        private CElectordConfig cConfig = null;
        /// <summary>
        /// Read only by FormControlsEnableLoad on each show. The 测量后分析 value locks the CAD path,
        /// group count and fixture coordinate inputs; any other value leaves them editable.
        /// </summary>
        private enumOpenType openType = enumOpenType.单次量测;
        public bool bInStalledExcel { set; get; } = true;
        /// <summary>
        /// Reset to false each time the form becomes visible, so it only reports browse clicks made
        /// during the current show.
        /// </summary>
        public bool IsPathChange { get; set; }
        public Form_EM_MeasureConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null argument is ignored and the previous config kept. This must be called before the
        /// first show, or the show fills nothing and Apply returns false without writing.
        /// </summary>
        public void SetMeasureConfig(CElectordConfig measureConfig)
        {
            if (null != measureConfig)
            {
                this.cConfig = measureConfig;
            }
        }

        /// <summary>
        /// Takes effect on the next show, because enabling is applied only from the visible-changed
        /// handler.
        /// </summary>
        public void SetOpenType(enumOpenType type)
        {           
            openType = type;
        }

        #region 获取目录路径方法

        //打开文件夹选择对话框选择文件夹并返回选择的文件夹路径
        private bool ShowDialogToSelectDirectory(ref string sSelectedPath)
        {
            // A new dialog is created on each call. The ref argument is written only on OK, so
            // after a cancel the caller's string keeps its prior value.
            FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog();
            folderSelectDialog.Description = "请选择文件夹";
            if (DialogResult.OK == folderSelectDialog.ShowDialog())
            {
                sSelectedPath = folderSelectDialog.SelectedPath;
                return true;
            }
            return false;
        }
        #endregion

        #region  选择模块坐标（COR）CAD目录
        private void CtrlBtn_SelectCADPath_Click(object sender, EventArgs e)
        {
            // Set as soon as the browse button is clicked, whether or not a folder is then chosen;
            // cleared on the next show.
            IsPathChange = true;
            string sMouldCoordinateCADDirectoryPath = "";
            // Cancelling the folder browser leaves the text box unchanged, although IsPathChange
            // is already true.
            if (ShowDialogToSelectDirectory(ref sMouldCoordinateCADDirectoryPath))
            {
                CtrlTB_SelectedCADDirectoryPath.Text = sMouldCoordinateCADDirectoryPath;
            }
        }
        #endregion       

        #region 选择图片保存路径
        /// <summary>
        /// Unlike the CAD browse button, this one does not set IsPathChange.
        /// </summary>
        private void CtrlBtn_SelectPicturePath_Click(object sender, EventArgs e)
        {
            string sPictureDirectoryPath = "";
            if (ShowDialogToSelectDirectory(ref sPictureDirectoryPath))
            {
                CtrlTB_SelectedPictureDirectoryPath.Text = sPictureDirectoryPath;
            }
        }
        #endregion

        #region 窗体应用按钮
        private void CtrlBtn_Apply_Click(object sender, EventArgs e)
        {            
            CPubData.ToDouble(CtrlTB_CoordinatePointBackDistance.Text.ToString());
            CPubData.ToDouble(CtrlTB_MeasurePointBackDistance.Text.ToString());
            // FormToData returns false only when no config has been set; the form then stays open
            // and nothing is written.
            if (FormToData(cConfig))
            {
                //弹出气泡提示应用成功
                CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_MeasureConfig.ToString(), enumToopTipKey.应用成功.ToString(), "应用成功");
                // On a modal show, setting DialogResult ends ShowDialog with OK. Setting Visible
                // to false hides a modeless show as well.
                DialogResult = DialogResult.OK;   //返回ok通知父窗体进行刷新
                Visible = false;
            }
        }
        #endregion

        #region 窗体取消按钮
        /// <summary>
        /// Edits are not written to the config. Closed, not hidden: Mono leaves the owner
        /// disabled when a modal dialog is only hidden.
        /// </summary>
        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 窗体操作事件
        private void Form_EM_MeasureConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close of a modeless show is turned into a hide, so the instance survives for
            // the next show; a modal show (the manager's) closes, which keeps the instance too
            // (Mono leaves the owner disabled when a modal dialog is only hidden).
            if (CloseReason.UserClosing == e.CloseReason && !Modal)
            {
                // Cancelling the close keeps the controls and cConfig alive; the next show refills
                // the controls from cConfig anyway.
                e.Cancel = true;
                Visible = false;
            }
        }
        private void Form_EM_MeasureConfig_Load(object sender, EventArgs e)
        {
            // Runs once, at the first load, not on each show, so language strings are applied a
            // single time per instance.
            Language_Load();
        }        
        /// <summary>
        /// The controls are filled from cConfig and enabling is re-applied on every show, because
        /// the instance is reused and SetOpenType may change the mode between shows.
        /// </summary>
        private void Form_EM_MeasureConfig_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide. Only the show direction refills, so edits made
            // since the last refill are discarded if the form was hidden without Apply.
            if (this.Visible)
            {
                DataToForm(cConfig);
                IsPathChange = false;
                // Mono keeps the last show's result; a Cancel after an earlier Apply gave OK.
                DialogResult = DialogResult.None;
                // Runs after DataToForm, so the enabled states follow the current openType no
                // matter what the data changed.
                FormControlsEnableLoad();
            }
        }
        #endregion
        private void FormControlsEnableLoad()
        {
            // All other inputs stay enabled in both modes.
            bool bIsEnable = true;
            if (enumOpenType.测量后分析 == openType)
            {
                bIsEnable = false;
            }
            CtrlTB_SelectedCADDirectoryPath.Enabled = bIsEnable;
            CtrlBtn_SelectCADPath.Enabled = bIsEnable;
            CtrlTB_GroupCount.Enabled = bIsEnable;
            CtrlTB_ChuckingCoordinate.Enabled = bIsEnable;
        }

        #region 管理参数互换
        private void DataToForm(CElectordConfig measureConfig)
        {
            // With a null config the controls keep whatever they showed before.
            if (null != measureConfig)
            {
                //模块坐标(COR)路径
                CtrlTB_SelectedCADDirectoryPath.Text = measureConfig.sCadPath.ToString();

                //坐标点回退距离
                CtrlTB_CoordinatePointBackDistance.Text = measureConfig.dPcsBackDistance.ToString(CPubData.ShowNumber);

                //测量点回退距离
                CtrlTB_MeasurePointBackDistance.Text = measureConfig.dMeaBackDistance.ToString(CPubData.ShowNumber);

                //测量点分组数
                CtrlTB_GroupCount.Text = measureConfig.nGroupNumber.ToString();

                //测量点上偏差
                CtrlTB_UpDev.Text = measureConfig.dUpDev.ToString(CPubData.ShowNumber);

                //测量点下偏差
                CtrlTB_DownDev.Text = measureConfig.dDownDev.ToString(CPubData.ShowNumber);

                //测量结果选项
                CtrlRB_SavePicture.Checked = (enumReportType.保存图片 == measureConfig.eReportType);
                // Exactly one of the four radio buttons is checked when eReportType matches one of
                // them; a value that matches none leaves all four unchecked.
                CtrlRB_CopyPicture.Checked = (enumReportType.拷贝图片 == measureConfig.eReportType);
                CtrlRB_SaveExcel.Checked = (enumReportType.保存Excel == measureConfig.eReportType);
                CtrlRB_SavePDF.Checked = (enumReportType.保存PDF == measureConfig.eReportType);

                //图片保存文件夹路径
                CtrlTB_SelectedPictureDirectoryPath.Text = measureConfig.sSavePicturePath.ToString();

                //输出CAD表头
                CtrlCB_OutputCADTableHeader.Checked = measureConfig.bOutputTilte;

                //输出模号编号
                CtrlCB_OutputModelNo.Checked = measureConfig.bOutputModelNo;

                //输出坐标系点
                CtrlCB_OutputCoordinatePoint.Checked = measureConfig.bOutputPcsPoint;

                //输出结果保存路径为图形路径
                CtrlCB_Output_Path_Same_Cad_Path.Checked = measureConfig.bOutputPathSameCadPath;

                //夹具坐标系
                CtrlTB_ChuckingCoordinate.Text = measureConfig.sFixedPcsName;

                // Setting this checkbox does not raise the NewBuild check below, but setting the
                // next one does: if bCorrNewBulid is true while sFixedPcsName is empty, the
                // handler unchecks it and shows a message during the refill.
                CtrlCB_FirstAbutment.Checked = measureConfig.bFirstAbutment;

                CtrlCB_NewBuild.Checked = measureConfig.bCorrNewBulid;

                //安全位置
                CtrlCB_SaftyPosi_Used.Checked = measureConfig.bSaftyPosiUsed;
                // Shown with the same CPubData.ShowNumber format as the other distances, so a
                // value round-trips through the text box at that display precision.
                CtrlTB_SaftyPosX.Text = measureConfig.dSaftyPosiX.ToString(CPubData.ShowNumber);
                CtrlTB_SaftyPosY.Text = measureConfig.dSaftyPosiY.ToString(CPubData.ShowNumber);
                CtrlTB_SaftyPosZ.Text = measureConfig.dSaftyPosiZ.ToString(CPubData.ShowNumber);

                //判定结果CAD表头及其表头对应值
                ElectordConfigListToDataGridView(measureConfig, true);
            }
        }
        private bool FormToData(CElectordConfig measureConfig)
        {
            if (null != measureConfig)
            {
                //模块坐标(COR)路径
                measureConfig.sCadPath = this.CtrlTB_SelectedCADDirectoryPath.Text;
                //坐标点回退距离
                measureConfig.dPcsBackDistance = CPubData.ToDouble(CtrlTB_CoordinatePointBackDistance.Text.ToString());
                //测量点回退距离
                measureConfig.dMeaBackDistance = CPubData.ToDouble(CtrlTB_MeasurePointBackDistance.Text.ToString());
                //测量点分组数
                measureConfig.nGroupNumber = CPubData.ToInt(CtrlTB_GroupCount.Text.ToString());
                //测量点上偏差
                measureConfig.dUpDev = CPubData.ToDouble(CtrlTB_UpDev.Text.ToString());
                //测量点下偏差
                measureConfig.dDownDev = CPubData.ToDouble(CtrlTB_DownDev.Text.ToString());
                //测量结果选项
                if (CtrlRB_SavePicture.Checked)
                {
                    // The checks run in a fixed order: save picture, copy picture, PDF, then
                    // Excel. If none is checked, eReportType keeps its previous value.
                    measureConfig.eReportType = enumReportType.保存图片;
                }
                else if (CtrlRB_CopyPicture.Checked)
                {
                    measureConfig.eReportType = enumReportType.拷贝图片;
                }
                else if (CtrlRB_SavePDF.Checked)
                {
                    measureConfig.eReportType = enumReportType.保存PDF;
                }
                else if (CtrlRB_SaveExcel.Checked)
                {
                    measureConfig.eReportType = enumReportType.保存Excel;
                }
                //图片保存文件夹路径
                measureConfig.sSavePicturePath = this.CtrlTB_SelectedPictureDirectoryPath.Text.ToString();
                //输出CAD表头
                measureConfig.bOutputTilte = CtrlCB_OutputCADTableHeader.Checked;
                //输出模号编号
                measureConfig.bOutputModelNo = CtrlCB_OutputModelNo.Checked;
                //输出坐标系点
                measureConfig.bOutputPcsPoint = CtrlCB_OutputCoordinatePoint.Checked;
                //输出结果保存路径为图形路径
                measureConfig.bOutputPathSameCadPath = CtrlCB_Output_Path_Same_Cad_Path.Checked;
                //夹具坐标系
                measureConfig.sFixedPcsName = this.CtrlTB_ChuckingCoordinate.Text.ToString();
                //先测基台
                measureConfig.bFirstAbutment = CtrlCB_FirstAbutment.Checked;
                //关联新建
                measureConfig.bCorrNewBulid = CtrlCB_NewBuild.Checked;
                //安全位置
                measureConfig.bSaftyPosiUsed = CtrlCB_SaftyPosi_Used.Checked;
                // These values come from the text boxes, whether typed by hand or filled by the
                // current-position button; they reach the config only here.
                measureConfig.dSaftyPosiX = CPubData.ToDouble(CtrlTB_SaftyPosX.Text);
                measureConfig.dSaftyPosiY = CPubData.ToDouble(CtrlTB_SaftyPosY.Text);
                measureConfig.dSaftyPosiZ = CPubData.ToDouble(CtrlTB_SaftyPosZ.Text);
                //判定结果CAD表头及其表头对应值
                DataGridViewToConfig(measureConfig);

                // True means every field above was written, whatever the parsing helpers produced
                // for text they could not read.
                return true;
            }
            return false;
        }
        //获取默认管理参数
        private void DefaultDataToForm()
        {
            CElectordConfig measureConfig = new CElectordConfig();
            DataToForm(measureConfig);
        }
        #endregion       

        #region 判定结果CAD表头及其表格对应参数和Electord_Manage参数互换
        //判定结果CAD表头及其表格对应参数
        private void ElectordConfigListToDataGridView(CElectordConfig electordConfig, bool bIsClearOld = true)
        {
            // When bIsClearOld is false, the new rows are appended after the existing ones.
            if (bIsClearOld)
            {
                CtrlDGV_Output.Rows.Clear();
            }

            if (null != electordConfig)
            {
                // Titles and contents are read at the same index, so cContentList needs at least
                // as many entries as cTitleList. For example, titles [A, B] with contents [x, y]
                // give the rows (A, x) and (B, y).
                for (int i = 0; i < electordConfig.cTitleList.Count; i++)
                {
                    int iIndex = CtrlDGV_Output.Rows.Add();
                    // Scrolling to each added row leaves the grid showing the last one.
                    CtrlDGV_Output.FirstDisplayedScrollingRowIndex = iIndex;
                    //输出列名
                    string strOutputName = electordConfig.cTitleList[i].ToString();
                    //测量列表
                    string strMeasures = electordConfig.cContentList[i].ToString();
                    (CtrlDGV_Output.Rows[iIndex].Cells[0] as DataGridViewTextBoxCell).Value = strOutputName;
                    (CtrlDGV_Output.Rows[iIndex].Cells[1] as DataGridViewTextBoxCell).Value = strMeasures;
                }
            }
        }


        //判定结果CAD表头及其表格对应参数
        private void DataGridViewToConfig(CElectordConfig electordConfig)
        {
            //首先清除电极管理参数原有LIST对象相关参数
            electordConfig.cTitleList.Clear();
            electordConfig.cContentList.Clear();

            if (null != electordConfig)
            {
                // Rows.Count includes the grid's blank new-row, whose name cell is null, so it is
                // skipped below like any other row with an empty name.
                for (int i = 0; i < CtrlDGV_Output.Rows.Count; i++)
                {
                    //如果列名为空，该行参数不添加
                    if (null == (CtrlDGV_Output.Rows[i].Cells[0] as DataGridViewTextBoxCell).Value)
                    {
                        // A row that has content but no name is dropped, so its content is not
                        // kept.
                        continue;
                    }
                    //输出列名
                    electordConfig.cTitleList.Add((CtrlDGV_Output.Rows[i].Cells[0] as DataGridViewTextBoxCell).Value.ToString());                    
                    //如果测量列表为空，默认“”保存到列表
                    if (null == (CtrlDGV_Output.Rows[i].Cells[1] as DataGridViewTextBoxCell).Value)
                    {
                        // An empty string keeps the two lists the same length and aligned by
                        // index. For example, the row (A, null) adds "A" and "".
                        electordConfig.cContentList.Add("");
                    }
                    else
                    {
                        electordConfig.cContentList.Add((CtrlDGV_Output.Rows[i].Cells[1] as DataGridViewTextBoxCell).Value.ToString());
                    }
                }
            }            
        }
        #endregion

        #region 多语言设置
        private void Language_Load()
        {
            // Passes the form and the shared tooltip, so the texts of controls and tooltips are
            // both set through the language interface.
            CPubData.LanguageInterface.SetFormLanguage(this.Name.ToString(), this, toolTip_btnToolTip, CPubData.bIsWriteXml, true);
        }
        #endregion

        #region  关联新建(需先设置夹具坐标系)
        private void CtrlCB_NewBuild_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking inside the handler raises CheckedChanged again, but Checked is then
            // false, so the message appears once. Only an exactly empty text blocks the check;
            // text with spaces passes.
            if (CtrlCB_NewBuild.Checked && "" == CtrlTB_ChuckingCoordinate.Text)
            {
                CtrlCB_NewBuild.Checked = false;
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_MeasureConfig.ToString(), enumToopTipKey.夹具坐标系为空.ToString(), "夹具坐标系为空"));
            }
        }
        #endregion

        private void CtrlCB_Output_Path_Same_Cad_Path_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when DataToForm changes Checked, so the picture-path inputs are locked
            // whenever results go to the CAD path.
            CtrlBtn_SelectPicturePath.Enabled = !CtrlCB_Output_Path_Same_Cad_Path.Checked;
            CtrlTB_SelectedPictureDirectoryPath.Enabled = !CtrlCB_Output_Path_Same_Cad_Path.Checked;
        }

        private void CtrlBtn_GetSaftyPosi_Click(object sender, EventArgs e)
        {
            // If CPubData.cMovePart is null or not an IMovePart, the button does nothing and the
            // three boxes keep their text.
            IMovePart cMovePart = CPubData.cMovePart as IMovePart;
            if(null == cMovePart)
            {
                return;
            }
            double dX = 0;
            double dY = 0;
            double dZ = 0;
            cMovePart.GetCurrentPosition(ref dX, ref dY, ref dZ, true);
            // Only the text boxes change here; the config is updated on Apply, and Cancel discards
            // the captured position.
            CtrlTB_SaftyPosX.Text = dX.ToString(CPubData.ShowNumber);
            CtrlTB_SaftyPosY.Text = dY.ToString(CPubData.ShowNumber);
            CtrlTB_SaftyPosZ.Text = dZ.ToString(CPubData.ShowNumber);
        }
    }        
}
