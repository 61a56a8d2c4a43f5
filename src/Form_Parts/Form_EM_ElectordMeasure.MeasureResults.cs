/*
 * Runs the electrode measurement on this form: it checks setup, picks the next selected measure
 * point, turns each finished touch into a point element with a deviation result, writes that
 * result into the two point grids and draws the planned probe paths. GoToNextMeasure,
 * CreatePointElement and UpdateForm share state through cMeaPntList, nCurrentRunningIndex,
 * cMeasuringPnt, cMeasuringGeoPnt and eStep. UpdateForm clears bSelected on the finished point, so
 * the next GoToNextMeasure call moves past it. CreatePointElement needs the shared
 * CPublicHolder.cMeaPointList to hold exactly one touched point, and StopMeasure and
 * CreatePointElementByMeasuredPnt empty that list afterwards. Path drawing feeds
 * cServerFunction.Path_AddPoint a sequence of safety, back and touch points for each point and
 * ends with Path_Refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;

using Inspect_Model;
using ReportOperate;

using ElementCalculate;
using ElementCalculate.Elements;

namespace ElectordAnalies.Form_Parts
{
    //主窗口操作逻辑
    public partial class Form_EM_ElectordMeasure : Form
    {
        /// <summary>
        /// Writes one point's result into a grid row. Called off the UI thread, it re-posts itself
        /// with BeginInvoke and returns at once, so the caller does not wait for the grid to
        /// change. nType 1 targets the measure point grid and nType 0 the coordinate point grid.
        /// Any nStep other than 0 skips both grid branches, so only the two timing traces run;
        /// StopMeasure's call with step 1 takes this path.
        /// </summary>
        void UpdateForm(int nType, int nIndex, CElectordPoint cPnt, CPoint cGeoPnt,int nStep)
        {
            if (this.InvokeRequired)
            {
                Del_UpdateForm fp = new Del_UpdateForm(UpdateForm);
                this.BeginInvoke(fp, nType, nIndex, cPnt, cGeoPnt,nStep);
            }
            else
            {
                CPubData.OutTime("UpdateForm");

                // For a finished measure point, the row is highlighted, its check box unticked and
                // dT shown in column 4. bSelected is also cleared on the point object, so
                // GoToNextMeasure's scan skips it on the next pass. An index beyond the last row
                // returns without touching anything.
                if (1 == nType && nStep == 0)
                {
                    if (CtrlDGV_MeasurePoint.Rows.Count <= nIndex)
                    {
                        return;
                    }

                    CtrlDGV_MeasurePoint.Rows[nIndex].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Highlight;
                    CtrlDGV_MeasurePoint.Rows[nIndex].Cells[0].Value = false;
                    CtrlDGV_MeasurePoint.Rows[nIndex].Cells[4].Value = cPnt.dT.ToString(CPubData.ShowNumber);

                    cPnt.bSelected = false;

                    if (1 == nType && 0 == nIndex)
                    {
                        CtrlDGV_MeasurePoint.CurrentCell = null;
                    }
                }

                // Coordinate point rows get only the highlight and the dT value; their check box
                // and the point's bSelected are left as they are.
                if (0 == nType && nStep == 0)
                {
                    if (CtrlDGV_CoordinatePoint.Rows.Count <= nIndex)
                    {
                        return;
                    }

                    CtrlDGV_CoordinatePoint.Rows[nIndex].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Highlight;
                    CtrlDGV_CoordinatePoint.Rows[nIndex].Cells[4].Value = cPnt.dT.ToString(CPubData.ShowNumber);
                }

                CPubData.OutTime("UpdateForm -- end");
            }
        }

        /// <summary>
        /// Halts motion and resets the run. With bPause false, eStep always drops to Idle. With
        /// bPause true, the current step is kept unless an automatic run with the run form showing
        /// is being paused; then the step is still set to Idle, the run form is hidden and the PLC
        /// callback, when set, is notified. sLastPntName is emptied and bStoped is set before the
        /// move stop.
        /// </summary>
        public void StopMeasure(bool bPause = false)
        {
            sLastPntName = "";
            bStoped = true;
            cMoveCtl.StopMove();
            if (!bPause)
            {
                eStep = enumStep.Idle;
            }

            cMoveCtl.ClearToolTipList();

            // The flashing ball, the drawn path and the shared touched-point list are all cleared,
            // so a later CreatePointElement does not build from touches of the stopped run.
            cServerFunction.StopFlashBall();
            cServerFunction.ClearPath();
            CPublicHolder.cMeaPointList.Clear();

            // Invoke runs SetFormEnable(true) synchronously on the UI thread, so the controls are
            // enabled again before StopMeasure goes on. When called on the UI thread itself, the
            // delegate simply runs directly.
            Del_ChangControlEnable fp = new Del_ChangControlEnable(SetFormEnable);
            this.Invoke(fp, true);

            // nMeasuringGeoPntState holds the last CreatePointElement return value, so this call
            // is made only when the last build succeeded.
            if (nMeasuringGeoPntState >= 0)
            {
                Del_UpdateForm fpupdateform = new Del_UpdateForm(UpdateForm);
                this.Invoke(fpupdateform, 0, nCurrentRunningIndex, cMeasuringPnt, cMeasuringGeoPnt,1);
            }

            if (bPause && cConfig.bAutomatic && cFormRun.Visible)
            {
                eStep = enumStep.Idle;
                cFormRun.Visible = false;

                if (fpPlcCallBackFunc != null)
                {
                    fpPlcCallBackFunc("Error", "RuningStop");
                }
            }
        }

        /// <summary>
        /// AddGroup, AddMovePoint, AddReportNode and AddConfigNode only forward to
        /// cProgramOperator. AddMovePoint always passes false as the last flag, AddReportNode takes
        /// the report type from cConfig and returns the operator's result, and AddConfigNode always
        /// uses enumOpenType.DefaultTgt1.
        /// </summary>
        void AddGroup(string sGroupName)
        {
            cProgramOperator.AddGroup(sGroupName);
        }

        void AddMovePoint(double dx, double dy, double dz)
        {
            cProgramOperator.AddProgram_MovePnt(dx, dy, dz, false);
        }

        int AddReportNode(bool bFirstNode, bool bLastNode)
        {
            return cProgramOperator.AddProgram_ElectordOutputReport(cConfig.eReportType, bFirstNode, bLastNode);
        }

        void AddConfigNode()
        {
            cProgramOperator.AddProgram_ElectordConfig(enumOpenType.DefaultTgt1);
        }

        /// <summary>
        /// Starts or resumes the run in the given move mode. The mode is first written into the
        /// program as a SetMoveMode node holding the enum's integer value. The form is then locked,
        /// bStoped cleared and the motion controller switched before GoToNextMeasure picks the
        /// point, so cMeasuringPnt is set only after the controller is in the new mode.
        /// </summary>
        void SetRunMode(enumMoveMode mode)
        {
            cProgramOperator.AddDefaultSingleNode(enumProgNodeType.SetMoveMode, ((int)mode).ToString());

            if (eStep == enumStep.MeaPnt)
            {
                GetManualAutoPos();
            }

            SetFormEnable(false);
            bStoped = false;
            cMoveCtl.SetMoveMode(mode);
            GoToNextMeasure();
            // The run form is shown only once and is handed the current eStep; if it is already
            // visible, it keeps the parameters it was given before.
            if (!cFormRun.Visible)
            {
                cFormRun.SetParams(eStep);
                cFormRun.Show(this);
            }
        }

        /// <summary>
        /// Checks the fixture coordinate system named in cConfig. It returns -1 with sErrorInfo set
        /// when the name is empty, -2 when no MeasurePCS of that name exists in the workspace, and
        /// 0 otherwise. Error text comes from the language table, with the Chinese string as the
        /// fallback.
        /// </summary>
        int CheckChuckingPcsExist(ref string sErrorInfo)
        {
            //检查夹具坐标系是否已设置
            if ("" == cConfig.sFixedPcsName)
            {
                sErrorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.CheckPara.ToString(), "夹具坐标系为空");
                return -1;
            }

            if (!cWorkSpace.cPcsMange.cPcsManageData.IsExist(cConfig.sFixedPcsName, enumPcsType.MeasurePCS))
            {
                sErrorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.FixedPcsNotExist.ToString(), "夹具坐标系不存在");
                return -2;
            }

            return 0;
        }

        /// <summary>
        /// Returns the result of the first failing check: -1 when the coordinate grid is checked
        /// and has no rows, -2 when the measure grid is checked and empty, -3 when none of its rows
        /// has column 0 ticked, and 0 otherwise. Only the checks whose flag is true run, so passing
        /// false, false always returns 0.
        /// </summary>
        int CheckPointData(bool bCheckCoordinatePoint, bool bCheckMeasurePoint, ref string sErrorInfo)
        {
            if (bCheckCoordinatePoint && 0 >= CtrlDGV_CoordinatePoint.Rows.Count)
            {
                sErrorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.CoordinatePointListEmpty.ToString(), "坐标系点列表为空");
                return -1;
            }
            if (bCheckMeasurePoint)
            {
                if (0 >= CtrlDGV_MeasurePoint.Rows.Count)
                {
                    sErrorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.MeasurePointListEmpty.ToString(), "测点列表为空");
                    return -2;
                }

                bool bSelected = false;
                // Scans rows until the first ticked check box; rows whose first cell is not a
                // check box cell are skipped.
                for (int index=0;index<CtrlDGV_MeasurePoint.Rows.Count;index++)
                {
                    if (CtrlDGV_MeasurePoint.Rows[index].Cells[0] is DataGridViewCheckBoxCell)
                    { 
                        if((bool)(CtrlDGV_MeasurePoint.Rows[index].Cells[0] as DataGridViewCheckBoxCell).Value)
                        {
                            bSelected = true;
                            break;
                        }
                    }
                }

                if(!bSelected)
                {
                    sErrorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM_ElectordMeasure.ToString(), enumToopTipKey.NoSelectedMeasurePoint.ToString(), "没有选择的测量点");
                    return -3;
                }
            }

            return 0;
        }

        /// <summary>
        /// Enables or disables the load, analysis, output and parameter controls as a group. The
        /// three manual pick and dynamic point check boxes are unchecked on every call, for true as
        /// well as false, so re-enabling the form after a run leaves all pick modes off.
        /// CreatePointElementByMeasuredPnt tests CtrlCB_MeasureDyPnt, so it does nothing until that
        /// box is ticked again.
        /// </summary>
        void SetFormEnable(bool bEnable)
        {
            CtrlBtn_WorkpieceLoad.Enabled = bEnable;
            CtrlComb_WorkpieceName.Enabled = bEnable;
            CtrlComb_WorkpieceNo.Enabled = bEnable;
            CtrlBtn_MaterialThick.Enabled = bEnable;

            CtrlBtn_CoordinateAutomaticAnalyse.Enabled = bEnable;
            CtrlBtn_MeasureAutomaticAnalyse.Enabled = bEnable;
            CtrlBtn_MeasureoptimizePath.Enabled = bEnable;
            CtrlBtn_ConfigureSet.Enabled = bEnable;
            CtrlBtn_OutputDMIS.Enabled = bEnable;
            CtrlBtn_Report.Enabled = bEnable;
            CtrlBtn_ImitateMeasure.Enabled = bEnable;
            CtrlBtn_GenerateProgram.Enabled = bEnable;
            CtrlBtn_Measure.Enabled = bEnable;
            CtrlTB_NormalT.Enabled = bEnable;
            CtrlTB_MeasureArea.Enabled = bEnable;
            CtrlTB_MeasureInRadius.Enabled = bEnable;
            CtrlTB_MeasureOutRadius.Enabled = bEnable;
            CtrlTB_MeasureOffset.Enabled = bEnable;
            CtrlTB_MaterialThick.Enabled = bEnable;
            CtrlBtn_CoordinateSelectPlaneToCoordinate.Enabled = bEnable;
            CtrlCB_MeasureManualPickPoint.Enabled = bEnable;
            CtrlCB_MeasureDyPnt.Enabled=bEnable;
            CtrlCB_CoordinateManualPickPoint.Enabled = bEnable;

            CtrlCB_CoordinateManualPickPoint.Checked = false;
            CtrlCB_MeasureManualPickPoint.Checked = false;
            CtrlCB_MeasureDyPnt.Checked = false;
        }

        /// <summary>
        /// Moves nCurrentRunningIndex forward from its current value to the next point with
        /// bSelected set and makes that point cMeasuringPnt. It returns 0 when a point is found, 1
        /// when no selected point remains (eStep goes to Idle and the index back to 0), and -1
        /// without any change when eStep is not MeaPnt. Example: with flags false, true, false,
        /// true and index 0, it stops at 1; once UpdateForm clears bSelected on point 1, the next
        /// call scans from 1 and stops at 3.
        /// </summary>
        int GoToNextMeasure()
        {
            if (enumStep.MeaPnt == eStep)
            {
                for (; nCurrentRunningIndex < cMeaPntList.Count; nCurrentRunningIndex++)
                {
                    if (cMeaPntList[nCurrentRunningIndex].bSelected)
                    {
                        break;
                    }
                }

                //行数超过测量点总数，退出
                if (cMeaPntList.Count <= nCurrentRunningIndex)
                {
                    eStep = enumStep.Idle;
                    nCurrentRunningIndex = 0;

                    return 1;
                }

                // The old path is cleared only when a point is found, so the view keeps the last
                // path when the list is exhausted.
                cServerFunction.ClearPath();

                //获取测量点坐标
                cMeasuringPnt = cMeaPntList[nCurrentRunningIndex];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds cMeasuringGeoPnt from the current touch and stores the result in
        /// nMeasuringGeoPntState, which StopMeasure reads. On success, the row at
        /// nCurrentRunningIndex is updated in the measure grid during the measure point step, and
        /// in the coordinate grid in any other step. Returns 0 whatever the build result.
        /// </summary>
        int CreatePointElement2(string sPara)
        {
            nMeasuringGeoPntState = CreatePointElement(ref cMeasuringGeoPnt);
            if (nMeasuringGeoPntState >= 0)
            {
                if (enumStep.MeaPnt == eStep)
                {
                    UpdateForm(1, nCurrentRunningIndex, cMeasuringPnt, cMeasuringGeoPnt,0);
                }
                else
                {
                    UpdateForm(0, nCurrentRunningIndex, cMeasuringPnt, cMeasuringGeoPnt,0);
                }
            }
            return 0;
        }

        /// <summary>
        /// 根据已测的点新建点
        /// 只支持面点,不进行理论点搜索动作
        /// 设置测量点预设跳转.
        /// </summary>
        /// <returns></returns>
        public int CreatePointElementByMeasuredPnt()
        {
            // Does nothing and returns 0 unless the dynamic point check box is ticked and at least
            // one point has been touched. The last touched point, at index Count-1, is the one
            // used.
            if(!CtrlCB_MeasureDyPnt.Checked)
            {
                return 0;
            }

            int nIndex = CPublicHolder.cMeaPointList.Count;
            if (nIndex <= 0)
            {
                return 0;
            }

            // The main axis safety plane is needed to place the safety point. Without it, an
            // exception message is shown and 0 is returned, the same value as the skip cases.
            CSaftyPlane cPlane = cWorkSpace.CadData.cListSaftyPlane.GetMainAxisSaftyPlane();

            if (null == cPlane)
            {
                CPubData.fpShowException(new CExceptionBase(enumExcType.SPerfixName, "安全平面未设置！", ""));
                return 0;
            }

            //查找最近理论点

            CMeaPoint cMeaPnt = CPublicHolder.cMeaPointList.GetCur(nIndex - 1, cWorkSpace.cPcsMange);

            CPnt cNominalPnt = new CPnt();
            //直接搜索出反向矢量
            CVec direVec = new CVec();
            direVec.I = 0;
            direVec.J = 0;
            direVec.K = 0;

            // On a hit, FindPntByXYZ has filled the nearest nominal point and its normal. The
            // normal is compared with the touched point's vector, and when the angle exceeds π/4
            // (45 degrees) the normal goes through ReVec before it is used.
            if (cServerFunction.FindPntByXYZ(cMeaPnt.X, cMeaPnt.Y, cMeaPnt.Z, ref cNominalPnt,ref direVec))
            {
                double dAngle = 0;
                CPublicHolder.cConsAlg.Coordinate_VectorAngle(direVec.I, direVec.J, direVec.K, cMeaPnt.I, cMeaPnt.J, cMeaPnt.K, ref dAngle);
                if (dAngle > CPubData.dPI / 4)
                {
                    direVec.ReVec();
                }

                // The retreat distance is the configured back distance plus the probe radius.
                // Example: a back distance of 2 and a radius of 1, with nominal (10, 0, 5) and
                // normal (0, 0, 1), give a back point of (10, 0, 8).
                double dMeaBackDistance = cConfig.dMeaBackDistance + cMoveCtl.Probe_Get_Radius();

                CElectordPoint cElectordPoint = new CElectordPoint();

                cElectordPoint.cPnt.X = cNominalPnt.X;
                cElectordPoint.cPnt.Y = cNominalPnt.Y;
                cElectordPoint.cPnt.Z = cNominalPnt.Z;
                cElectordPoint.cVec.I = direVec.I;
                cElectordPoint.cVec.J = direVec.J;
                cElectordPoint.cVec.K = direVec.K;

                //计算理论点的回退点；
                cElectordPoint.cBackPoint.X = cNominalPnt.X + dMeaBackDistance * direVec.I;
                cElectordPoint.cBackPoint.Y = cNominalPnt.Y + dMeaBackDistance * direVec.J;
                cElectordPoint.cBackPoint.Z = cNominalPnt.Z + dMeaBackDistance * direVec.K;

                //计算安全点

                CPnt cSaftyPnt = cElectordPoint.cBackPoint.Copy();
                // The safety point starts from the back point's Copy and is passed by ref to the
                // plane's GetPlanePnt, which sets its final position.
                cPlane.GetPlanePnt(ref cSaftyPnt);

                //安全点
                cSaftyPnt.CopyTo(cElectordPoint.cSaftyPoint);

                // The new point is marked Jump and selected. It takes the next free number from
                // nMaxIndexOfMeaPnt, which is incremented after use; GetMaxIndexOfMeaList sets
                // that counter.
                cElectordPoint.eState = enumPointState.Jump;

                cElectordPoint.bSelected = true;
                cElectordPoint.sName = string.Format("{0}{1}", cElectordAnalies.sMeaPerfix, nMaxIndexOfMeaPnt++);
                cElectordPoint.sProbeName = cMoveCtl.GetProbeTipName();

                cElectordPoint.sSaftyPlaneName = cPlane.sName;

                // The CellValueChanged handler is detached while the row is added, so filling the
                // new row's cells does not run it. It is attached again on both the failure and
                // success paths, and a failure returns -1 before the point joins cMeaPntList.
                CtrlDGV_MeasurePoint.CellValueChanged -= new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);

                if (MeasurePointListToDataGridView(cElectordPoint, CtrlDGV_MeasurePoint, false) < 0)
                {
                    CtrlDGV_MeasurePoint.CellValueChanged += new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);
                    return -1;
                }
                CtrlDGV_MeasurePoint.CellValueChanged += new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);

                cMeaPntList.Add(cElectordPoint);

                // The nominal point is drawn into the plan path in red, and the new point, the
                // last in the list, becomes the current running point.
                cServerFunction.SetPathShowMode(2, System.Drawing.Color.Red, 2);
                DisplayPath(cNominalPnt, false, enumPathType.Plan);

                nCurrentRunningIndex = cMeaPntList.Count - 1;

                //获取测量点坐标
                cMeasuringPnt = cMeaPntList[nCurrentRunningIndex];

                // A fresh point element gets the point's name and nominal X/Y/Z/I/J/K, plus an
                // auto touch in manual mode with one point on a manual path.
                cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.AutoContruct.ToString()) as CPoint;
                cMeasuringGeoPnt.cPara.sName = cMeasuringPnt.sName;
                cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cMeasuringPnt.cPnt.X;
                cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cMeasuringPnt.cPnt.Y;
                cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cMeasuringPnt.cPnt.Z;

                cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cMeasuringPnt.cVec.I;
                cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cMeasuringPnt.cVec.J;
                cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cMeasuringPnt.cVec.K;

                CCreateManualTouch cTouch = cMeasuringGeoPnt.cCreateData.AutoTouch();
                cTouch.eMode = enumCreateMode.Manual;
                cTouch.nPntNum = 1;
                cMeasuringGeoPnt.cCreateData.AutoTouch().bManualPath = true;

                // eStep is switched to MeaPnt only for the CreatePointElement2 call, so the build
                // applies the nominal T and tolerances and the measure grid row is updated; the
                // previous step is then restored. CreatePointElement builds only when the shared
                // list holds exactly one touched point. With more than one, no element is built
                // and the grid is not updated.
                enumStep eLastStep = eStep;
                eStep = enumStep.MeaPnt;

                CreatePointElement2("");
                eStep = eLastStep;
                // The touched points are cleared on both the found and the not-found paths, so the
                // next touch starts a new list.
                CPublicHolder.ClearMeasuredPoint();
                return 0;
            }
            else
            {
                Inspect_Model.CPubData.fpShowException(new CExceptionBase(enumExcType.SPerfixName, "未找到理论点！", ""));
                CPublicHolder.ClearMeasuredPoint();
                return -1;
            }
        }

        /// <summary>
        /// Sets nMaxIndexOfMeaPnt to one past the largest number found in the measure point names.
        /// Letters a to z of either case are stripped and the rest goes through CPubData.ToInt; any
        /// other characters stay in the string. Example: names P3 and P12 give 3 and 12, so the
        /// counter becomes 13; an empty list gives 1.
        /// </summary>
        void GetMaxIndexOfMeaList()
        {
            nMaxIndexOfMeaPnt = 0;
            int nPntIndex = -1;
          
            foreach (CElectordPoint pnt in cMeaPntList)
            {
                nPntIndex = CPubData.ToInt(Regex.Replace(pnt.sName, "[a-z]", "", RegexOptions.IgnoreCase));
                if (nMaxIndexOfMeaPnt < nPntIndex)
                {
                    nMaxIndexOfMeaPnt = nPntIndex;
                }
            }

            nMaxIndexOfMeaPnt = nMaxIndexOfMeaPnt + 1;
        }

        /// <summary>
        /// Builds cPnt from cMeasuringPnt and the touched points, setting both the target and the
        /// nominal values to the point's coordinates and normal. Returns -2 unless
        /// CPublicHolder.cMeaPointList holds exactly one point, -1 when Build fails, and 0 after a
        /// successful build, whether or not AddElement accepts the element.
        /// </summary>
        int CreatePointElement(ref CPoint cPnt)
        {
            if (1 != CPublicHolder.cMeaPointList.Count)
            {
                return -2;
            }

            cPnt.cData.NormGeo().X.dTargetValue = cMeasuringPnt.cPnt.X;
            cPnt.cData.NormGeo().Y.dTargetValue = cMeasuringPnt.cPnt.Y;
            cPnt.cData.NormGeo().Z.dTargetValue = cMeasuringPnt.cPnt.Z;

            cPnt.cData.NormGeo().I.dTargetValue = cMeasuringPnt.cVec.I;
            cPnt.cData.NormGeo().J.dTargetValue = cMeasuringPnt.cVec.J;
            cPnt.cData.NormGeo().K.dTargetValue = cMeasuringPnt.cVec.K;

            cPnt.cData.NormGeo().X.dNormalValue = cMeasuringPnt.cPnt.X;
            cPnt.cData.NormGeo().Y.dNormalValue = cMeasuringPnt.cPnt.Y;
            cPnt.cData.NormGeo().Z.dNormalValue = cMeasuringPnt.cPnt.Z;

            cPnt.cData.NormGeo().I.dNormalValue = cMeasuringPnt.cVec.I;
            cPnt.cData.NormGeo().J.dNormalValue = cMeasuringPnt.cVec.J;
            cPnt.cData.NormGeo().K.dNormalValue = cMeasuringPnt.cVec.K;

            // Only measure points get the nominal T and the up and down deviation from cConfig;
            // coordinate points are not given these values here.
            if (enumStep.MeaPnt == eStep)
            {
                cPnt.cData.NormGeo().F.dNormalValue = cConfig.dNormalT;
                cPnt.cData.NormGeo().F.T.dUp = cConfig.dUpDev;
                cPnt.cData.NormGeo().F.T.dDn = cConfig.dDownDev;
            }

            cPnt.cCreateData.cMeaPointList.ClearAll();
            cPnt.cCreateData.cMeaPointList = CPublicHolder.cMeaPointList.Copy();

            if (0 == cPnt.Build())
            {
                CPointData cPntData = cPnt.cData as CPointData;

                //设置默认输出项XYZIJKT。
                SetPointDefulatOutPutItem(cPntData);

                //保存当前测量点的测量值

                cMeasuringPnt.dT = cPntData.F.dActualValue;

                // dT, the F actual value, goes to the Z field when the nominal normal is within
                // about 2.6 degrees of the Z axis (|K| >= 0.999), and to the XY field otherwise;
                // the other field is set to 10. Example: K = -1 sets dZT to dT and dXYT to 10.
                if (enumStep.MeaPnt == eStep)
                {
                    if (Math.Abs(cPntData.K.dNormalValue) >= 0.999)
                    {
                        cMeasuringPnt.dZT = cMeasuringPnt.dT;
                        cMeasuringPnt.dXYT = 10;
                    }
                    else
                    {
                        cMeasuringPnt.dXYT = cMeasuringPnt.dT;
                        cMeasuringPnt.dZT = 10;
                    }

                    // dSpartAct keeps the signed dT of largest magnitude. Example: if it holds
                    // -0.3, a dT of 0.2 leaves it unchanged, while a dT of -0.5 replaces it.
                    if (Math.Abs(cMeasuringPnt.dT) > Math.Abs(dSpartAct))
                    {
                        dSpartAct = cMeasuringPnt.dT;
                    }
                }
                else if (enumStep.PcsFirstPnt == eStep || enumStep.PcsPnt == eStep)
                {
                    //不输出坐标系点元素信息
                    if (!cConfig.bOutputPcsPoint)
                    {
                        // In the coordinate point steps, the element is hidden unless
                        // cConfig.bOutputPcsPoint is set.
                        cPnt.cPara.bDisplay = false;
                    }
                }

                if (cConfig.bOutputNodeModeDef)
                {
                    cPnt.cNoteData.eOutMode = enumNoteOutMode.Default;
                }

                // nMeasuredRepCount counts only the elements for which AddElement returns a
                // positive result.
                if (0 < cWorkSpace.AddElement(cPnt))
                {
                    nMeasuredRepCount++;
                }

                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Turns off output for X, Y, Z, I, J and K and leaves F as the only output item set here.
        /// </summary>
        void SetPointDefulatOutPutItem(CPointData cPointData)
        {
            cPointData.X.bOutput = false;
            cPointData.Y.bOutput = false;
            cPointData.Z.bOutput = false;
            cPointData.I.bOutput = false;
            cPointData.J.bOutput = false;
            cPointData.K.bOutput = false;
            cPointData.F.bOutput = true;
        }

        /// <summary>
        /// 根据名字刷新列表中点的拟合结果
        /// </summary>
        void RefreshDataGridViewInfoByName()
        {
            // Names starting with the coordinate prefix go to the coordinate grid, and all others
            // to the measure grid. The stored nIndex is tried first; when it is in range, that row
            // is written without checking its name. Only when it is out of range is column 1
            // searched for the name, and the first match gets dT in column 4. When nothing
            // matches, both grids stay unchanged.
            string sTmpName = "";
            if (cMeasuringPnt.sName.StartsWith(cElectordAnalies.sPcsPerfix))
            {
                int nRowCount = CtrlDGV_CoordinatePoint.Rows.Count;

                if (cMeasuringPnt.nIndex >= 0 && cMeasuringPnt.nIndex < nRowCount)
                {
                    CtrlDGV_CoordinatePoint.Rows[cMeasuringPnt.nIndex].Cells[4].Value = cMeasuringPnt.dT.ToString(CPubData.ShowNumber);
                    return;
                }

                for (int nIndex = 0; nIndex < nRowCount; nIndex++)
                {
                    sTmpName = CtrlDGV_CoordinatePoint.Rows[nIndex].Cells[1].Value.ToString();
                    if (cMeasuringPnt.sName == sTmpName)
                    {
                        CtrlDGV_CoordinatePoint.Rows[nIndex].Cells[4].Value = cMeasuringPnt.dT.ToString(CPubData.ShowNumber);
                        return;
                    }
                }
            }
            else
            {
                int nRowCount = CtrlDGV_MeasurePoint.Rows.Count;

                if (cMeasuringPnt.nIndex >= 0 && cMeasuringPnt.nIndex < nRowCount)
                {
                    CtrlDGV_MeasurePoint.Rows[cMeasuringPnt.nIndex].Cells[4].Value = cMeasuringPnt.dT.ToString(CPubData.ShowNumber);
                    return;
                }

                for (int nIndex = 0; nIndex < nRowCount; nIndex++)
                {
                    sTmpName = CtrlDGV_MeasurePoint.Rows[nIndex].Cells[1].Value.ToString();
                    if (cMeasuringPnt.sName == sTmpName)
                    {
                        CtrlDGV_MeasurePoint.Rows[nIndex].Cells[4].Value = cMeasuringPnt.dT.ToString(CPubData.ShowNumber);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Re-analyses the coordinate points only when bPcsPntModified is set, and refills the
        /// coordinate grid when the analysis returns 0. The flag is cleared whatever the result, so
        /// a failed analysis is not tried again until something sets the flag; the method always
        /// returns 0.
        /// </summary>
        int UpdatePcsPointList()
        {
            if (!bPcsPntModified)
            {
                return 0;
            }

            int nRet = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList, 0);
            if (0 == nRet)
            {
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            }

            bPcsPntModified = false;
            return 0;
        }

        /// <summary>
        /// Only plan paths are drawn; any other path type is ignored, and nothing is added or
        /// refreshed.
        /// </summary>
        void DisplayPath(CPnt pnt, bool bTGPoint = true, enumPathType eType = enumPathType.Plan)
        {
            if (enumPathType.Plan == eType)
            {
                cServerFunction.Path_AddPoint(pnt.X, pnt.Y, pnt.Z, bTGPoint, (int)eType);
                cServerFunction.Path_Refresh(0);
            }
        }

        /// <summary>
        /// Clears the markers, brings cPcsPntList up to date and draws it either as balls or as a
        /// yellow path. The path order depends on cConfig.bFirstAbutment, and lastPnt means
        /// something different in each branch: the previous point in the first, the next point in
        /// the second.
        /// </summary>
        void DisplayPcsPath(bool bBall = false)
        {
            cServerFunction.DeletePointMarker(0, 0, true);
            UpdatePcsPointList();

            if (0 >= cPcsPntList.Count)
            {
                return;
            }

            if (bBall)
            {
                cServerFunction.showElectordPointBall(enumElectordPointType.PCSPnt, cPcsPntList);
            }//显示小球
            else
            {
                cServerFunction.SetPathShowMode(1, System.Drawing.Color.Yellow);
                CElectordPoint lastPnt = null;
                if (cConfig.bFirstAbutment)
                {
                    // In first-abutment order, each point gets an optional safety point before, a
                    // neighbour point for JumpPoint states, an approach point, the touch point,
                    // the back point, and then an optional safety point after.
                    foreach (CElectordPoint cPnt in cPcsPntList)
                    {
                        if (enumPointState.SnakeMeasureUnValid == cPnt.eState || enumPointState.RunValid == cPnt.eState)
                        {
                            cServerFunction.Path_AddPoint(cPnt.cSaftyPoint.X, cPnt.cSaftyPoint.Y, cPnt.cSaftyPoint.Z, false, 2);
                        }

                        if (cPnt.eState == enumPointState.JumpPoint)
                        {
                            CPnt cNeighPnt = new CPnt();
                            if (OptPCSNeighbourPnts(lastPnt, cPnt, ref cNeighPnt) >= 0)
                            {
                                cServerFunction.Path_AddPoint(cNeighPnt.X, cNeighPnt.Y, cNeighPnt.Z, false, 2);
                            }
                        }

                        // The first point has no previous point, so its approach comes from
                        // dFirstPcsPntSearchDistance along its normal instead of from its back
                        // point. Example: point (0,0,0), normal (0,0,1) and distance 5 give an
                        // approach at (0,0,5).
                        if (null == lastPnt)
                        {
                            //计算尾点位置
                            double dDistance = cElectordAnalies.dFirstPcsPntSearchDistance;

                            double x = cPnt.cPnt.X + dDistance * cPnt.cVec.I;
                            double y = cPnt.cPnt.Y + dDistance * cPnt.cVec.J;
                            double z = cPnt.cPnt.Z + dDistance * cPnt.cVec.K;

                            cServerFunction.Path_AddPoint(x, y, z, false, 2);
                        }
                        else
                        {
                            cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);
                        }

                        cServerFunction.Path_AddPoint(cPnt.cPnt.X, cPnt.cPnt.Y, cPnt.cPnt.Z, true,1);
                        cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);

                        // A safety point ends the segment after an invalid snake measure, an End
                        // state, or the last point in the list.
                        if (enumPointState.SnakeMeasureUnValid == cPnt.eState || enumPointState.End == cPnt.eState || cPnt == cPcsPntList.Last())
                        {
                            cServerFunction.Path_AddPoint(cPnt.cSaftyPoint.X, cPnt.cSaftyPoint.Y, cPnt.cSaftyPoint.Z, false, 2);
                        }

                        lastPnt = cPnt;
                    }
                }
                else
                {
                    // Here lastPnt holds the next point, or null at the end, and bSafe carries a
                    // request from one point to the next to start at its safety point.
                    lastPnt = null;
                    CElectordPoint cCurPnt = null;
                    bool bSafe = false;
                    for (int i = 0; i < cPcsPntList.Count; i++)
                    {
                        cCurPnt = cPcsPntList[i];

                        if (i + 1 < cPcsPntList.Count)
                        {
                            lastPnt = cPcsPntList[i + 1];
                        }
                        else
                        {
                            lastPnt = null;
                        }

                        //上次测量无效或第一个测量，增加安全路径
                        if ((enumPointState.SnakeMeasureUnValid == cCurPnt.eState || enumPointState.End == cCurPnt.eState || i == 0| bSafe))
                        {
                            // The safety point comes first for the first point, after an invalid
                            // snake measure or End state, or when the previous point asked for it
                            // through bSafe.
                            cServerFunction.Path_AddPoint(cCurPnt.cSaftyPoint.X, cCurPnt.cSaftyPoint.Y, cCurPnt.cSaftyPoint.Z, false, 2);
                        }

                        cServerFunction.Path_AddPoint(cCurPnt.cBackPoint.X, cCurPnt.cBackPoint.Y, cCurPnt.cBackPoint.Z, false, 2);
                        cServerFunction.Path_AddPoint(cCurPnt.cPnt.X, cCurPnt.cPnt.Y, cCurPnt.cPnt.Z, true, 1);
                        cServerFunction.Path_AddPoint(cCurPnt.cBackPoint.X, cCurPnt.cBackPoint.Y, cCurPnt.cBackPoint.Z, false, 2);
                        bSafe = false;

                        if (cCurPnt.eState == enumPointState.JumpPoint)
                        {
                            CPnt cNeighPnt = new CPnt();
                            if (OptPCSNeighbourPnts(lastPnt, cCurPnt, ref cNeighPnt) >= 0)
                            {
                                cServerFunction.Path_AddPoint(cNeighPnt.X, cNeighPnt.Y, cNeighPnt.Z, false, 2);
                            }
                        }

                        // A probe change between this point and the next sets bSafe, so the next
                        // point is approached through its safety point.
                        if (null != lastPnt && lastPnt.sProbeName != cCurPnt.sProbeName)
                        {
                            bSafe = true;
                        }

                        // After the touch, a safety point is added when this point is an invalid
                        // snake measure or RunValid; otherwise, one is added when the next point
                        // is an invalid snake measure or Jump.
                        if (enumPointState.SnakeMeasureUnValid == cCurPnt.eState || enumPointState.RunValid == cCurPnt.eState)
                        {
                            //最后一点增加安全点
                            cServerFunction.Path_AddPoint(cCurPnt.cSaftyPoint.X, cCurPnt.cSaftyPoint.Y, cCurPnt.cSaftyPoint.Z, false, 2);
                        }
                        else
                        {
                            if (null != lastPnt)
                            {
                                if (enumPointState.SnakeMeasureUnValid == lastPnt.eState || enumPointState.Jump == lastPnt.eState)
                                {
                                    cServerFunction.Path_AddPoint(cCurPnt.cSaftyPoint.X, cCurPnt.cSaftyPoint.Y, cCurPnt.cSaftyPoint.Z, false, 2);
                                }
                            }
                        }
                    }
                }
                cServerFunction.Path_Refresh();
            }
        }

        /// <summary>
        /// Returns before deleting markers when the list is empty, so old markers stay. Each
        /// selected measure point is drawn in red as safety, back, touch, back, safety; unselected
        /// points are left out.
        /// </summary>
        void DisplayMeaPath(bool bBall = false)
        {
            if (0 >= cMeaPntList.Count)
            {
                return;
            }

            cServerFunction.DeletePointMarker(0, 0, true);
            if (bBall)
            {
                cServerFunction.showElectordPointBall(enumElectordPointType.MeaPnt, cMeaPntList);
            }//显示小球
            else
            {
                cServerFunction.SetPathShowMode(1, System.Drawing.Color.Red);

                foreach (CElectordPoint cPnt in cMeaPntList)
                {
                    if (cPnt.bSelected)
                    {
                        cServerFunction.Path_AddPoint(cPnt.cSaftyPoint.X, cPnt.cSaftyPoint.Y, cPnt.cSaftyPoint.Z, false, 2);
                        cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);
                        cServerFunction.Path_AddPoint(cPnt.cPnt.X, cPnt.cPnt.Y, cPnt.cPnt.Z,true,1);
                        cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);
                        cServerFunction.Path_AddPoint(cPnt.cSaftyPoint.X, cPnt.cSaftyPoint.Y, cPnt.cSaftyPoint.Z, false, 2);
                    }
                }
                cServerFunction.Path_Refresh();
            }
        }

        /// <summary>
        /// A right-click on a data cell (not a header, whose index is -1) clears the grid's
        /// selection, selects just that row and opens the measure point menu at the cursor.
        /// </summary>
        private void CtrlDGV_MeasurePoint_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //弹出右键快捷菜单
            if (System.Windows.Forms.MouseButtons.Right == e.Button && e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dgv = sender as DataGridView;
                CancelDataGridViewSelectedRows(dgv);
                dgv.Rows[e.RowIndex].Selected = true;
                CtrlMenu_MeaPointListOperate.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }
    }

}
