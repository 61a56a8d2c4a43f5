/*
 * Prepares a part for measurement in this form. It loads the model through cServerFunction and
 * pushes the safety planes, probe calibration and back-off distances to the server. It then fills
 * the coordinate-point and measure-point lists (cPcsPntList, cMeaPntList) and shows them in two
 * grids. The same shared lists are later edited by manual picks in the view, by plane building and
 * by path optimisation. Finally they are turned into program nodes. Several handlers repeat one
 * order: ApplySaftyPlane, ApplyProbeData, ApplyMeasurePara, and only then ReloadCAD or an
 * analysis. bLoadFlag stops the load button from running again until a scheme checkbox changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inspect_DAL;
using Inspect_Model;
using Inspect_BLL;
using ElementCalculate;
using ElementCalculate.Elements;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {
        /// <summary>
        /// 找点
        /// </summary>
        /// <returns></returns>
        public int FindPoint(double dx, double dy, double dz, double di, double dj, double dk)
        {
            // The pick direction is normalised first. If the result is not valid, the pick is
            // rejected with -1 before either point list or grid is touched.
            CVec cVec = new CVec(di, dj, dk, true);
            cVec.Normalize();
            if (!cVec.IsValid())
            {
                return -1;
            }
            // dmindis starts at 0, but the minPoint == null test lets the first candidate seed the
            // minimum, so the 0 never wins a comparison.
            double dmindis = 0.0;
            double tempdx= 0.0;
            double tempdy = 0.0;
            double tempdz = 0.0;
            double dis = 0.0;
            CElectordPoint minPoint=null;
            // The measure-pick mode is tested first, so it wins if both boxes are checked. The two
            // CheckedChanged handlers below keep the boxes exclusive. With neither box checked,
            // nothing happens and 0 is returned.
            if(CtrlCB_MeasureManualPickPoint.Checked)
            {
                // Nearest neighbour by plain Euclidean distance; the point normals are ignored in
                // this mode. Example: a pick at (0,0,0) against points at (3,4,0) (distance 5) and
                // (1,0,0) (distance 1) selects the second one. On equal distances the earlier
                // point is kept, because the test is a strict greater-than.
                foreach (CElectordPoint item in cMeaPntList)
                {
                    tempdx=item.cPnt.X;
                    tempdy=item.cPnt.Y;
                    tempdz=item.cPnt.Z;
                    dis = Math.Sqrt((tempdx - dx) * (tempdx - dx) + (tempdy - dy) * (tempdy - dy) + (tempdz - dz) * (tempdz - dz));
                    if (dmindis > dis || minPoint == null)
                    {
                        dmindis = dis;
                        minPoint =item;
                    }
                }
                if (minPoint != null)
                {
                    // Existing selections are cleared first, then the row whose column 1 text
                    // equals the point name is searched. Each row is expected to hold a name in
                    // column 1 and a bool in column 0.
                    CancelDataGridViewSelectedRows(CtrlDGV_MeasurePoint);
                    int count = CtrlDGV_MeasurePoint.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if(minPoint.sName == CtrlDGV_MeasurePoint.Rows[i].Cells[1].Value.ToString())
                        {
                            // Both the row selection and the column 0 check value are toggled.
                            // MeaPointListIsSelectedAll and program generation read that check
                            // state, so picking the same point twice deselects it. The grid
                            // scrolls to the row, and the old marker is replaced by a red one at
                            // the point's stored position and normal.
                            CtrlDGV_MeasurePoint.Rows[i].Selected = !CtrlDGV_MeasurePoint.Rows[i].Selected;
                            CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value = !(bool)CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value;
                            CtrlDGV_MeasurePoint.FirstDisplayedCell = CtrlDGV_MeasurePoint.Rows[i].Cells[0];
                            cServerFunction.DeletePointMarker(0, 0, true);
                            cServerFunction.DisplayPickPointMarker(0, minPoint.cPnt.X, minPoint.cPnt.Y, minPoint.cPnt.Z, minPoint.cVec.I, minPoint.cVec.J, minPoint.cVec.K, 255, 0, 0);
                            // Returns on the first matching row. If no row name matches, control
                            // falls through to the final return 0.
                            return 0;
                        }
                    }
                }
            }
            else if (CtrlCB_CoordinateManualPickPoint.Checked)
            {
                // Coordinate picking only considers points whose normal is parallel to the pick
                // direction. The nearest of those is chosen, using the same distance rule as
                // above.
                foreach (CElectordPoint item in cPcsPntList)
                {
                    if (cVec.IsParallel(item.cVec))
                    {
                        tempdx = item.cPnt.X;
                        tempdy = item.cPnt.Y;
                        tempdz = item.cPnt.Z;
                        dis = Math.Sqrt((tempdx - dx) * (tempdx - dx) + (tempdy - dy) * (tempdy - dy) + (tempdz - dz) * (tempdz - dz));
                        if (dmindis > dis || minPoint == null)
                        {
                            dmindis = dis;
                            minPoint = item;
                        }
                    }
                }
                if (minPoint != null)
                {
                    // The chosen point is moved in place to the picked coordinates inside
                    // cPcsPntList. The moved coordinates stay in the list even if the following
                    // server calls return nonzero.
                    minPoint.cPnt.X = dx;
                    minPoint.cPnt.Y = dy;
                    minPoint.cPnt.Z = dz;
                    // GetPickPointInfo completes the point by reference. Only on 0 is the whole
                    // coordinate list re-analysed with type 0, then the grid is rebuilt and the
                    // path redrawn.
                    if (0 == cServerFunction.GetPickPointInfo(enumElectordPointType.CoordinatePoint, ref minPoint))
                    {
                        int result = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList,0);
                        if (result == 0)
                        {
                            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
                            cServerFunction.ClearPath();
                            DisplayPcsPath(true);
                        }
                    }
                }
            }
            // Both modes return 0 whether or not a point was found; only an invalid direction
            // yields -1.
            return 0;
        }
        /// <summary>
        /// 清除所有点
        /// </summary>
        /// <returns></returns>
        private int ClearPoint()
        {
            // Wipes the server path, both grids and both point lists together, so the grids never
            // show points the lists no longer hold. Invalidate queues a repaint of the form.
            cServerFunction.ClearPath();
            CtrlDGV_CoordinatePoint.Rows.Clear();
            cPcsPntList.Clear();
            CtrlDGV_MeasurePoint.Rows.Clear();
            cMeaPntList.Clear();
            Invalidate();
            return 0;
        }
        #region 控件值和程序关联

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <returns></returns>
        private void FormInit(bool bIsReset)
        {
            // Both lists are cleared first so repeated initialisation does not stack duplicate
            // entries. Five suffixes are added but only three type codes: one code follows .PRT,
            // one follows .STP/.STEP, and one follows .IGES/.IGS.
            cElectordAnalies.m_nSufType.Clear();
            cElectordAnalies.m_sSuffix.Clear();
            cElectordAnalies.m_sSuffix.Add(".PRT");
            cElectordAnalies.m_nSufType.Add((int)enumCADType.ProE);
            cElectordAnalies.m_sSuffix.Add(".STP");
            cElectordAnalies.m_sSuffix.Add(".STEP");
            cElectordAnalies.m_nSufType.Add((int)enumCADType.Setp);
            cElectordAnalies.m_sSuffix.Add(".IGES");
            cElectordAnalies.m_sSuffix.Add(".IGS");
            cElectordAnalies.m_nSufType.Add((int)enumCADType.Iges);

            //选择方案下面显示夹具名称
            string sFormat = Inspect_Model.CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Inspect.ToString(),
                    enumToopTipKey.FixtureName.ToString(), "夹具坐标系:{0}");
            // The caption text comes from the language interface, with the Chinese text as
            // fallback, and {0} is filled with the fixture coordinate system name. cConfig must
            // therefore already be set when FormInit runs.
            CtrlGB_CoordinatePointAnalyse.Text = string.Format(sFormat, cConfig.sFixedPcsName);

            //选择方案下面，默认自动提取点
            CtrlCB_WorkpieceAutoAnalyse.Checked = true;

            //材料厚度
            CtrlTB_MaterialThick.Text = cConfig.dMaterialThickness.ToString();

            //公称厚度
            CtrlTB_NormalT.Text = cConfig.dNormalT.ToString("0.000");

            // Clears any drawn path before the module file is loaded and the server analysis state
            // is initialised.
            cServerFunction.ClearPath();

            //载入模型文件
            GetModuleFile();

            //设置使用上次平面手动中按钮是否使能
            ChangeUseForColorPlaneButtonEnable();

            cServerFunction.ElectordAnaliesInit();
            if (bIsReset)
            {
                // Only a reset request runs ReSet; a plain initialisation keeps the current state.
                ReSet();
            }
        }
        /// <summary>
        /// 含毛刺测量配置好的给控件赋值
        /// </summary>
        /// <returns></returns>
        private void InitMeasureConfig()
        {
            // The config is fetched only when none is held yet, so an existing cConfig object is
            // kept.
            if (cConfig == null)
            {
                cConfig = cServerFunction.GetElectordConfig();
            }
            // Automatic mode shows the automation group and hides the manual coordinate analysis
            // group. Both checkboxes below are set to the opposite of bAutomatic. FormInit sets
            // the auto-analyse box to true, so whichever of the two runs last decides its state. A
            // changed value also fires its CheckedChanged handler and re-arms bLoadFlag.
            CtrlGB_AutoParas.Visible = cConfig.bAutomatic;
            CtrlGB_CoordinatePointAnalyse.Visible = !cConfig.bAutomatic;
            CtrlBtn_GotoSaftyPosi.Enabled = cConfig.bSaftyPosiUsed;
            CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = !cConfig.bAutomatic;
            CtrlCB_WorkpieceAutoAnalyse.Checked = !cConfig.bAutomatic;

            // The sender and inspector combos are refilled from the config. The first entry is
            // selected only if a list is non-empty; otherwise the combo is left without a
            // selection.
            CtrlCCB_Part_Sender.Items.Clear();
            for (int i = 0; i < cConfig.cSenderList.Count; i++)
            {
                CtrlCCB_Part_Sender.Items.Add(cConfig.cSenderList[i]);
            }
            CtrlCCB_Part_Inspector.Items.Clear();
            for (int i = 0; i < cConfig.cInspectorList.Count; i++)
            {
                CtrlCCB_Part_Inspector.Items.Add(cConfig.cInspectorList[i]);
            }
            if (CtrlCCB_Part_Sender.Items.Count > 0)
            {
                CtrlCCB_Part_Sender.SelectedIndex = 0;
            }
            if (CtrlCCB_Part_Inspector.Items.Count > 0)
            {
                CtrlCCB_Part_Inspector.SelectedIndex = 0;
            }
            // The plan solution name and path are copied from the config before ReadData, and the
            // group caption then shows that name.
            cPlnSol.sPlnSolName = cConfig.sPlnSol;
            cPlnSol.sPlnSolPath = cConfig.sPlnSolPath;
            cPlnSol.ReadData();

            CtrlGB_AutoParas.Text = "自动化" + "   " + cPlnSol.sPlnSolName;
        }
        #endregion

        #region 语言选择
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void Form_EM_ElectordMeasure_Load(object sender, EventArgs e)
        {
            Language_Load();
        }

        /// <summary>
        /// 语言加载
        /// </summary>
        private void Language_Load()
        {
            // Applies the localised texts to this form's controls and tooltip. The bIsWriteXml
            // flag is passed through unchanged.
            Inspect_Model.CPubData.LanguageInterface.SetFormLanguage(this.Name, this, toolTip_btnToolTip, Inspect_Model.CPubData.bIsWriteXml, true);
        }
        #endregion

        #region 设置
        /// <summary>
        /// 曲面安全平面数值更新
        /// </summary>
        /// <returns></returns>
        private int ApplySaftyPlane()
        {
            // If the workspace holds no safety planes, defaults are generated with the default
            // offset and stored back. Later calls then reuse them instead of regenerating. The
            // list is then sent to the server and to the point-modify form, and 0 is returned in
            // every case.
            List<CSaftyPlane> cListSaftyPlaneTemp = cWorkSpace.CadData.cListSaftyPlane.GetCSaftyPlaneList();
            if (cListSaftyPlaneTemp.Count == 0)
            {
                cListSaftyPlaneTemp = cServerFunction.LoadDefaultSaftyPlane(cElectordAnalies.dDefaultSaftyPlaneOffset);
                cWorkSpace.CadData.cListSaftyPlane.SetCSaftyPlaneList(cListSaftyPlaneTemp);
            }
            cServerFunction.SetSafePlaneToVC(cListSaftyPlaneTemp);
            formModifyPntInfo.SafePlaneLoad(cWorkSpace.CadData.cListSaftyPlane);
            return 0;
        }
        /// <summary>
        /// 探针当前数据更新
        /// </summary>
        /// <returns></returns>
        private int ApplyProbeData()
        {
            // Walks every tip of the current probe by index, fetching each tip's name before its
            // calibration.
            string sProbeName = cMoveCtl.GetProbeName();
            int nTips = cMoveCtl.Probe_Tip_Count(sProbeName);
            bool bPrimaryProbeTip = true;
            for (int i = 0; i < nTips; i++)
            {
                string sProbeTipName = "";
                cMoveCtl.Probe_Get_Tip_Name(i, ref sProbeTipName);
                double p0, x, y, z, i0, j0, k0, i90, j90, k90, radius;
                p0 = x = y = z = i0 = j0 = k0 = i90 = j90 = k90 = radius = 0.0;

                int result = cMoveCtl.Probe_Get_CaliResult(sProbeName, sProbeTipName, out p0, out x, out y, out z, out i0, out j0, out k0, out i90, out j90, out k90, out radius);
                // Only tips whose calibration query returns 1 are used; other tips are skipped
                // silently.
                if (1 == result)
                {
                    //加入触测点名称判断，用于计算探针打点（该探针中所有接触点的平均数值）
                    if ("A0B0" == sProbeTipName)
                    {
                        // The absolute radius of the tip named A0B0 is kept in dProbeConst for
                        // later probe calculations.
                        dProbeConst = Math.Abs(radius);
                    }
                    // bPrimaryProbeTip is true until one tip has been accepted (SetProbeToVC
                    // returns 0). Example: if T0 is uncalibrated and T1 is accepted, T1 is sent as
                    // primary and T2 as not primary. If T1 is rejected instead, T2 is still sent
                    // as primary.
                    int result2 = cServerFunction.SetProbeToVC(sProbeName, sProbeTipName, p0, x, y, z, i0, j0, k0, i90, j90, k90, radius, bPrimaryProbeTip);
                    if (result2 == 0)
                    {
                        bPrimaryProbeTip = false;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// 检测方法对应几何接口函数的参数值更新
        /// </summary>
        /// <returns></returns>
        private int ApplyMeasurePara()
        {
            // Both back-off distances are sent as text produced by ToString(). This must run
            // before analysis or ReloadCAD for the server to use the current values.
            cServerFunction.SetParameter(enumElectordParameter.Out_CoordinatePointBackDis, cConfig.dPcsBackDistance.ToString());//数模路径点回退距离
            cServerFunction.SetParameter(enumElectordParameter.Out_MeasurePointBackDis, cConfig.dMeaBackDistance.ToString());          //测量路径点回退距离
            return 0;
        }
        #endregion
        #region 控件使能
        /// <summary>
        /// 窗体的所有控件使能
        /// </summary>
        /// <param name="bEnable">true 使能； false 不使能</param>
        private void SetControlEnable(bool bEnable)
        {
            // Enables or disables the load controls and both point grids.
            CtrlBtn_WorkpieceLoad.Enabled = bEnable;
            CtrlComb_WorkpieceName.Enabled = bEnable;
            CtrlComb_WorkpieceNo.Enabled = bEnable;
            CtrlDGV_CoordinatePoint.Enabled = bEnable;
            CtrlDGV_MeasurePoint.Enabled = bEnable;

            // The grid click handlers are attached or detached with the enable state. Calls must
            // alternate true/false: two true calls in a row subscribe twice, and each click then
            // runs the handler twice. Detaching a handler that is not attached has no effect.
            if (bEnable)
            {//双击选择点
                CtrlDGV_MeasurePoint.CellDoubleClick += CtrlDGV_MeasurePoint_CellDoubleClick;
                CtrlDGV_MeasurePoint.CellClick += CtrlDGV_MeasurePoint_CellClick;
                CtrlDGV_CoordinatePoint.CellDoubleClick += CtrlDGV_CoordinatePoint_CellDoubleClick;
                CtrlDGV_CoordinatePoint.CellClick += CtrlDGV_CoordinatePoint_CellClick;
            }
            else
            {
                CtrlDGV_MeasurePoint.CellDoubleClick -= CtrlDGV_MeasurePoint_CellDoubleClick;
                CtrlDGV_MeasurePoint.CellClick -= CtrlDGV_MeasurePoint_CellClick;
                CtrlDGV_CoordinatePoint.CellDoubleClick -= CtrlDGV_CoordinatePoint_CellDoubleClick;
                CtrlDGV_CoordinatePoint.CellClick -= CtrlDGV_CoordinatePoint_CellClick;
            }
        }
        #endregion
        /// <summary>
        /// 方案参数控件——是否重新分析
        /// </summary>
        private void CtrlCB_WorkpieceReAnalyse_CheckedChanged(object sender, EventArgs e)
        {
            // Changing a scheme checkbox re-arms loading. OpenElectordFile and OpenElectordWS
            // clear bLoadFlag, and the load button ignores clicks while it is false.
            bLoadFlag = true;
        }
        /// <summary>
        /// 方案参数控件——是否自动提取
        /// </summary>
        private void CtrlCB_WorkpieceAutoAnalyse_CheckedChanged(object sender, EventArgs e)
        {
            // Same re-arm as the reanalyse box, so toggling auto-extraction allows the model to be
            // loaded again.
            bLoadFlag = true;
        }

        /// <summary>
        /// 加载模型后，把模型数据发给服务器
        /// </summary>
        private void CtrlBtn_WorkpieceLoad_Click(object sender, EventArgs e)
        {
            // Nothing happens without both a name and a number selected.
            if (CtrlComb_WorkpieceName.SelectedItem == null || CtrlComb_WorkpieceNo.SelectedItem == null)
            {
                return;
            }

            // A second click with unchanged scheme settings is ignored until a scheme checkbox
            // changes.
            if (!bLoadFlag)
            {
                return;
            }

            string sName = CtrlComb_WorkpieceName.SelectedItem.ToString();
            string sNo = CtrlComb_WorkpieceNo.SelectedItem.ToString();
            // The reanalyse checkbox is passed as bUnLoadData, which OpenElectordFile forwards to
            // LoadModel.
            OpenElectordFile(cConfig.sCadPath, sName, sNo, CtrlCB_WorkpieceReAnalyse.Checked);
        }

        /// <summary>
        /// CAD模式切换
        /// </summary>
        public void CadModeTransformed()
        {
            // Reanalysis is never requested here; only the auto-analyse box is forwarded.
            bool bAutoAnalyse = CtrlCB_WorkpieceAutoAnalyse.Checked;
            bool bReAnalyze = false;

            // Safety planes, probe data and parameters must reach the server before ReloadCAD,
            // because the reload recomputes the geometry with them.
            ApplySaftyPlane();          //曲面安全平面数值更新
            ApplyProbeData();           //探针当前数据更新
            ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新

            //重新加载模型，发送该命令后服务器会重新计算几何体矩阵以及其他数据
            cServerFunction.ReloadCAD(bAutoAnalyse, bReAnalyze);
            cServerFunction.ClearPath();
        }

        #region 打开零件文件
        /// <summary>
        /// 打开零件文件
        /// </summary>
        /// <param name="sBasePath">文件的相对路径</param>
        /// <param name="sMName">模型名</param>
        /// <param name="sFName">模型编号</param>
        /// <param name="bUnLoadData">重新载入CAD标志</param>
        /// <returns>0：正确；-1模型文件不存在；</returns>
        public int OpenElectordFile(string sBasePath, string sMName, string sFName,  bool bUnLoadData)
        {
            //防止重复加载
            bLoadFlag = false;
            // bLoadFlag was cleared just above, so a failed load also leaves the load button inert
            // until a scheme checkbox changes.
            this.Cursor = Cursors.WaitCursor;
            //界面上的点清空
            CtrlDGV_MeasurePoint.Rows.Clear();
            CtrlDGV_CoordinatePoint.Rows.Clear();

            // Grid click handlers are detached during the load. Every return path below re-enables
            // them exactly once.
            SetControlEnable(false);

            CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = !cConfig.bAutomatic;
            //同步服务器的模型名和编号
            sModelName = sMName;
            sModelNo = sFName;
            // The model name and number are kept both in the form and in cElectordMeasure. The
            // saved analysis data is later opened under these values.
            cElectordMeasure.sWorkpieceName = sModelName;
            cElectordMeasure.sWorkpieceNo = sModelNo;
            // ClearPoint empties both point lists, and the safety plane list is reset before
            // loading. ApplySaftyPlane further down then works from the reset list.
            ClearPoint();
            cWorkSpace.CadData.cListSaftyPlane.ReSet();

            //发送指令让服务器加载模型，该函数如果返回-1，说明服务器没有找到模型文件
            int result = cServerFunction.LoadModel(sBasePath, sModelName, sModelNo, bUnLoadData);
            // Any nonzero LoadModel result is reported as -1 after restoring the controls and
            // cursor. The point lists stay empty.
            if (result != 0)
            {
                SetControlEnable(true);
                this.Cursor = Cursors.Default;
                return -1;
            }


            // The part name box shows the model number, not the model name.
            CtrlTB_PartName.Text = sFName;

            //读取控件方案信息，因为将必要的信息加载到服务器上
            bool bAutoAnalyse = CtrlCB_WorkpieceAutoAnalyse.Checked;
            bool bReAnalyze = false;

            ApplySaftyPlane();          //曲面安全平面数值更新
            ApplyProbeData();           //探针当前数据更新
            ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新

            //重新加载模型，发送该命令后服务器会重新计算几何体矩阵以及其他数据
            cServerFunction.ReloadCAD(bAutoAnalyse, bReAnalyze);
            cServerFunction.ClearPath();

            //如果模式不是自动，则模型分析结束，显示模型
            if (!bAutoAnalyse)
            {
                SetControlEnable(true);
                this.Cursor = Cursors.Default;
                return 0;
            }

            //若为自动模式按照方案加载分析结果；如为老模式，仍需自动分析
            if (CtrlCB_WorkpieceReAnalyse.Enabled && !CtrlCB_WorkpieceReAnalyse.Checked)
            {//不重新分析
                if (cElectordMeasure.OpenAnalyseData(cConfig.sCadPath, sModelName, sModelNo, ref cElectordMeasure))
                {
                    DataToForm(cElectordMeasure, true);
                    cServerFunction.showElectordPointBall(enumElectordPointType.CoordinatePoint, cPcsPntList);
                    cServerFunction.showElectordPointBall(enumElectordPointType.MeasurePoint, cMeaPntList);
                }
            }
            else if (CtrlCB_WorkpieceAutoAnalyse.Checked)
            {//按照老模式的自动分析
                AnalyseCoordinatePoint(true, false);
                AnalyseMeasurePoint(false, false);
            }

            //把坐标系点和测量点表示到界面上
            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);


            // If either manual pick mode is active, the view selection is switched to point
            // picking for the newly loaded model.
            if (CtrlCB_CoordinateManualPickPoint.Checked || CtrlCB_MeasureManualPickPoint.Checked)
            {
                cServerFunction.changeSelectType(enumSelectType.SelectFlahPoint);
            }

            SetControlEnable(true);
            this.Cursor = Cursors.Default;
            return 0;
        }
        #endregion
        #region 打开绕行工作站文件
        /// <summary>
        /// 打开绕行工作站文件
        /// </summary>
        /// <param name="sBasePath">文件的相对路径</param>
        /// <param name="sMName">模型名</param>
        /// <param name="sFName">模型编号</param>
        /// <param name="bUnLoadCad">不载入CAD标志</param>
        /// <returns>0：正确；-1模型文件不存在；</returns>
        public int OpenElectordWS(string sBasePath, string sMName, string sFName, bool bUnLoadCad)
        {
            //防止重复加载
            bLoadFlag = false;
            // Follows the same steps as OpenElectordFile, but without resetting the safety planes,
            // without the Apply steps and without ReloadCAD.
            this.Cursor = Cursors.WaitCursor;
            //界面上的点清空
            CtrlDGV_MeasurePoint.Rows.Clear();
            CtrlDGV_CoordinatePoint.Rows.Clear();

            SetControlEnable(false);

            //同步服务器的模型名和编号
            sModelName = sMName;
            sModelNo = sFName;
            cElectordMeasure.sWorkpieceName = sModelName;
            cElectordMeasure.sWorkpieceNo = sModelNo;
            ClearPoint();

            // With bUnLoadCad set, the model is not loaded at all and only the saved solution is
            // read. When it is loaded, LoadModel always receives true.
            if (!bUnLoadCad)
            {
                //发送指令让服务器加载模型，该函数如果返回-1，说明服务器没有找到模型文件
                int result = cServerFunction.LoadModel(sBasePath, sModelName, sModelNo, true);
                if (result != 0)
                {
                    SetControlEnable(true);
                    this.Cursor = Cursors.Default;
                    return -1;
                }
            }

            // The solution is read by base path and model name only; the model number is not
            // passed. If reading fails, the grids are rebuilt from the empty lists.
            if (cElectordMeasure.ReadSol(sBasePath, sModelName,  ref cElectordMeasure))
            {
                DataToForm(cElectordMeasure, true);
                cServerFunction.showElectordPointBall(enumElectordPointType.CoordinatePoint, cPcsPntList);
                cServerFunction.showElectordPointBall(enumElectordPointType.MeasurePoint, cMeaPntList);
            }
            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);

            // After loading, every measure row is selected.
            SelectDataGridViewAllRows(CtrlDGV_MeasurePoint);

            SetControlEnable(true);
            this.Cursor = Cursors.Default;
            return 0;
        }
        #endregion
        #region 坐标系
        /// <summary>
        /// 坐标系页面——自动分析按钮
        /// </summary>
        private void CtrlBtn_CoordinateAutomaticAnalyse_Click(object sender, EventArgs e)
        {
            // Refreshes planes, probe and parameters on the server first, so the analysis uses the
            // current settings.
            ApplySaftyPlane();          //曲面安全平面数值更新
            ApplyProbeData();           //探针当前数据更新
            ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新

            AnalyseCoordinatePoint(true, true);
        }
        /// <summary>
        /// 自动化计算坐标系的时候调用
        /// </summary>
        /// <param name="ntype">计算哪个坐标系，缺省-2为全部</param>
        public void AnalizePcsBottom(int ntype = -2)
        {
            ApplySaftyPlane();          //曲面安全平面数值更新
            ApplyProbeData();           //探针当前数据更新
            ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新
            // The grid is cleared before analysis. If the analysis returns nonzero the grid stays
            // empty, while cPcsPntList holds whatever the call left by reference. The cursor is
            // restored in both cases.
            this.Cursor = Cursors.WaitCursor;
            CtrlDGV_CoordinatePoint.Rows.Clear();
            //清除路径
            cServerFunction.ClearPath();

            //几何测量点进行分析, 得到坐标系点和测量点
            int result = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList ,ntype);

            //进行分析成功
            if (result == 0)
            {
                //把坐标系点表示到界面列表中
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 平面选择——打开窗体选择
        /// </summary>
        private void CtrlBtn_CoordinateSelectPlaneToCoordinate_Click(object sender, EventArgs e)
        {
            // The plane form is created once and reused. Its three callbacks are wired only at
            // creation, so later opens keep the same handlers.
            if (formPlaneBuild == null)
            {
                formPlaneBuild = new Form_EM_PlaneBuild();
                formPlaneBuild.SetIserverFunction(cServerFunction, this);
                formPlaneBuild.fpSuccessCloseForm = new Del_SuccessCloseForm(ShowSelectedPlaneBuildData);
                formPlaneBuild.fpDisplayEntityColor = new Del_DisplayEntityColor(DisplayEntityColor);
                formPlaneBuild.fpCloseForm = new Del_CloseForm(CloseFormPlaneBuild);
            }
            // A minimised or maximised window is restored before being shown again. Show(this)
            // opens it modelessly, owned by this form.
            if (formPlaneBuild.Visible && formPlaneBuild.WindowState != FormWindowState.Normal)
            {
                formPlaneBuild.WindowState = FormWindowState.Normal;
            }
            formPlaneBuild.Show(this);
        }
        /// <summary>
        /// 关闭平面选择界面
        /// </summary>
        private void CloseFormPlaneBuild()
        {
            // Called back when the plane form closes, to restore the default entity colours in the
            // view.
            cServerFunction.SetDefaultSelEntityColor();
        }
        /// <summary>
        /// 进行平面选择时，描述该平面
        /// </summary>
        /// <param name="dR">R</param>
        /// <param name="dG">G</param>
        /// <param name="dB">B</param>
        private void DisplayEntityColor(double dR, double dG, double dB)
        {
            cServerFunction.DisplayEntityColor(dR, dG, dB);
        }
        /// <summary>
        /// 显示选择平面构造函数的数据
        /// </summary>
        /// <param name="dDis">z方向坐标系偏移值</param>
        private void ShowSelectedPlaneBuildData(double dDis)
        {
            // The server result points replace the coordinate list by reference. Nothing changes
            // if the call returns nonzero.
            int result = cServerFunction.GetResultPoints(ref cPcsPntList);
            if (result == 0)
            {
                int count = cPcsPntList.Count;
                CVec cVecZ = new CVec(0, 0, 1);
                for (int i = 0; i < count; i++)
                {//数模坐标Z值归0
                    // Only points whose normal is parallel to Z are shifted, by dDis away from
                    // zero. Example: with dDis 2, Z -5 becomes -7 and Z 3 becomes 5. A Z of 0, or
                    // anything below dMicroZero, is moved down.
                    if (cPcsPntList[i].cVec.IsParallel(cVecZ))
                    {
                        if (cPcsPntList[i].cPnt.Z < CPubData.dMicroZero)
                        {
                            cPcsPntList[i].cPnt.Z -= dDis;
                        }
                        else
                        {
                            cPcsPntList[i].cPnt.Z += dDis;
                        }
                    }
                }
                //如果构造平面修改了路径点需要重新把模型的包围盒表更新
                if (Math.Abs(dDis) > CPubData.dMicroZero)
                {
                    double x = 0.0, y = 0.0, z = 0.0;
                    cServerFunction.GetCADCenterPosition(out x, out y, out z);
                    CtrlTB_MaterialThick.Text = z.ToString("0.0");
                }

                //将所有的点显示到界面列表中
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);

                cServerFunction.ClearPath();
                DisplayPcsPath(false);
            }
        }

        /// <summary>
        /// 搜索坐标点方式改变
        /// </summary>
        private void CtrlCB_CoordinateManualPickPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box acts. Unchecking it leaves the selection type unchanged.
            if (CtrlCB_CoordinateManualPickPoint.Checked)
            {
                cServerFunction.changeSelectType(enumSelectType.SelectFlahPoint);
                // Unchecking the measure box fires its handler, but that handler acts only when
                // its box is checked, so the two handlers do not loop.
                CtrlCB_MeasureManualPickPoint.Checked = !CtrlCB_CoordinateManualPickPoint.Checked;
            }
        }
        #endregion
        #region 测量路径页面

        /// <summary>
        /// 测量路径页面——快速优化
        /// </summary>
        private void CtrlBtn_MeasureoptimizePath_Click(object sender, EventArgs e)
        {
            // Nothing to optimise without measure points.
            if (cMeaPntList.Count() <= 0)
            {
                return;
            }
            // Points are first ordered by angle. The path then starts from the last coordinate
            // point, or from the last measure point when there are no coordinate points.
            OrderListByAngle(false);
            CElectordPoint cStartPnt = null;
            if (cPcsPntList.Count() > 0)
            {
                cStartPnt = cPcsPntList[cPcsPntList.Count()-1];
            }
            else
            {
                cStartPnt = cMeaPntList[cMeaPntList.Count() - 1];
            }
            OptPath(cStartPnt);
        }

        /// <summary>
        /// 测量路径页面——自动分析按钮
        /// </summary>
        private void CtrlBtn_MeasureAutomaticAnalyse_Click(object sender, EventArgs e)
        {
            // Same server refresh as the coordinate analysis button, followed by a measure point
            // analysis.
            ApplySaftyPlane();          //曲面安全平面数值更新
            ApplyProbeData();           //探针当前数据更新
            ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新

            AnalyseMeasurePoint(true, true);
        }

        /// <summary>
        /// 搜索测量点方式改变
        /// </summary>
        private void CtrlCB_MeasureManualPickPoint_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the coordinate pick handler. Checking this box unchecks the other, and
            // unchecking it does nothing.
            if (CtrlCB_MeasureManualPickPoint.Checked)
            {
                cServerFunction.changeSelectType(enumSelectType.SelectFlahPoint);
                CtrlCB_CoordinateManualPickPoint.Checked = !CtrlCB_MeasureManualPickPoint.Checked;
            }
        }
        #endregion

        /// <summary>
        /// 生成程序按钮
        /// </summary>
        private void CtrlBtn_GenerateProgram_Click(object sender, EventArgs e)
        {
            // Generates nothing when there are no measure points.
            if (cMeaPntList.Count <= 0)
            {
                return;
            }
            //计算点放到用户组中  组信息必须有
            string sGroupName = string.Format("{0}_GROUP_{1}", cElectordAnalies.sMeaPerfix, 0);
            cWorkSpace.cProgram.DeleteGroup(sGroupName);
            AddGroup(sGroupName);

            cProgramOperator.AddDefaultSingleNode(enumProgNodeType.blank, 1.ToString());
            cProgramOperator.RefreshTreeView(false);

            string sLastProbe="";
            // Points are emitted in list order, and only selected, non-null points are used. A
            // probe change node is added whenever the probe name differs from the previous emitted
            // point. Example: probes A, A, B, A produce change nodes before the 1st, 3rd and 4th
            // points.
            foreach (CElectordPoint item in cMeaPntList)
            {
                if (item != null && item.bSelected)
                {
                    if(sLastProbe != item.sProbeName)
                    {
                        sLastProbe = item.sProbeName;
                        cProgramOperator.AddDefaultSingleNode(enumProgNodeType.ChangeTouch, sLastProbe);
                    }
                    // Nominal and target values are both set from the point position and normal. F
                    // takes its nominal value from dNormalT, with the configured up and down
                    // deviations. X, Y and Z are hidden from display.
                    CPoint cPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.ContructByManual.ToString()) as CPoint;
                    cPnt.cPara.sName = item.sName;
                    //特征属性
                    cPnt.cData.NormGeo().X.dNormalValue = item.cPnt.X;
                    cPnt.cData.NormGeo().Y.dNormalValue = item.cPnt.Y;
                    cPnt.cData.NormGeo().Z.dNormalValue = item.cPnt.Z;
                    cPnt.cData.NormGeo().I.dNormalValue = item.cVec.I;
                    cPnt.cData.NormGeo().J.dNormalValue = item.cVec.J;
                    cPnt.cData.NormGeo().K.dNormalValue = item.cVec.K;
                    cPnt.cData.NormGeo().X.dTargetValue = item.cPnt.X;
                    cPnt.cData.NormGeo().Y.dTargetValue = item.cPnt.Y;
                    cPnt.cData.NormGeo().Z.dTargetValue = item.cPnt.Z;
                    cPnt.cData.NormGeo().I.dTargetValue = item.cVec.I;
                    cPnt.cData.NormGeo().J.dTargetValue = item.cVec.J;
                    cPnt.cData.NormGeo().K.dTargetValue = item.cVec.K;
                    cPnt.cData.NormGeo().F.dNormalValue = cConfig.dNormalT;
                    cPnt.cData.NormGeo().F.T.dUp = cConfig.dUpDev;
                    cPnt.cData.NormGeo().F.T.dDn =  cConfig.dDownDev;
                    cPnt.cData.NormGeo().X.bDisplay = false;
                    cPnt.cData.NormGeo().Y.bDisplay = false;
                    cPnt.cData.NormGeo().Z.bDisplay = false;
                    //创建方式
                    cPnt.cCreateData.AutoTouch().nPntNum = 1;
                    if (cConfig.bOutputNodeModeDef)
                    {
                        cPnt.cNoteData.eOutMode = enumNoteOutMode.ProbPNTAndClear;
                    }
                    //安全平面信息系
                    CSaftyPlane cSaftyPlane = cWorkSpace.CadData.cListSaftyPlane.GetSaftyPlane(item.sSaftyPlaneName);
                    if (cSaftyPlane != null)
                    {
                        cPnt.cCreateData.AutoTouch().cSaftPlaneData.sSaftPlaneName = cSaftyPlane.sName;
                        cPnt.cCreateData.AutoTouch().cSaftPlaneData.cPnt = cSaftyPlane.cPnt;
                        cPnt.cCreateData.AutoTouch().cSaftPlaneData.cVec = cSaftyPlane.cVec;
                        cPnt.cCreateData.AutoTouch().cSaftPlaneData.eUsingMode = enumSaftPlaneUsingMode.CustomPointsVector;
                    }
                    cPnt.cCreateData.AutoTouch().eMode = enumCreateMode.NormalMode;
                    // Attach data is applied before Build. The geometry path is cleared after
                    // every build, whether it succeeded or failed.
                    cWorkSpace.GetCurAttachData(cPnt, true);
                    int nRet = cPnt.Build();
                    cServerFunction.ClearGeoPath();
                    // A failed build shows a forced error and skips adding the point. The loop
                    // continues with the next point.
                    if (nRet != 0)
                    {
                        string strAlarmText = Inspect_Model.CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Inspect.ToString(),
                        enumToopTipKey.CreateFail.ToString(), "创建失败");   //创建失败
                        //强制显示创建错误信息
                        CPubData.fpShowException(new CExceptionBase(enumExcType.CreateGeoFailed, strAlarmText, string.Empty));
                    }
                    else
                    {
                        cWorkSpace.AddElement(cPnt, true);
                    }
                }
            }
        }

        /// <summary>
        /// 选项——配置设置按钮
        /// </summary>
        private void CtrlBtn_ConfigureSet_Click(object sender, EventArgs e)
        {
            bool bPlanSolUsed = false;
            // The first-abutment flag is remembered so a change made in the dialog can be detected
            // afterwards.
            bool bFirstAbutment = cConfig.bFirstAbutment;
            // The server's config object is re-read from its file before the dialog opens.
            cServerFunction.GetElectordConfig().ReadConfigFile(cServerFunction.GetElectordConfigFileFullPath());
            if (DialogResult.OK == cServerFunction.ElectordConfigForm(null, enumOpenType.ProgSelected, out bPlanSolUsed))
            {
                // On OK the config is written back. If reading the mould file fails, a mould file
                // is saved to that path.
                cConfig.WriteConfigFile(cServerFunction.GetElectordConfigFileFullPath());
                int result = cConfig.ReadMouldFile(cServerFunction.GetElectordConfigFileFullPath());
                if (result != 0)
                {
                    cConfig.SaveMouldFile(cServerFunction.GetElectordConfigFileFullPath());
                }
                CtrlBtn_GotoSaftyPosi.Enabled = cConfig.bSaftyPosiUsed;
                ApplyMeasurePara();         //检测方法对应几何接口函数的参数值更新
                // A changed first-abutment setting marks the coordinate points as modified and
                // redraws their path.
                if (bFirstAbutment != cConfig.bFirstAbutment)
                {
                    bPcsPntModified = true;
                    cServerFunction.ClearPath();
                    DisplayPcsPath(false);
                }
            }
            //重新载入模型文件参数
            if (bPlanSolUsed)
            {
                GetModuleFile();
            }
        }

        /// <summary>
        /// 选项——仿真测量路径点
        /// </summary>
        private void CtrlBtn_ImitateMeasure_Click(object sender, EventArgs e)
        {
            // Clears the old path, then draws the coordinate path followed by the measure path, so
            // the simulation shows both.
            cServerFunction.ClearPath();
            DisplayPcsPath(false);
            DisplayMeaPath(false);
        }

        /// <summary>
        /// 测量路径中是否是选择所有的
        /// </summary>
        private bool MeaPointListIsSelectedAll()
        {
            // Reads the column 0 check value of every row, which must hold a bool. An empty grid
            // counts as all selected.
            for (int i = 0; i < CtrlDGV_MeasurePoint.Rows.Count; i++)
            {
                if ((bool)CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value == false)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
