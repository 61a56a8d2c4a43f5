/*
 * Drives the electrode measuring form's coordinate and part workflow: building a workpiece
 * coordinate system from manually picked points, moving to a safe position, choosing and saving
 * measuring solutions, editing part fields, and answering text commands from a PLC. Manual
 * alignment reads the shared measured-point list and the active coordinate system, writes
 * cPcsPntList, dAngle and cConfig.dPcsOffset, and saves the result under cConfig.sFixedPcsName.
 * The PLC command "M-START-MEASURE" later reloads that fixed system before measuring. The
 * safe-position move and its PLC reply are linked through ProgramMoveStoped. Most PLC commands
 * that start work are refused unless eStep is Idle.
 */
using Inspect_Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// 电极测量界面
    /// </summary>
    public partial class Form_EM_ElectordMeasure : Form
    {
        /// <summary>
        /// 坐标系校准模式，手动输入点
        /// ps:使用了这个函数都会建立了坐标系,所以用完了之后最好重新加载下坐标系
        /// </summary>
        private void CtrlCB_CoordinateManualMode_Click(object sender, EventArgs e)
        {
            // Runs only once per point set: if coordinate points already exist, or fewer than 8
            // points have been measured, nothing happens.
            if (cPcsPntList.Count > 0)
            {
                return;
            }
            if (ElementCalculate.CPublicHolder.cMeaPointList.Count < 8)
            {
                return;
            }

            // Safety plane, probe and measuring parameters are pushed to the controller before any
            // coordinate work.
            ApplySaftyPlane();              //应用安全面,不仅是set,而是apply
            ApplyProbeData();
            ApplyMeasurePara();

            double dCenterX = 0;
            double dCenterY = 0;
            double dCenterZ = 0;
            double dOrigeX = 0;
            double dOrigeY = 0;
            double dOrigeZ = 0;
            double fixedVecI = 1;
            double fixedVecJ = 0;
            double fixedVecK = 0;

            // On a first abutment the CAD center stays (0,0,0); otherwise it is fetched from the
            // CAD model.
            if (cConfig.bFirstAbutment == false)
            {
                cServerFunction.GetCADCenterPosition(ref dCenterX, ref dCenterY, ref dCenterZ);
            }
            // The center and the fixed X direction (1,0,0) are converted with the coordinate
            // system active before the machine system is loaded below, so these two calls must
            // stay ahead of LoadPcs.
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref dCenterX, ref dCenterY, ref dCenterZ);
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_IJK_To_Orige(ref fixedVecI, ref fixedVecJ, ref fixedVecK);
            CtrlDGV_CoordinatePoint.Rows.Clear();
            PcsManage.CAligmentByPnts cAligment = new PcsManage.CAligmentByPnts();

            // Works on a copy, so the shared list can be cleared at the end without touching the
            // points used here.
            CMeaPointList wsMeaList = ElementCalculate.CPublicHolder.cMeaPointList.Copy();
            // The current system's name is kept so it can be reloaded if alignment fails.
            string sPcsName = ElementCalculate.CPublicHolder.cPcsManage.cPcsManageData.cActPcs.cSysData.sCoordName;
            cWorkSpace.LoadPcs(CPubData.sMachinePCS, enumPcsType.Csy);
            // A fresh coordinate system is handed to the aligner, so the fit starts from the
            // machine system just loaded.
            CoordSystem.CCoordSystem wcoordsys = new CoordSystem.CCoordSystem();
            cAligment.SetPcsData(wcoordsys);


            // The material thickness from the text box is used as the Z offset of the new system.
            cAligment.dOffsetZ = CPubData.ToDouble(CtrlTB_MaterialThick.Text);
            // A negative result means the system could not be built; only this failure path
            // reloads the previous coordinate system.
            if (cAligment.QuickCreatePcs(wsMeaList) < 0)
            {
                cWorkSpace.LoadPcs(sPcsName, enumPcsType.Csy);
                MessageBox.Show("建立坐标系失败!");
                return;
            }

            CtrlCB_CoordinateManualPickPoint.Checked = true;
            bPcsPntModified = true;

            int nResult = -1;
            #region ==== 点实际IJK处理 ====
            // Each measured point is turned into a pick point: points whose K exceeds 0.9 get Z
            // replaced by the material thickness; others are looked up on the CAD model by XYZ
            // with the reversed vector, and keep their measured XYZ if no match is found.
            for (int i = 0; i < wsMeaList.Count; i++)
            {
                CPnt pnt = new CPnt();
                CVec vec = new CVec();
                pnt.X = wsMeaList[i].X;
                pnt.Y = wsMeaList[i].Y;
                pnt.Z = wsMeaList[i].Z;
                vec.I = -wsMeaList[i].I;
                vec.J = -wsMeaList[i].J;
                vec.K = -wsMeaList[i].K;
                if (wsMeaList[i].K > 0.9)
                {
                    pnt.Z = CPubData.ToDouble(CtrlTB_MaterialThick.Text);
                }
                else
                {
                    if (cServerFunction.FindPntByXYZ(wsMeaList[i].X, wsMeaList[i].Y, wsMeaList[i].Z, ref pnt, ref vec) == false)
                    {
                        pnt.X = wsMeaList[i].X;
                        pnt.Y = wsMeaList[i].Y;
                        pnt.Z = wsMeaList[i].Z;
                        
                    }
                }
                // The stored point uses the measured, not the reversed, IJK; the reversed vector
                // only feeds the CAD lookup.
                CElectordPoint cMeaPoint = new CElectordPoint(pnt.X, pnt.Y, pnt.Z, wsMeaList[i].I, wsMeaList[i].J, wsMeaList[i].K);
                cMeaPoint.nIndex = -99;

                // The loop stops at the first nonzero result, but only a negative one aborts
                // below; a positive result continues to the analysis.
                nResult = cServerFunction.GetPickPointInfo(enumElectordPointType.ePickPoint, ref cMeaPoint);
                if (nResult != 0)
                {
                    break;
                }
            }
            #endregion ==== 点实际IJK处理 ====
            if (nResult < 0)
            {
                MessageBox.Show("数据处理失败!");
                return;
            }
            // Turns the pick points into cPcsPntList; the grid is filled only when the analysis
            // returns 0, yet the system is saved either way.
            nResult = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList, 0, true);
            if (nResult == 0)
            {
                //show data in datagridview;
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            }

            //最后保存建立的工件坐标系,名称取固定坐标系名
            string sSavePcsName = string.Format("{0}", cConfig.sFixedPcsName);
            #region == cAligment.GetPcsData(ref dPcsData); ==
            // The aligner's 12 values become the active system's matrix; its inverse is then
            // refreshed before the system is saved under the fixed name.
            double[] dPcsData = new double[12];
            cAligment.GetPcsData(ref dPcsData);
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.cSysData.cMatrix.SetData(dPcsData);
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.CoMatrixInv();
            cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sSavePcsName, sSavePcsName, true, enumPcsType.Csy);

            //计算坐标系原点相对CAD中心的偏移位置
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref dOrigeX, ref dOrigeY, ref dOrigeZ);
            cConfig.dPcsOffset[0] = dOrigeX - dCenterX;
            cConfig.dPcsOffset[1] = dOrigeY - dCenterY;
            cConfig.dPcsOffset[2] = dOrigeZ - dCenterZ;
            #endregion
            #region == 计算旋转角度 ==
            double dx = 1, dy = 0, dz = 0, dr = 0;

            // The fixed X direction is brought back through the new system, then its angle to the
            // X axis is measured with Z set to 0, giving the in-plane rotation.
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_IJK_To_Actuel(ref fixedVecI, ref fixedVecJ, ref fixedVecK);
            ElementCalculate.CPublicHolder.cConsAlg.Coordinate_VectorAngle(fixedVecI, fixedVecJ, 0, dx, dy, dz, ref dr);
            dAngle = dr;
            // Values beyond ±PI are shifted by PI, then the angle is stored in degrees; for
            // example dr = 0.5 gives 0.5 × 180 / PI ≈ 28.648.
            if (dAngle > CPubData.dPI)
            {
                dAngle -= CPubData.dPI;
            }
            if (dAngle < -CPubData.dPI)
            {
                dAngle += CPubData.dPI;
            }
            dAngle = dAngle * 180 / CPubData.dPI;
            #endregion
            //清空
            ElementCalculate.CPublicHolder.ClearMeasuredPoint();
        }

        /// <summary>
        /// 是否是台面测量
        /// </summary>
        /// <returns></returns>
        private bool IsMeasureTable()
        {
            // Decides whether the coordinate points describe a measurement on the table: a top
            // point with a vector parallel to +Z must exist, and every counted side point must lie
            // above its Z.
            int nCount = cPcsPntList.Count;
            if (nCount < 3)
            {
                return false;
            }


            bool result = false;
            double dZ = 0;
            CVec tgVec = new CVec(0, 0, 1, true);
            bool bFoundTop = false;
            for (int i = 0; i < nCount; i++)
            {
                // Only the first parallel point sets the reference height dZ.
                if (cPcsPntList[i].cVec.IsParallel(tgVec) == true)
                {
                    bFoundTop = true;

                    dZ = cPcsPntList[i].cPnt.Z;
                    break;
                }
            }
            if (bFoundTop == true)
            {
                int nAboveCount = 0;
                int nSideCount = 0;
                for (int i = 0; i < nCount; i++)
                {
                    if (cPcsPntList[i].cVec.IsParallel(tgVec) == false)
                    {
                        // Points whose name has 'Z' as its last occurrence at the second-to-last
                        // character, such as "Z1" or "PZ2", are left out of both counts.
                        if (cPcsPntList[i].sName.LastIndexOf('Z') == cPcsPntList[i].sName.Length - 2)
                        {
                            continue;
                        }
                        if (dZ < cPcsPntList[i].cPnt.Z)
                        {
                            nAboveCount++;
                            result = true;
                        }
                        nSideCount++;
                    }
                }
                // Needs at least one counted side point and all of them above; for example top Z =
                // 10 with sides at 12 and 15 gives true, while a side at 8 gives false.
                if (result == true && nAboveCount == nSideCount)
                {
                    return true;
                }
            }
            return false;
        }

        private void CtrlLab_WorkpieceNo_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 输入工件编号
        /// </summary>
        private void CtrlBtn_PartSerialNo_Click(object sender, EventArgs e)
        {
            // Shows the current trimmed serial number in an input dialog.
            Form_InputText form = new Form_InputText();
            form.SetFormTitle("录入测件编号");
            form.sInputData = CtrlTB_PartSerialNO.Text.Trim();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                CtrlTB_PartSerialNO.Text = form.sInputData;
            }
            else
            {
                // Cancelling the dialog keeps the serial number it was given.
                CtrlTB_PartSerialNO.Text = form.sInputData;
            }
        }
        /// <summary>
        /// 安全锁定位按钮按下
        /// </summary>
        private void CtrlBtn_GotoSaftyPosi_Click(object sender, EventArgs e)
        {
            // Does nothing unless a safe position is configured.
            if (cConfig.bSaftyPosiUsed == false)
            {
                return;
            }
            // Builds two rapid moves: first straight up to the safe Z at the current XY, then
            // across to the safe XYZ, so the probe climbs before travelling sideways.
            double dx = 0, dy = 0, dz = 0;
            cMoveCtl.GetCurrentPosition(ref dx, ref dy, ref dz, true);

            List<CPartData> cCmdList = new List<CPartData>();
            dz = cConfig.dSaftyPosiZ;
            // Each target goes through GetCurXYZ with mode 0 before it is queued as a G00 point.
            cWorkSpace.cPcsMange.GetCurXYZ(ref dx, ref dy, ref dz, 0);
            cCmdList.Add(new CPartData(dx, dy, dz, enumCmd.G00.ToString()));

            dx = cConfig.dSaftyPosiX;
            dy = cConfig.dSaftyPosiY;
            dz = cConfig.dSaftyPosiZ;
            cWorkSpace.cPcsMange.GetCurXYZ(ref dx, ref dy, ref dz, 0);
            cCmdList.Add(new CPartData(dx, dy, dz, enumCmd.G00.ToString()));
            // When the moves end, ProgramMoveStoped reports completion to the PLC.
            cMoveCtl.Excu(this, cCmdList, ProgramMoveStoped);
        }

        /// <summary>
        /// 打开PLC Config
        /// </summary>
        private void CtrlBtn_PLC_Config_Click(object sender, EventArgs e)
        {
            cServerFunction.OpenHardwarePlcConfig("");
        }

        private void CtrlBtn_PLC_Display_Coord_Click(object sender, EventArgs e)
        {
            // Opens the solution settings on the shared cPlnSol; the group title and config file
            // are rewritten however the dialog closes.
            Form_Soluction_Config formWS = new Form_Soluction_Config();
            formWS.cPlnSol = cPlnSol;
            string sBefSolution = cPlnSol.sPlnSolName;
            string sBefPath = cPlnSol.sPlnSolPath;
            formWS.ShowDialog(this);
            CtrlGB_AutoParas.Text = "自动化   " + cPlnSol.sPlnSolName;
            cConfig.sPlnSolPath = cPlnSol.sPlnSolPath;
            cConfig.sPlnSol = cPlnSol.sPlnSolName;
            cConfig.WriteConfigFile(cServerFunction.GetElectordConfigFileFullPath());
            //判断方案选择是否跟前一次相同,不相同则需要打开工作空间
            if (sBefSolution != cPlnSol.sPlnSolName || sBefPath != cPlnSol.sPlnSolPath)
            {
                if (cMoveCtl.isOffLine() == false)
                {
                    CWorkSpaceData cData = cWorkSpace.GetWorkSpaceData();
                    string sErrInfo = "";
                    cData.OpenWorkSpacePcs(cPlnSol.sPlnSolPath, cPlnSol.GetOnlySolName(), ref sErrInfo);
                    // An empty error text counts as success; the loaded data then becomes the
                    // workspace's coordinate data and, if a listener is set, its active system
                    // name is sent on.
                    if (sErrInfo.Length <= 0)
                    {
                        cWorkSpace.SetPcsData(cData);
                        if (cWorkSpace.fpSetProSingleParam != null)
                        {
                            cWorkSpace.fpSetProSingleParam(cData.cPcsManageData.cActPcs.cSysData.sCoordName, enumProgNodeType.PcsIJKList);
                        }
                    }
                }
            }
        }

        private void CtrlTB_PartSerialNO_Leave(object sender, EventArgs e)
        {
            // Locks the serial number field and restores its read-only colors.
            CtrlTB_PartSerialNO.ReadOnly = true;
            CtrlTB_PartSerialNO.BackColor = SystemColors.ControlLight;
            CtrlTB_PartSerialNO.ForeColor = Color.Black;
        }
        /// <summary>
        /// 销片编号双击,修改编号功能
        /// </summary>
        private void CtrlLib_PartSerialNO_Click(object sender, EventArgs e)
        {
            // Unlocks the serial number field for editing with white background and blue text,
            // selecting the whole text.
            CtrlTB_PartSerialNO.ReadOnly = false;
            CtrlTB_PartSerialNO.BackColor = Color.White;
            CtrlTB_PartSerialNO.ForeColor = Color.Blue;
            CtrlTB_PartSerialNO.SelectAll();
        }
        /// <summary>
        /// 说明栏失去鼠标焦点禁止编辑
        /// </summary>
        private void CtrlTB_PartTip_Leave(object sender, EventArgs e)
        {
            // Locks the note field again with read-only colors.
            CtrlTB_PartTip.ReadOnly = true;
            CtrlTB_PartTip.BackColor = SystemColors.ControlLight;
            CtrlTB_PartTip.ForeColor = Color.Black;
        }
        /// <summary>
        /// 双击说明框,修改说明框功能
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            // Unlocks the note field for editing and selects its text.
            CtrlTB_PartTip.ReadOnly = false;
            CtrlTB_PartTip.BackColor = Color.White;
            CtrlTB_PartTip.ForeColor = Color.Blue;
            CtrlTB_PartTip.SelectAll();
        }

        /// <summary>
        /// 销片编号MouseLeave事件
        /// </summary>
        private void CtrlTB_PartSerialNO_MouseLeave(object sender, EventArgs e)
        {
            // Leaving with the mouse locks the field the same way as losing focus.
            CtrlTB_PartSerialNO_Leave(sender, e);
        }
        /// <summary>
        /// 说明框MouseLeave事件
        /// </summary>
        private void CtrlTB_PartTip_MouseLeave(object sender, EventArgs e)
        {
            CtrlTB_PartTip_Leave(sender, e);
        }
        /// <summary>
        /// 销片编码TB框双击
        /// </summary>
        private void CtrlTB_PartSerialNO_DoubleClick(object sender, EventArgs e)
        {
            CtrlLib_PartSerialNO_Click(sender, e);
        }
        /// <summary>
        /// 说明TB框双击
        /// </summary>
        private void CtrlTB_PartTip_DoubleClick(object sender, EventArgs e)
        {
            label3_Click(sender, e);
        }

        /// <summary>
        /// 将当前界面数据保存至方案中
        /// </summary>
        private void CtrlBtn_PLC_SaveTo_Solution_Click(object sender, EventArgs e)
        {
            // A solution must already have a name before parts can be saved into it.
            if (cPlnSol.sPlnSolName.Length <= 0)
            {
                MessageBox.Show("方案未创建! 请先用\"方案设置\"创建方案!");
                return;
            }
            string sPartName = CtrlTB_PartName.Text.Trim();
            string sPs = CtrlTB_PartSerialNO.Text.Trim();
            string sTip = CtrlTB_PartTip.Text.Trim();
            string sInspector = CtrlCCB_Part_Inspector.Text.Trim();
            string sSender = CtrlCCB_Part_Sender.Text.Trim();
            CModulInfo cModul = null;
            //零件名称重名时,确认后更新已有零件的信息
            for (int i = 0; i < cPlnSol.lModulInfo.Count; i++)
            {
                if (cPlnSol.lModulInfo[i].sPartName == sPartName)
                {
                    if (DialogResult.OK == MessageBox.Show("零件名称有重名,是否更名?", "提示", MessageBoxButtons.OKCancel))
                    {
                        cPlnSol.lModulInfo[i].sPartPS = sPs;
                        cPlnSol.lModulInfo[i].sPartTip = sTip;
                        cModul = cPlnSol.lModulInfo[i];
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (cModul == null)
            {
                // A new part entry gets a workspace path made from the solution path and solution
                // name, adding a backslash only when the path lacks one, so path P with name S
                // gives P\S.
                cModul = new CModulInfo();
                cModul.sPartName = sPartName;
                cModul.sPartPS = sPs;
                cModul.sPartTip = sTip;
                if (cPlnSol.sPlnSolPath.EndsWith("\\") == true)
                {
                    cModul.sTgWsPath = cPlnSol.sPlnSolPath + cPlnSol.GetOnlySolName();
                }
                else
                {
                    cModul.sTgWsPath = cPlnSol.sPlnSolPath + "\\" + cPlnSol.GetOnlySolName();
                }
                cPlnSol.lModulInfo.Add(cModul);
            }

            // The solution file is written before the form data is copied and the measurement is
            // saved to the part's workspace path.
            cPlnSol.WriteData();
            FormToData();
            // Coordinate points are cleared before saving the measurement.
            cElectordMeasure.cPcsPntList.Clear();
            cElectordMeasure.SaveSol(cModul.sTgWsPath, sPartName);
            CWorkSpaceData workSpace = cWorkSpace.GetWorkSpaceData();
            // Coordinate systems are saved into the solution only when online and not in automatic
            // mode.
            if (cMoveCtl.isOffLine() == false && cConfig.bAutomatic == false)
            {
                workSpace.SerialSavePcs(cPlnSol.sPlnSolPath, cPlnSol.GetOnlySolName());
            }
            bool isExistSender = false;
            // The sender and inspector names are added to the config lists and combo boxes only
            // when not already present, then the config file is written once for both.
            for (int i = 0; i < cConfig.cSenderList.Count; i++)
            {
                if (cConfig.cSenderList[i] == sSender)
                {
                    isExistSender = true;
                    break;
                }
            }
            //多做一次判断,因为下拉框内容可以用键盘修改
            if (isExistSender == false)
            {
                cConfig.cSenderList.Add(sSender);
                CtrlCCB_Part_Sender.Items.Add(sSender);
            }
            bool isExistInspector = false;
            for (int i = 0; i < cConfig.cInspectorList.Count; i++)
            {
                if (cConfig.cInspectorList[i] == sInspector)
                {
                    isExistInspector = true;
                    break;
                }
            }
            //多做一次判断,因为下拉框内容可以用键盘修改
            if (isExistInspector == false)
            {
                cConfig.cInspectorList.Add(sInspector);
                CtrlCCB_Part_Inspector.Items.Add(sInspector);
            }
            cConfig.WriteConfigFile(cServerFunction.GetElectordConfigFileFullPath());
            MessageBox.Show("已存入方案!");
        }

        private void CtrlTB_PartName_DoubleClick(object sender, EventArgs e)
        {
            CtrlTB_PartName.ReadOnly = false;
            CtrlTB_PartName.BackColor = Color.White;
            CtrlTB_PartName.ForeColor = Color.Blue;
            CtrlTB_PartName.SelectAll();
        }

        private void CtrlTB_PartName_MouseLeave(object sender, EventArgs e)
        {
            CtrlTB_PartName.ReadOnly = true;
            CtrlTB_PartName.BackColor = SystemColors.ControlLight;
            CtrlTB_PartName.ForeColor = Color.Black;
        }
        /// <summary>
        /// 根据流水号获取工作空间名
        /// </summary>
        private int GetTgWsName(string sPs, ref string sPath, ref string sPartName, ref string sTip)
        {
            for (int i = 0; i < cPlnSol.lModulInfo.Count; i++)
            {
                if (cPlnSol.lModulInfo[i].sPartPS == sPs)
                {
                    sPartName = cPlnSol.lModulInfo[i].sPartName;
                    // The path is the same for every part: it comes from the solution, not from
                    // the matched entry.
                    if (cPlnSol.sPlnSolPath.EndsWith("\\") == true)
                    {
                        sPath = cPlnSol.sPlnSolPath + cPlnSol.GetOnlySolName();
                    }
                    else
                    {
                        sPath = cPlnSol.sPlnSolPath + "\\" + cPlnSol.GetOnlySolName();
                    }
                    sTip = cPlnSol.lModulInfo[i].sPartTip;
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// PLC执行命令
        /// </summary>
        public int ElectordMeasure_ExcuCmd(string sKey, ref string sParas)
        {
            // Unknown keys fall through and return -1; each handled key sets nResult itself or
            // returns early.
            int nResult = -1;
            switch (sKey)
            {
                case "M-GOTO-SAFTY-POS":
                    {
                        // Movement and measuring commands are refused with -1 unless eStep is
                        // Idle.
                        if (eStep != enumStep.Idle)
                        {
                            return -1;
                        }
                        CtrlBtn_GotoSaftyPosi.PerformClick();
                        nResult = 0;
                        break;
                    }
                case "M-OPEN-SW":
                    {
                        if (eStep != enumStep.Idle)
                        {
                            return -1;
                        }
                        string sPath = "";
                        string sPartName = "";
                        string sTip = "";
                        // sParas holds the serial number; a missing serial returns -1 without
                        // opening anything.
                        nResult = GetTgWsName(sParas, ref sPath, ref sPartName, ref sTip);
                        if (nResult < 0)
                        {
                            break;
                        }
                        nResult = OpenElectordWS(sPath, sPartName, sParas, true);
                        // The name, serial and note fields are filled even when OpenElectordWS
                        // reports a failure.
                        CtrlTB_PartName.Text = sPartName;
                        CtrlTB_PartSerialNO.Text = sParas;
                        CtrlTB_PartTip.Text = sTip;
                        break;
                    }
                case "M-START-MEASURE":
                    {
                        if (eStep != enumStep.Idle)
                        {
                            return -1;
                        }
                        // Measuring alone needs the fixed coordinate system saved by manual
                        // alignment; if it cannot be loaded the error is shown and -1 returned.
                        if (cWorkSpace.LoadPcs(cConfig.sFixedPcsName, enumPcsType.Csy) < 0)
                        {
                            string sWaring = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_ElectordMeasure.ToString(), enumToopTipKey.SupplementaryPcs.ToString(), "加载坐标系:{0} 失败!");
                            string sText = string.Format(sWaring, cConfig.sFixedPcsName);
                            CPubData.fpShowException(new CExceptionBase(enumExcType.Normal, sText, sWaring));
                            return -1;
                        }
                        // Accurate coordinate building is switched off for a plain measurement and
                        // on for a full one, then motion is stopped and the measure button is
                        // clicked.
                        CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = false;
                        cMoveCtl.StopMove();
                        CtrlBtn_Measure.PerformClick();
                        nResult = 0;
                        break;
                    }
                case "M-START-ALL-MEASURE":
                    {
                        if (eStep != enumStep.Idle)
                        {
                            return -1;
                        }
                        CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = true;
                        cMoveCtl.StopMove();
                        CtrlBtn_Measure.PerformClick();
                        nResult = 0;
                        break;
                    }
                case "M-GETDATA":
                    {
                        // Returns the current result in the configured display format.
                        sParas = string.Format("{0}", dSpartAct.ToString(CPubData.ShowNumber));
                        nResult = 0;
                        break;
                    }
                case "M-MEASURE-STATE":
                    {
                        // Idle only when both the step and the motion status are idle; an idle
                        // step with busy or faulty motion reports "Error".
                        if (eStep == enumStep.Idle)
                        {
                            if (cMoveCtl.GetStatus() == enumPartStatus.Idle)
                            {
                                sParas = "Idle";
                            }
                            else
                            {
                                sParas = "Error";
                            }
                        }
                        else
                        {
                            sParas = "Runing";
                        }
                        nResult = 0;
                        break;
                    }
                case "M-MEASURE-DATA":
                    {
                        // The result is sent in thousandths, truncated toward zero, so 1.2345
                        // becomes "1234"; values from 32767, the largest signed 16-bit number,
                        // upward are refused.
                        int nValue = (int)(dSpartAct * 1000);
                        if (nValue >= 32767)
                        {
                            sParas = "Error";
                            CPubData.fpShowException(new CExceptionBase(enumExcType.Normal, sParas, "数值超范围!"));
                            return -1;
                        }
                        sParas = string.Format("{0}", nValue);
                        nResult = 0;
                        break;
                    }
                case "M-GOTO-SAFTY-POS-FINSHED":
                    {
                        sParas = "NG";
                        // Replies "OK" only when each axis is within 1 of the configured safe
                        // position; otherwise, or when no safe position is used, "NG" stays,
                        // though the call still returns 0.
                        if (cConfig.bSaftyPosiUsed)
                        {
                            double dx = 0, dy = 0, dz = 0;
                            cMoveCtl.GetCurrentPosition(ref dx, ref dy, ref dz, true);
                            if (Math.Abs(dx - cConfig.dSaftyPosiX) <= 1 && Math.Abs(dy - cConfig.dSaftyPosiY) <= 1 && Math.Abs(dz - cConfig.dSaftyPosiZ) <= 1)
                            {
                                sParas = "OK";
                            }
                            else
                            {
                                string sData = string.Format("X:{0:F3}, Y:{1:F3}, Z:{2:F}", dx, dy, dz);
                                CPubData.fpShowException(new CExceptionBase(enumExcType.Normal, sData, "安全位置"));
                            }
                        }
                        nResult = 0;
                        break;
                    }
                case "M-MEASURE-DATA-OK":
                    {
                        // Compares the deviation from dNormalT with the signed limits; for nominal
                        // 2.0, limits +0.05 and -0.05, a result of 2.03 gives 0.03 and replies
                        // "1".
                        double dDev = dSpartAct - cConfig.dNormalT;
                        if (dDev > cConfig.dUpDev || dDev < cConfig.dDownDev)
                        {
                            sParas = "0";
                        }
                        else
                        {
                            sParas = "1";
                        }
                        nResult = 0;
                        break;
                    }
                case "M-OPENED-PS":
                    {
                        sParas = CtrlTB_PartSerialNO.Text.Trim();
                        nResult = 0;
                        break;
                    }
                case "M-THINKNESS":
                    {
                        // The PLC sends thousandths, so "1500" becomes 1.500; the config value is
                        // read back from the text box, so it keeps the rounded three-decimal
                        // value.
                        double dValue = CPubData.ToDouble(sParas) / 1000;
                        CtrlTB_MaterialThick.Text = dValue.ToString("0.000");
                        cConfig.dMaterialThickness = CPubData.ToDouble(CtrlTB_MaterialThick.Text);
                        nResult = 0;
                        break;
                    }
                case "M-STOP":
                    {
                        // nResult is left at -1 for this command.
                        StopMeasure(false);
                        break;
                    }
            }
            return nResult;
        }


        /// <summary>
        /// 移动执行完毕,用于向PLC反馈执行完毕
        /// </summary>
        private int ProgramMoveStoped(enumPartStatus state)
        {
            // Only an idle final state tells the PLC that the safe-position move has ended; the
            // return value is always 1.
            if (state == enumPartStatus.Idle)
            {
                if (fpPlcCallBackFunc != null)
                {
                    fpPlcCallBackFunc("M-GOTO-SAFTY-POS-FINSHED", "OK");
                }
            }
            return 1;
        }

        public void ResetManualPickState()
        {
            // Clears both manual pick modes.
            CtrlCB_MeasureManualPickPoint.Checked = false;
            CtrlCB_CoordinateManualPickPoint.Checked = false;
        }

        public void SetPickManualMeasurePnt()
        {
            // Switches the manual pick mode for measuring on only if it is off.
            if (CtrlCB_MeasureManualPickPoint.Checked == false)
            {
                CtrlCB_MeasureManualPickPoint.Checked = true;
            }
        }

        private void CtrlCB_CoordinateOnlyMeasure_CheckedChanged(object sender, EventArgs e)
        {
            // Coordinate-only measuring forces accurate building and automatic mode on, and
            // disables the four mode controls; unchecking re-enables them but keeps their checked
            // states.
            if (CtrlCB_CoordinateOnlyMeasure.Checked)
            {
                CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = true;
                CtrlCB_CoordinateAutomaticMode.Checked = true;
            }
            CtrlCB_CoordinateAccurateEstablishCoordinate.Enabled = !CtrlCB_CoordinateOnlyMeasure.Checked;
            CtrlCB_CoordinateAutomaticMode.Enabled = !CtrlCB_CoordinateOnlyMeasure.Checked;
            CtrlCB_CoordinateManualMode.Enabled = !CtrlCB_CoordinateOnlyMeasure.Checked;
            CtrlCB_CoordinateMode.Enabled = !CtrlCB_CoordinateOnlyMeasure.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
