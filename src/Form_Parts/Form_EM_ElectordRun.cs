/*
 * Drives a small run dialog that steps the owning Form_EM_ElectordMeasure through a list of
 * electrode measuring nodes. OwnerForm must be called first. SetParams then loads the parent's
 * measure list into the combo box, enables the buttons for the current step and starts running.
 * The parent reports back through NodeFinished, UpdateBar, SetInfoDis, SetCurRunNodeName and
 * CloseForm; these check InvokeRequired and move onto the UI thread with Invoke or BeginInvoke.
 * Progress is the position of the selected combo item within RunList. Once the user closes the
 * dialog, IsFormStop makes later callbacks return early, and the form is hidden rather than
 * disposed.
 */
using Inspect_Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// A fixed-size dialog whose buttons forward to the parent form's MeasureNextPoint, SkipNext
    /// and StopMeasure. The combo box lists the run's nodes, and its selection is the current node.
    /// </summary>
    public class Form_EM_ElectordRun : System.Windows.Forms.Form
    {
        #region 声明区域
        /// <summary>
        /// 电极测量的窗口 借由窗口变量 传递一些数据
        /// </summary>
        private Form_EM_ElectordMeasure cElectorMeasure = null;
        /// <summary>
        /// 测量列表
        /// </summary>
        public List<string> RunList = null;
        /// <summary>
        /// 设置为运行模式  用于控制流程执行
        /// </summary>
        private Inspect_Model.enumRuningMode eRuningMode = Inspect_Model.enumRuningMode.RunAll;
        /// <summary>
        /// 控制窗口的停止与运行
        /// </summary>
        private bool IsFormStop = false;
        /// <summary>
        /// 运行模式 点动，自动
        /// </summary>
        public Inspect_Model.enumMoveMode moveMode = Inspect_Model.enumMoveMode.cleMoveUI;
        /// <summary>
        /// 流程运行步骤
        /// </summary>
        private enumStep eStep = enumStep.PreOrg;
        #endregion
        #region 构造函数
        public Form_EM_ElectordRun()
        {
            InitializeComponent();
            // Turns on double buffering so the frequent Invalidate and Update calls from setPos
            // repaint without flicker.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
             | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// 设置母窗口
        /// </summary>
        /// <param name="cElectordForm"></param>
        public void OwnerForm(Form_EM_ElectordMeasure cElectordForm)
        {
            // A null argument is ignored and keeps any earlier parent. SetParams, StartRun and the
            // button handlers all dereference this reference, so it must be set before any of them
            // runs.
            if (cElectordForm != null)
            {
                this.cElectorMeasure = cElectordForm;
            }
        }
        #endregion
        #region 设置整个窗口参数
        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="estep">步骤</param>
        /// <returns>运行步骤的数量</returns>
        public int SetParams(enumStep estep)
        {
            // eStep decides which buttons are enabled here, in SetInfoDis("Update") and in the
            // Stop handler. Only the MeaPnt step lets the user skip, suspend and pick a node.
            this.eStep = estep;
            

            // Resetting first clears the stop flag left by an earlier close, so NodeFinished and
            // UpdateBar respond again.
            ResetData();
            // RunList is kept as returned. GetSinglePer measures progress against it, while the
            // combo box holds trimmed copies of its entries.
            RunList = cElectorMeasure.GetMeasureList();

            AddToList(RunList);
            // Progress starts at 0 for the newly loaded list.
            setPos(0);

            if (this.eStep == enumStep.MeaPnt)
            {
                CtruCBut_SNR_Next.Enabled = true;
                CtruCBut_SNR_Skip.Enabled = true;
                CtruCBut_SNR_Suspend.Enabled = true;
                CtrlCombo_SNR_StateInfo.Enabled = true;
            }
            else
            {
                CtrlCombo_SNR_StateInfo.Enabled = false;
                CtruCBut_SNR_Next.Enabled = true;
                CtruCBut_SNR_Skip.Enabled = false;
                CtruCBut_SNR_Suspend.Enabled = false;
            }

            // Every call starts in run-all mode, whatever mode was left from before.
            this.eRuningMode = Inspect_Model.enumRuningMode.RunAll;
            StartRun();
            CtruCBut_SNR_Suspend.Enabled = true;
            // Returns the count of the list just fetched, e.g. 4 for four nodes, even if StartRun
            // has already stopped on an error.
            return RunList.Count;
        }
        /// <summary>
        /// 开始运行
        /// </summary>
        public void StartRun()
        {
            // Reads the selected node only as a guard. GetStateInfo returns an empty string, not
            // null, when nothing is selected or it fails, so the run still goes on in that case.
            string sSelNode = GetStateInfo();
            if (null == sSelNode)
                return;
            // Sets the shared list state to close before any measuring starts.
            CPubData.proListState = enumProListState.close;

            if (eRuningMode == Inspect_Model.enumRuningMode.RunAll)
            {
                // In run-all mode the manual buttons stay disabled until NodeFinished or
                // SetInfoDis("Update") enables them again.
                CtruCBut_SNR_Next.Enabled = false;
                CtruCBut_SNR_Skip.Enabled = false;
                CtruCBut_SNR_Run.Enabled = false;
                CPubData.LanguageInterface.SetFormTextLanguage(this.Name.ToString(), "AllRunName", this, "全部运行", CPubData.bIsWriteXml);

                // Clears the shared measured-point list so points from a previous run are not
                // mixed into this one.
                ElementCalculate.CPublicHolder.cMeaPointList.Clear();
                SetInfoDis("start...");
                // A negative result from the parent is treated as a failed node. NodeFinished with
                // IsError then drops to single-step mode and re-enables the buttons.
                if (cElectorMeasure.MeasureNextPoint(true) < 0)
                {
                    NodeFinished(false, true);
                    return;
                }
            }
            else
            {
                // Single-step mode leaves Next enabled so the user can advance one point at a
                // time.
                CtruCBut_SNR_Skip.Enabled = false;
                CtruCBut_SNR_Run.Enabled = false;
                CPubData.LanguageInterface.SetFormTextLanguage(this.Name.ToString(), "SingleRunName", this, "单步运行", CPubData.bIsWriteXml);

                //添加 减少对历史数据的影响
                ElementCalculate.CPublicHolder.cMeaPointList.Clear();
                SetInfoDis("start...");
                if (cElectorMeasure.MeasureNextPoint(true) < 0)
                {
                    NodeFinished(false, true);
                }
            }
        }
        /// <summary>
        /// 还原窗口里的初始数据
        /// </summary>
        public void ResetData()
        {
            // Re-enables every button and clears the progress text and the info box. Callers such
            // as SetParams then narrow the enabled set to fit the step.
            CtruCBut_SNR_UseEnable.Enabled = true;
            CtruCBut_SNR_Next.Enabled = true;
            CtruCBut_SNR_Skip.Enabled = true;
            CtruCBut_SNR_Run.Enabled = true;
            CtruCBut_SNR_Stop.Enabled = true;
            CtrlPB_SNR_Prograss.Text = "";

            this.CtrlTB_In_Info.Text = "";
            // Clearing the stop flag lets NodeFinished and UpdateBar act again after an earlier
            // close.
            this.IsFormStop = false;
            // Move mode goes back to cleMoveUI, which keeps the enable button usable until
            // SetMeaMode changes it.
            this.moveMode = enumMoveMode.cleMoveUI;
        }
        /// <summary>
        /// 设置模式
        /// </summary>
        /// <param name="mode"></param>
        public void SetMeaMode(Inspect_Model.enumMoveMode mode)
        {
            // The field is assigned on the caller's thread before marshaling, and assigned again
            // when the call repeats on the UI thread.
            this.moveMode = mode;
            try
            {
                if (this.InvokeRequired)
                {
                    Def_SetModeCallBack fn = new Def_SetModeCallBack(this.SetMeaMode);
                    // Invoke waits until the UI thread has applied the mode.
                    this.Invoke(fn, new object[] { mode });
                }
                else
                {
                    // In cleMoveAuto mode the enable button is disabled; any other mode enables
                    // it.
                    if (this.moveMode == Inspect_Model.enumMoveMode.cleMoveAuto)
                    {
                        CtruCBut_SNR_UseEnable.Enabled = false;
                    }
                    else
                    {
                        CtruCBut_SNR_UseEnable.Enabled = true;
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region 设置文本 关闭窗口 添加自动测量时的信息提示
        /// <summary>
        /// 设置信息
        /// </summary>
        /// <param name="value"></param>
        public void SetInfoDis(string value)
        {
            // Null is ignored. The four words Finished, Error, start... and Update act as
            // commands, and any other string is shown as is in the info box.
            if (null == value)
                return;
            try
            {
                if (this.InvokeRequired)
                {
                    Def_SetTextCallBack f = new Def_SetTextCallBack(this.SetInfoDis);
                    // BeginInvoke queues the update without waiting, so a worker thread reporting
                    // status is not held up by the UI thread.
                    this.BeginInvoke(f, new object[] { value });
                }
                else
                {
                    if ("Finished" == value)
                    {
                        CtrlTB_In_Info.Text = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.Act_Finished.ToString(), "结束");
                        // After a finish, only single-step mode gives Next and Skip back. In
                        // run-all mode, NodeFinished goes on to the next point by itself.
                        if (eRuningMode == Inspect_Model.enumRuningMode.SingleRun)
                        {
                            CtruCBut_SNR_Next.Enabled = true;
                            CtruCBut_SNR_Skip.Enabled = true;
                        }
                    }
                    else if ("Error" == value)
                    {
                        // Error is handled by NodeFinished as a failed node, which also switches
                        // to single-step mode.
                        NodeFinished(false, true);
                    }
                    else if ("start..." == value)
                    {
                        CtrlTB_In_Info.Text = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.Act_start.ToString(), "开始");
                    }
                    else if ("Update" == value)
                    {
                        // Update re-enables Next and Run, and enables Skip only in the MeaPnt
                        // step.
                        CtruCBut_SNR_Next.Enabled = true;
                            if (eStep == enumStep.MeaPnt)
                            {
                                CtruCBut_SNR_Skip.Enabled = true;
                            }
                            else
                            {
                                CtruCBut_SNR_Skip.Enabled = false;
                            }
                        CtruCBut_SNR_Run.Enabled = true;
                    }
                    else
                    {
                        CtrlTB_In_Info.Text = value;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Selects the named node in the combo box from any thread. Invoke waits, so a progress
        /// read that follows sees the new selection.
        /// </summary>
        public void SetCurRunNodeName(string sNodeName)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Def_SetTextCallBack f = new Def_SetTextCallBack(this.SetCurRunNodeName);
                    this.Invoke(f, new object[] { sNodeName });
                }
                else
                {
                    // The items are trimmed names (AddToList).
                    CtrlCombo_SNR_StateInfo.SelectedItem = sNodeName.Trim();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Closes from any thread. Close raises FormClosing with the UserClosing reason, so the
        /// dialog is hidden and the measurement stopped rather than the form disposed.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Def_Close fn = new Def_Close(this.CloseForm);
                    // Invoke: the close (and the stop it makes) is done before the measuring
                    // thread goes on, e.g. to the measuring points' step.
                    this.Invoke(fn, new object[] { });
                }
                else
                {
                    Close();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region 添加自动测量时的信息提示
        /// <summary>
        /// 专门用于运行时的节点信息处理
        /// </summary>
        /// <param name="IsSkip">是否跳过设置</param>
        /// <param name="IsError">是否出错</param>
        /// <returns></returns>
        public bool NodeFinished(bool IsSkip = false, bool IsError = false)
        {
            // Once the user has closed the dialog, callbacks from the parent are ignored and false
            // is returned.
            if (IsFormStop)
            {
                return false;
            }
            // The finish text is shown in every case before deciding how to continue.
            SetInfoDis("Finished");
            if (IsError)
            {
                // A failed node stops automatic continuation. Single-step mode plus Update leaves
                // the user to choose Next, Skip or Run, and false tells the caller the node
                // failed.
                this.eRuningMode = Inspect_Model.enumRuningMode.SingleRun;
                SetInfoDis("Update");
                return false;
            }
            // Gives the percent of the list reached, e.g. the second of 4 nodes gives 50. It also
            // moves the progress bar.
            int per = GetSinglePer();
            // Checked again because the dialog may have been closed while the percent was read on
            // the UI thread.
            if (IsFormStop)
            {
                return true;
            }
            if (eRuningMode == Inspect_Model.enumRuningMode.RunAll)
            {
                SetInfoDis("start...");
                // In run-all mode the next point is requested here, so each finished node chains
                // to the next one until a node fails or the dialog closes.
                cElectorMeasure.MeasureNextPoint(false);
            }
            // At 100 the selected node is the last entry of RunList. The dialog is then closed,
            // which hides it and stops measuring through FormClosing.
            if (per == 100)
            {
                CloseForm();
                return true;
            }

            return true;
        }
        #endregion
        /// <summary>
        /// 依据当前节点 更新信息界面
        /// </summary>
        /// <returns>执行结果</returns>
        public bool UpdateBar()
        {
            // Returns false once the user has closed the dialog, leaving the bar as it was.
            if (IsFormStop)
            {
                return false;
            }
            // The node name read here is not used; the percent below comes from the same
            // selection.
            GetStateInfo();
            int per = GetSinglePer();
            // GetSinglePer has already set the bar; setPos sets it again and forces a repaint.
            setPos(per);
            return true;
        }

        #region  界面关联
        /// <summary>
        /// 委托设置信息
        /// </summary>
        /// <param name="value"></param>
        public void setPos(int value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Def_SetRunPercent fn = new Def_SetRunPercent(this.setPos);
                    // BeginInvoke does not wait, so the bar is updated later on the UI thread.
                    this.BeginInvoke(fn, new object[] { value });
                }
                else
                {
                    // Values above the bar's Maximum are ignored, and the bar keeps its old value.
                    if (value <= CtrlPB_SNR_Prograss.Maximum)
                    {
                        this.CtrlPB_SNR_Prograss.Value = value;
                    }
                    // Invalidate plus Update repaints at once instead of waiting for the next idle
                    // paint.
                    this.Invalidate();
                    this.Update();
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region  窗口事件
        /// <summary>
        /// 加载窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_EM_ElectordRun_Load(object sender, EventArgs e)
        {
            Language_Load();
        }
        /// <summary>
        /// 语言加载
        /// </summary>
        private void Language_Load()
        {
            // Applies the language texts to this form and its tooltips when the form first loads.
            CPubData.LanguageInterface.SetFormLanguage(this.Name.ToString(), this, CtrlTT_SNR_Tips, CPubData.bIsWriteXml, true);
        }
        /// <summary>
        /// 一次性加载多个字符
        /// </summary>
        /// <param name="lNodeList"></param>
        private bool AddToList(List<string> lNodeList)
        {
            // A null or empty list leaves the combo box untouched, so it keeps the previous run's
            // items.
            if (null == lNodeList || 0 >= lNodeList.Count)
            {
                return false;
            }
            CtrlCombo_SNR_StateInfo.Items.Clear();
            for (int count = 0; count < lNodeList.Count; count++)
            {
                // Items are trimmed, so a combo entry may differ from its RunList entry by
                // surrounding spaces.
                CtrlCombo_SNR_StateInfo.Items.Add(lNodeList[count].Trim());
            }
            // Selecting the first node makes it the current node for StartRun and GetSinglePer.
            CtrlCombo_SNR_StateInfo.SelectedIndex = 0;
            return false;
        }
        /// <summary>
        /// 获取子任务进度
        /// </summary>
        /// <returns></returns>
        private int GetSinglePer()
        {
            if (this.InvokeRequired)
            {
                Def_GetPer fn = new Def_GetPer(this.GetSinglePer);
                // Uses Invoke rather than BeginInvoke because the caller needs the percent back.
                return (int)this.Invoke(fn, new object[] { });
            }
            else
            {
                string sSelNode = "";
                if (CtrlCombo_SNR_StateInfo.SelectedItem != null)
                {
                    sSelNode = CtrlCombo_SNR_StateInfo.SelectedItem.ToString();
                }
                int nPer = 0;
                // An empty RunList gives 0 before any division is done.
                int nCountNode = RunList.Count;
                if (0 >= nCountNode)
                {
                    return 0;
                }
                string selItem = sSelNode.Trim();
                // The combo items were trimmed in AddToList, so the list entries are compared
                // trimmed as well.
                int findIndex = RunList.FindIndex(q => q.Trim().Equals(selItem)) + 1;
                // A selection missing from RunList gives FindIndex -1, which becomes 0 here, so
                // the result is 0 percent.
                if (findIndex <= 0)
                {
                    nPer = 0;
                }
                else
                {
                    // The 1-based position times 100 is divided by the count in integer division.
                    // The third of 4 gives 75, the first of 3 gives 33, and the last entry always
                    // gives 100.
                    nPer = findIndex * 100 / nCountNode;
                    if (nPer <= 0)
                    {
                        nPer = 0;
                    }
                    else if (nPer >= 100)
                    {
                        nPer = 100;
                    }
                }
                // The bar is moved here as well. This is what moves the bar during NodeFinished,
                // which does not call setPos.
                if (nPer <= CtrlPB_SNR_Prograss.Maximum)
                {
                    CtrlPB_SNR_Prograss.Value = nPer;
                }
                this.Update();
                return nPer;
            }           
        }
        /// <summary>
        /// 获取状态信息
        /// </summary>
        /// <returns></returns>
        private string GetStateInfo()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Def_GetRunNodeState fn = new Def_GetRunNodeState(this.GetStateInfo);
                    // The result comes back through Invoke as an object and is turned back into a
                    // string.
                    return this.Invoke(fn, new object[] { }).ToString();
                }
                else
                {
                    // An empty string, not null, stands for no selection.
                    string sSelNode = "";
                    if (CtrlCombo_SNR_StateInfo.SelectedItem != null)
                    {
                        sSelNode = CtrlCombo_SNR_StateInfo.SelectedItem.ToString();
                    }
                    return sSelNode;
                }
            }
            catch (Exception) { return ""; }
        }
        /// <summary>
        /// 点击选中当前节点运行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_Next_Click(object sender, EventArgs e)
        {
            // Coming from AllRun mode, the run restarts through StartRun in single-step mode.
            if (this.eRuningMode == enumRuningMode.AllRun)
            {
                this.eRuningMode = enumRuningMode.SingleRun;
                StartRun();
                return;
            }
            // Otherwise one point is measured. Next and Skip stay disabled until the Finished or
            // Update text gives them back.
            this.eRuningMode = Inspect_Model.enumRuningMode.SingleRun;
            CtruCBut_SNR_Next.Enabled = false;
            CtruCBut_SNR_Skip.Enabled = false;
            SetInfoDis("start...");
            // A negative result is handled as a failed node, the same as in StartRun.
            if (cElectorMeasure.MeasureNextPoint(true) < 0)
            {
                NodeFinished(false, true);
            }
            CtruCBut_SNR_Suspend.Enabled = true;
        }
        /// <summary>
        /// 跳过当前节点运行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_Skip_Click(object sender, EventArgs e)
        {
            string sNext = "";
            // SkipNext fills sNext with the node to select. A result of 1 closes the dialog; any
            // other result moves the selection to sNext.
            if (cElectorMeasure.SkipNext(ref sNext) == 1)
            {
                CloseForm();
            }
            else
            {
                CtrlCombo_SNR_StateInfo.SelectedItem = sNext;
            }
        }
        /// <summary>
        /// 全部运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_Run_Click(object sender, EventArgs e)
        {
            // Run restarts in run-all mode, so finished nodes chain on through NodeFinished.
            this.eRuningMode = enumRuningMode.RunAll;
            StartRun();
            CtruCBut_SNR_Suspend.Enabled = true;
        }
        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_Stop_Click(object sender, EventArgs e)
        {
            // Stops measuring, then sets control mode 2 on the parent's motion control, the same
            // call the enable button makes.
            cElectorMeasure.StopMeasure(true);
            cElectorMeasure.cMoveCtl.SetControlMode(2);

            // In the MeaPnt step the dialog stays open with node selection and stepping enabled.
            // In any other step it is closed, which hides it and also calls StopMeasure(false)
            // through FormClosing.
            if (this.eStep == enumStep.MeaPnt)
            {
                CtruCBut_SNR_Next.Enabled = true;
                CtruCBut_SNR_Skip.Enabled = true;
                CtruCBut_SNR_Suspend.Enabled = true;
                CtrlCombo_SNR_StateInfo.Enabled = true;
            }
            else
            {
                CtrlCombo_SNR_StateInfo.Enabled = false;
                CtruCBut_SNR_Next.Enabled = true;
                CtruCBut_SNR_Skip.Enabled = false;
                CtruCBut_SNR_Suspend.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// 根据参数关闭或隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_EM_ElectordRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes with reason UserClosing, which includes Close called from this code, are
            // turned into a hide. Closes for other reasons go ahead normally.
            if ((e.CloseReason) == CloseReason.UserClosing)
            {
                //主动关闭本窗口，继续测量后续的点
                StopProgram();
                // Cancelling keeps the form object alive, so the parent can call SetParams on it
                // again.
                e.Cancel = true;
                this.Visible = false;
            }
        }
        /// <summary>
        /// 主动关闭对框
        /// </summary>
        private void StopProgram()
        {
            // Setting the flag first makes any callback that arrives during or after the stop
            // return early.
            IsFormStop = true;
            cElectorMeasure.StopMeasure(false);
        }
        private void Form_EM_ElectordRun_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the dialog is shown, the title is reset to the run text and KeyDone
            // becomes the shared key handler in CPubData.
            if (this.Visible)
            {
                this.Text = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.Act_Go.ToString(), "运行");
                CPubData.fpKeyDone = new Deg_KeyDone(KeyDone);
            }
        }
        /// <summary>
        /// 测试错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Error_test_Click(object sender, EventArgs e)
        {
            // Raises a sample Undefine exception through the shared exception handler.
            CPubData.MsException(new CExceptionBase(enumExcType.Undefine, "test error !", ""));
        }
        /// <summary>
        /// 按下鼠标时展开下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCombo_SNR_StateInfo_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press opens the list when it has items, so a node is picked from the list
            // rather than typed.
            if (0 < CtrlCombo_SNR_StateInfo.Items.Count)
            {
                CtrlCombo_SNR_StateInfo.DroppedDown = true;
            }
        }
        /// <summary>
        /// 不让下拉框有反应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCombo_SNR_StateInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled so the combo text cannot be edited by typing.
            e.Handled = true;
        }
        /// <summary>
        /// 使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_UseEnable_Click(object sender, EventArgs e)
        {
            // Sets control mode 2 on the parent's motion control. SetMeaMode disables this button
            // in automatic mode.
            cElectorMeasure.cMoveCtl.SetControlMode(2);
        }
        #endregion
        #region 暂停
        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtruCBut_SNR_Suspend_Click(object sender, EventArgs e)
        {
            // Stops the measurement and disables itself. SetParams, the Next and Run handlers, and
            // the Stop handler in the MeaPnt step enable it again.
            cElectorMeasure.StopMeasure(true);
            CtruCBut_SNR_Suspend.Enabled = false;
        }
        #endregion
        #region 其他用不到的事件
        private void CtrlCombo_SNR_StateInfo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// ESC 退出快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape acts like the Stop button, and the key is still passed on to the base
            // handling.
            if (keyData == Keys.Escape)
            {
                CtruCBut_SNR_Stop.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles keys reported through CPubData.fpKeyDone. While the form is visible, "OK" runs
        /// all, any other message stops, and 0 is returned. When hidden it does nothing and returns
        /// -1. nKey is not used.
        /// </summary>
        private int KeyDone(int nKey,string sKeyMsg)
        {
            if (this.Visible)
            {
                if ("OK" == sKeyMsg)
                {
                    CtruCBut_SNR_Run.PerformClick();
                }
                else
                {
                    CtruCBut_SNR_Stop.PerformClick();
                }
                return 0;
            }
            else
                return -1;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button CtruCBut_SNR_UseEnable;
        private System.Windows.Forms.Button CtruCBut_SNR_Stop;
        private System.Windows.Forms.Button CtruCBut_SNR_Run;
        private System.Windows.Forms.Button CtruCBut_SNR_Skip;
        private System.Windows.Forms.Button CtruCBut_SNR_Next;
        private System.Windows.Forms.ComboBox CtrlCombo_SNR_StateInfo;
        /// <summary>
        /// A custom progress bar set to show text; setPos and GetSinglePer set its Value.
        /// </summary>
        private CustomTextProgressBar CtrlPB_SNR_Prograss;
        private System.Windows.Forms.GroupBox CtrlGB_SNR_Info;
        private System.Windows.Forms.TextBox CtrlTB_In_Info;
        private System.Windows.Forms.ToolTip CtrlTT_SNR_Tips;
        /// <summary>
        /// Created hidden in InitializeComponent, so the code changes only its enabled state.
        /// </summary>
        private System.Windows.Forms.Button CtruCBut_SNR_Suspend;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EM_ElectordRun));
            this.CtruCBut_SNR_UseEnable = new System.Windows.Forms.Button();
            this.CtruCBut_SNR_Stop = new System.Windows.Forms.Button();
            this.CtruCBut_SNR_Run = new System.Windows.Forms.Button();
            this.CtruCBut_SNR_Skip = new System.Windows.Forms.Button();
            this.CtruCBut_SNR_Next = new System.Windows.Forms.Button();
            this.CtrlCombo_SNR_StateInfo = new System.Windows.Forms.ComboBox();
            this.CtrlGB_SNR_Info = new System.Windows.Forms.GroupBox();
            this.CtrlTB_In_Info = new System.Windows.Forms.TextBox();
            this.CtrlTT_SNR_Tips = new System.Windows.Forms.ToolTip(this.components);
            this.CtruCBut_SNR_Suspend = new System.Windows.Forms.Button();
            this.CtrlPB_SNR_Prograss = new CustomTextProgressBar();
            this.CtrlGB_SNR_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtruCBut_SNR_UseEnable
            // 
            this.CtruCBut_SNR_UseEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_UseEnable.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_UseEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_UseEnable.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_UseEnable.Image")));
            this.CtruCBut_SNR_UseEnable.Location = new System.Drawing.Point(19, 41);
            this.CtruCBut_SNR_UseEnable.Name = "CtruCBut_SNR_UseEnable";
            this.CtruCBut_SNR_UseEnable.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_UseEnable.TabIndex = 23;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_UseEnable, "使能");
            this.CtruCBut_SNR_UseEnable.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_UseEnable.Click += new System.EventHandler(this.CtruCBut_SNR_UseEnable_Click);
            // 
            // CtruCBut_SNR_Stop
            // 
            this.CtruCBut_SNR_Stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_Stop.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_Stop.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_Stop.Image")));
            this.CtruCBut_SNR_Stop.Location = new System.Drawing.Point(329, 41);
            this.CtruCBut_SNR_Stop.Name = "CtruCBut_SNR_Stop";
            this.CtruCBut_SNR_Stop.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_Stop.TabIndex = 22;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_Stop, "停止");
            this.CtruCBut_SNR_Stop.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_Stop.Click += new System.EventHandler(this.CtruCBut_SNR_Stop_Click);
            // 
            // CtruCBut_SNR_Run
            // 
            this.CtruCBut_SNR_Run.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_Run.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_Run.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_Run.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_Run.Image")));
            this.CtruCBut_SNR_Run.Location = new System.Drawing.Point(270, 41);
            this.CtruCBut_SNR_Run.Name = "CtruCBut_SNR_Run";
            this.CtruCBut_SNR_Run.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_Run.TabIndex = 0;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_Run, "运行");
            this.CtruCBut_SNR_Run.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_Run.Click += new System.EventHandler(this.CtruCBut_SNR_Run_Click);
            // 
            // CtruCBut_SNR_Skip
            // 
            this.CtruCBut_SNR_Skip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_Skip.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_Skip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_Skip.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_Skip.Image")));
            this.CtruCBut_SNR_Skip.Location = new System.Drawing.Point(207, 41);
            this.CtruCBut_SNR_Skip.Name = "CtruCBut_SNR_Skip";
            this.CtruCBut_SNR_Skip.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_Skip.TabIndex = 20;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_Skip, "跳过");
            this.CtruCBut_SNR_Skip.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_Skip.Click += new System.EventHandler(this.CtruCBut_SNR_Skip_Click);
            // 
            // CtruCBut_SNR_Next
            // 
            this.CtruCBut_SNR_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_Next.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_Next.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_Next.Image")));
            this.CtruCBut_SNR_Next.Location = new System.Drawing.Point(142, 41);
            this.CtruCBut_SNR_Next.Name = "CtruCBut_SNR_Next";
            this.CtruCBut_SNR_Next.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_Next.TabIndex = 19;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_Next, "运行当前节点");
            this.CtruCBut_SNR_Next.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_Next.Click += new System.EventHandler(this.CtruCBut_SNR_Next_Click);
            // 
            // CtrlCombo_SNR_StateInfo
            // 
            this.CtrlCombo_SNR_StateInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCombo_SNR_StateInfo.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CtrlCombo_SNR_StateInfo.FormattingEnabled = true;
            this.CtrlCombo_SNR_StateInfo.IntegralHeight = false;
            this.CtrlCombo_SNR_StateInfo.ItemHeight = 16;
            this.CtrlCombo_SNR_StateInfo.Location = new System.Drawing.Point(14, 10);
            this.CtrlCombo_SNR_StateInfo.Name = "CtrlCombo_SNR_StateInfo";
            this.CtrlCombo_SNR_StateInfo.Size = new System.Drawing.Size(368, 24);
            this.CtrlCombo_SNR_StateInfo.TabIndex = 27;
            this.CtrlCombo_SNR_StateInfo.SelectedIndexChanged += new System.EventHandler(this.CtrlCombo_SNR_StateInfo_SelectedIndexChanged);
            this.CtrlCombo_SNR_StateInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CtrlCombo_SNR_StateInfo_KeyPress);
            this.CtrlCombo_SNR_StateInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CtrlCombo_SNR_StateInfo_MouseDown);
            // 
            // CtrlGB_SNR_Info
            // 
            this.CtrlGB_SNR_Info.Controls.Add(this.CtrlTB_In_Info);
            this.CtrlGB_SNR_Info.Location = new System.Drawing.Point(14, 123);
            this.CtrlGB_SNR_Info.Name = "CtrlGB_SNR_Info";
            this.CtrlGB_SNR_Info.Size = new System.Drawing.Size(368, 106);
            this.CtrlGB_SNR_Info.TabIndex = 29;
            this.CtrlGB_SNR_Info.TabStop = false;
            this.CtrlGB_SNR_Info.Text = "信息";
            // 
            // CtrlTB_In_Info
            // 
            this.CtrlTB_In_Info.Location = new System.Drawing.Point(6, 20);
            this.CtrlTB_In_Info.Multiline = true;
            this.CtrlTB_In_Info.Name = "CtrlTB_In_Info";
            this.CtrlTB_In_Info.ReadOnly = true;
            this.CtrlTB_In_Info.Size = new System.Drawing.Size(356, 80);
            this.CtrlTB_In_Info.TabIndex = 0;
            // 
            // CtruCBut_SNR_Suspend
            // 
            this.CtruCBut_SNR_Suspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CtruCBut_SNR_Suspend.FlatAppearance.BorderSize = 0;
            this.CtruCBut_SNR_Suspend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtruCBut_SNR_Suspend.Image = ((System.Drawing.Image)(resources.GetObject("CtruCBut_SNR_Suspend.Image")));
            this.CtruCBut_SNR_Suspend.Location = new System.Drawing.Point(79, 41);
            this.CtruCBut_SNR_Suspend.Name = "CtruCBut_SNR_Suspend";
            this.CtruCBut_SNR_Suspend.Size = new System.Drawing.Size(50, 50);
            this.CtruCBut_SNR_Suspend.TabIndex = 30;
            this.CtrlTT_SNR_Tips.SetToolTip(this.CtruCBut_SNR_Suspend, "暂停");
            this.CtruCBut_SNR_Suspend.UseVisualStyleBackColor = true;
            this.CtruCBut_SNR_Suspend.Visible = false;
            this.CtruCBut_SNR_Suspend.Click += new System.EventHandler(this.CtruCBut_SNR_Suspend_Click);
            // 
            // CtrlPB_SNR_Prograss
            // 
            this.CtrlPB_SNR_Prograss.FontColor = System.Drawing.Color.Black;
            this.CtrlPB_SNR_Prograss.Location = new System.Drawing.Point(14, 93);
            this.CtrlPB_SNR_Prograss.Name = "CtrlPB_SNR_Prograss";
            this.CtrlPB_SNR_Prograss.ShowText = true;
            this.CtrlPB_SNR_Prograss.Size = new System.Drawing.Size(368, 23);
            this.CtrlPB_SNR_Prograss.TabIndex = 28;
            // 
            // Form_EM_ElectordRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 236);
            this.Controls.Add(this.CtruCBut_SNR_Suspend);
            this.Controls.Add(this.CtrlGB_SNR_Info);
            this.Controls.Add(this.CtrlPB_SNR_Prograss);
            this.Controls.Add(this.CtruCBut_SNR_UseEnable);
            this.Controls.Add(this.CtruCBut_SNR_Stop);
            this.Controls.Add(this.CtruCBut_SNR_Run);
            this.Controls.Add(this.CtruCBut_SNR_Skip);
            this.Controls.Add(this.CtruCBut_SNR_Next);
            this.Controls.Add(this.CtrlCombo_SNR_StateInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_EM_ElectordRun";
            this.ShowIcon = false;
            this.Text = "运行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EM_ElectordRun_FormClosing);
            this.Load += new System.EventHandler(this.Form_EM_ElectordRun_Load);
            this.VisibleChanged += new System.EventHandler(this.Form_EM_ElectordRun_VisibleChanged);
            this.CtrlGB_SNR_Info.ResumeLayout(false);
            this.CtrlGB_SNR_Info.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
