/*
 * Runs the electrode measurement sequence on this form, in three stages: the start point of the
 * workpiece coordinate system, the remaining coordinate points, and then the measure points. Each
 * Start method builds a new point element and fills its motion command list. It then passes that
 * list to cMoveCtl.Excu, with MeasureMoveStoped as the stop callback and CreatePointElement2 as
 * the measured-points callback. MeasureMoveStoped picks a handler from eStep and
 * cConfig.bFirstAbutment. That handler either repeats the measurement, fails the run, or advances
 * nCurrentRunningIndex and moves eStep from PcsFirstPnt to PcsPnt, then MeaPnt, then Idle. The
 * methods share cMeasuringGeoPnt, nMeasuringGeoPntState, nCurrentRunningIndex, sDirect, dOX/dOY,
 * dFantness, dAngle and the cConfig offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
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
        /// 第一个点建立坐标系
        /// </summary>
        private int StartMeasurePcsFirstPntMode2(CElectordPoint cNextPt, CElectordPoint cCurPt, bool bFirst)
        {
            // Builds a touch-mode, one-point, manual-path element with the electrode point's
            // nominal XYZ and IJK. cCmds is that element's own command list, so every move
            // appended below goes into the element's creation data. The list is cleared first so
            // that nothing from an earlier run is left in it.
            cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.Normal.ToString()) as CPoint;
            cMeasuringGeoPnt.cPara.sName = cCurPt.sName;
            cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cCurPt.cPnt.X;
            cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cCurPt.cPnt.Y;
            cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cCurPt.cPnt.Z;
            cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cCurPt.cVec.I;
            cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cCurPt.cVec.J;
            cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cCurPt.cVec.K;
            cMeasuringGeoPnt.cCreateData.AutoTouch().eMode = enumCreateMode.Touch;
            cMeasuringGeoPnt.cCreateData.AutoTouch().nPntNum = 1;
            cMeasuringGeoPnt.cCreateData.AutoTouch().bManualPath = true;
            List<CPartData> cCmds = cMeasuringGeoPnt.cCreateData.AutoTouch().cPartDataList;
            cCmds.Clear();

            // Only on the first point of a run: reads the machine's current position. If the probe
            // is below the point's safety Z, it first rises straight up at the current XY, so that
            // the following horizontal moves start from safety height.
            if (nCurrentRunningIndex == 0)
            {
                //second position, move up
                double x = 0, y = 0, z = 0;
                cMoveCtl.GetCurrentPosition(ref x, ref y, ref z, false);
                if (z < cCurPt.cSaftyPoint.Z)
                {
                    cCmds.Add(new CPartData(x, y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));
                }
            }

            // Goes to the safety point before the touch when the point is Safty or Direct, when
            // the caller passes bFirst, or when the previous call found a probe change and set
            // bProbeDifferent.
            if (cCurPt.eState == enumPointState.Safty || cCurPt.eState == enumPointState.Direct || bFirst || bProbeDifferent)
            {
                // move to safty position
                cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));
            }
            // move to measure point
            cCmds.Add(new CPartData(cCurPt.cPnt.X, cCurPt.cPnt.Y, cCurPt.cPnt.Z, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K));

            // Marks the nominal touch position on the model; the old ball is stopped first so that
            // only one is shown.
            cServerFunction.StopFlashBall();
            cServerFunction.SetFlashBall(cCurPt.cPnt.X, cCurPt.cPnt.Y, cCurPt.cPnt.Z);

            // bProbeDifferent has now been used for this point's approach, so it is cleared here.
            // It is set again below if the next point needs a different probe, which makes the
            // next call approach through its safety point.
            bProbeDifferent = false;
            // move to sencond neighbour point (safty position) ;
            if (cCurPt.eState == enumPointState.Neighbour)
            {
                CPnt cSeNeighPnt = new CPnt();
                // For a Neighbour point, OptPCSNeighbourPnts works out an intermediate point from
                // the next and current points. The move is added only when it returns a
                // non-negative value; otherwise the path goes straight on.
                if (OptPCSNeighbourPnts(cNextPt, cCurPt, ref cSeNeighPnt) >= 0)
                {
                    cCmds.Add(new CPartData(cSeNeighPnt.X, cSeNeighPnt.Y, cSeNeighPnt.Z, enumCmd.MCall.ToString()));
                }
            }
            if (cNextPt != null && cNextPt.sProbeName != cCurPt.sProbeName)
            {
                // 下一个测头与当前测头不同
                bProbeDifferent = true;
            }

            // Retracts to safety after the touch if this point is End or First, or if the next
            // point is End or Direct. With no next point and any other state, the probe stays at
            // the touch position.
            if (cCurPt.eState == enumPointState.End || cCurPt.eState == enumPointState.First)
            {
                // move to safty position
                cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));
            }
            else if (cNextPt != null)
            {
                if (cNextPt.eState == enumPointState.End || cNextPt.eState == enumPointState.Direct)
                {
                    // move to safty position
                    cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));
                }
            }
            // The stop handlers treat a negative state as a failed point, so -99 marks the point
            // as unmeasured before the move starts.
            nMeasuringGeoPntState = -99;
            cMoveCtl.Excu(this, cCmds, new EventMoveStop(MeasureMoveStoped), new EventMeasuredPntsDone(CreatePointElement2));
            return 0;
        }
        /// <summary>
        /// 测量工件坐标系的点
        /// </summary>
        private int StartMeasurePcsPnt(CElectordPoint cBeforePt, CElectordPoint cCurPt, double dtx, double dty,double dtz  ,bool blast)
        {
            // Same element set-up as the first-point method, but every machine target below has
            // (dtx, dty, dtz) subtracted. The nominal values and the flash ball stay at the
            // uncorrected position. For example, safety Z 50 with dtz 2 sends the probe to Z 48.
            cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.Normal.ToString()) as CPoint;
            cMeasuringGeoPnt.cPara.sName = cCurPt.sName;
            cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cCurPt.cPnt.X;
            cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cCurPt.cPnt.Y;
            cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cCurPt.cPnt.Z;
            cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cCurPt.cVec.I;
            cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cCurPt.cVec.J;
            cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cCurPt.cVec.K;
            cMeasuringGeoPnt.cCreateData.AutoTouch().eMode = enumCreateMode.Touch;
            cMeasuringGeoPnt.cCreateData.AutoTouch().nPntNum = 1;
            cMeasuringGeoPnt.cCreateData.AutoTouch().bManualPath = true;
            List<CPartData> cCmds = cMeasuringGeoPnt.cCreateData.AutoTouch().cPartDataList;
            cCmds.Clear();
            // The approach goes through safety only for Safty and End points. This differs from
            // the first-point method, which also uses Direct and the probe-change flag here.
            if (cCurPt.eState == enumPointState.Safty || cCurPt.eState == enumPointState.End)
            { 
                //move to safty position
                cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X - dtx, cCurPt.cSaftyPoint.Y - dty, cCurPt.cSaftyPoint.Z - dtz, enumCmd.MCall.ToString()));
            }
            // move to sencond neighbour point (safty position) ;
            if (cCurPt.eState == enumPointState.Neighbour)
            {
                CPnt cSeNeighPnt = new CPnt();
                // Unlike the first-point method, the neighbour point here is worked out from the
                // point before, not the next one.
                if (OptPCSNeighbourPnts(cBeforePt, cCurPt, ref cSeNeighPnt) >= 0)
                {
                    cCmds.Add(new CPartData(cSeNeighPnt.X - dtx, cSeNeighPnt.Y - dty, cSeNeighPnt.Z - dtz, enumCmd.MCall.ToString()));
                }
            }
            cCmds.Add(new CPartData(cCurPt.cPnt.X - dtx, cCurPt.cPnt.Y - dty, cCurPt.cPnt.Z - dtz, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K));

            //display the point to model
            cServerFunction.StopFlashBall();
            cServerFunction.SetFlashBall(cCurPt.cPnt.X, cCurPt.cPnt.Y, cCurPt.cPnt.Z);

            // The retract goes to safety for Safty and Direct points, or when blast marks the last
            // point of the list.
            if (cCurPt.eState == enumPointState.Safty || cCurPt.eState == enumPointState.Direct || blast)
            {
                //move to safty position
                cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X - dtx, cCurPt.cSaftyPoint.Y - dty, cCurPt.cSaftyPoint.Z - dtz, enumCmd.MCall.ToString()));

            }
            nMeasuringGeoPntState = -99;
            cMoveCtl.Excu(this, cCmds, new EventMoveStop(MeasureMoveStoped), new EventMeasuredPntsDone(CreatePointElement2));

            // In manual coordinate mode, the operator prompt is shown after the motion has been
            // handed off.
            if (CtrlCB_CoordinateManualMode.Checked)
            {
                string sInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.PleaseMeasureOnePointByHand.ToString(), "请手动在指示位置采一个点");
                cFormRun.SetInfoDis(sInfo);
            }

            return 0;
        }
        /// <summary>
        /// 测量测点
        /// </summary>
        private int StartMeasureMeaPnt(CElectordPoint cCurPt)
        {
            // Every measure point follows safety, touch, safety. The optional lift from the
            // current position and the final park move go before and after that pattern.
            cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.Normal.ToString()) as CPoint;
            cMeasuringGeoPnt.cPara.sName = cCurPt.sName;
            cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cCurPt.cPnt.X;
            cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cCurPt.cPnt.Y;
            cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cCurPt.cPnt.Z;
            cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cCurPt.cVec.I;
            cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cCurPt.cVec.J;
            cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cCurPt.cVec.K;
            cMeasuringGeoPnt.cCreateData.AutoTouch().eMode = enumCreateMode.Touch;
            cMeasuringGeoPnt.cCreateData.AutoTouch().nPntNum = 1;
            cMeasuringGeoPnt.cCreateData.AutoTouch().bManualPath = true;
            List<CPartData> cCmds = cMeasuringGeoPnt.cCreateData.AutoTouch().cPartDataList;
            cCmds.Clear();

            // bFirstMeasurePnt is cleared here, so the lift from the current position happens once
            // per measuring run.
            if (bFirstMeasurePnt)
            {
                //second position, move up
                double x = 0, y = 0, z = 0;
                cMoveCtl.GetCurrentPosition(ref x, ref y, ref z, false);
                if (z < cCurPt.cSaftyPoint.Z)
                {
                    cCmds.Add(new CPartData(x, y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));
                }
                bFirstMeasurePnt = false;
            }
            //second position, move up
            cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));

            // move to measure point
            cCmds.Add(new CPartData(cCurPt.cPnt.X, cCurPt.cPnt.Y, cCurPt.cPnt.Z, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K));

            //second position, move up
            cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, cCurPt.cSaftyPoint.Z, enumCmd.MCall.ToString()));

            // After the last measure point, and only if a safety position is configured, the
            // configured XYZ is passed through GetCurXYZ with mode 0. The probe then changes
            // height to that Z above this point's safety XY and moves across to the resulting XY.
            if (sLastPntName == cCurPt.sName && cConfig.bSaftyPosiUsed)
            {
                double x = cConfig.dSaftyPosiX;
                double y = cConfig.dSaftyPosiY;
                double z = cConfig.dSaftyPosiZ; ;
                cWorkSpace.cPcsMange.GetCurXYZ(ref x, ref y, ref z, 0);

                //second position, move up
                cCmds.Add(new CPartData(cCurPt.cSaftyPoint.X, cCurPt.cSaftyPoint.Y, z, enumCmd.MCall.ToString()));

                //second position, move up
                cCmds.Add(new CPartData(x, y, z, enumCmd.MCall.ToString()));
            }
            nMeasuringGeoPntState = -99;
            cMoveCtl.Excu(this, cCmds, new EventMoveStop(MeasureMoveStoped), new EventMeasuredPntsDone(CreatePointElement2));
            return 0;
        }

        /// <summary>
        /// Same stop-then-set pair the Start methods use to mark a position on the model.
        /// </summary>
        private void FlashBall(double dx, double dy, double dz)
        {
            cServerFunction.StopFlashBall();
            cServerFunction.SetFlashBall(dx, dy, dz);
        }

        private void MeasurePcsFirstMode2Stoped()
        {
            // A value of 1 repeats this step's measurement and returns without advancing. A value
            // of 2 checks the result and records deviations. Any other value skips both checks and
            // advances.
            if (1 == this.nRotateProbe)
            {
                MeasurePcsFirstMode2();
                return;
            }
            if (2 == this.nRotateProbe)
            {
                cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                // A still-negative state means the touch did not produce a point, so the whole run
                // ends and an error is shown.
                if (nMeasuringGeoPntState < 0)
                {
                    EndMeasure();
                    //坐标系点测量失败！
                    string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.ElectordPointMeasureFail.ToString(), "测量坐标系点出错!");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                    return;
                }
                // IndexOf > 0 matches an X anywhere except the first character of the name.
                // sDirect records which axes have been touched so far.
                if (cMeasuringPnt.sName.IndexOf("X") > 0)
                {
                    // On a repeated X touch, the deviation with the larger magnitude is kept. For
                    // example, actual minus nominal 0.03 and then -0.05 leaves dOX at -0.05,
                    // because 0.05 > 0.03.
                    if (this.sDirect.IndexOf("X") >= 0)
                    {
                        double dTemp = cMeasuringGeoPnt.cData.NormGeo().X.dActualValue - cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue;
                        if (Math.Abs(dTemp) > Math.Abs(dOX))
                        {
                            dOX = dTemp;
                        }
                    }
                    else
                    {
                        dOX = cMeasuringGeoPnt.cData.NormGeo().X.dActualValue - cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue;
                    }
                    this.sDirect += "X";
                }
                // Y deviations are collected into dOY by the same rule.
                if (cMeasuringPnt.sName.IndexOf("Y") > 0)
                {
                    if (this.sDirect.IndexOf("Y") >= 0)
                    {
                        double dTemp = cMeasuringGeoPnt.cData.NormGeo().Y.dActualValue - cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue;
                        if (Math.Abs(dTemp) > Math.Abs(dOY))
                        {
                            dOY = dTemp;
                        }
                    }
                    else
                    {
                        dOY = cMeasuringGeoPnt.cData.NormGeo().Y.dActualValue - cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue;
                    }
                    this.sDirect += "Y";
                }
            }

            nCurrentRunningIndex++;
            // Once both an X and a Y point have been seen, the first-point stage is finished.
            // eStep moves to PcsPnt, and sDirect is cleared for the next run.
            if (this.sDirect.IndexOf("Y") >= 0 && this.sDirect.IndexOf("X") >= 0)
            {
                eStep = enumStep.PcsPnt;
                this.sDirect = "";
            }
            cFormRun.NodeFinished(false, false);
        }
        private void MeasurePcsFirstPointStoped()
        {
            // Repeat and check follow the same 1/2 pattern as the mode-2 handler. Here the check
            // is AfterMeasuredPcsFirstPoint, which also queues the coordinate correction.
            if (1 == this.nRotateProbe)
            {
                MeasurePcsFirstPoint();
                return;
            }
            if (2 == this.nRotateProbe)
            {
                if (AfterMeasuredPcsFirstPoint() < 0)
                {
                    EndMeasure();
                    ////坐标系起始点测量失败！
                    string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.ElectordFirstPointMeasureFail.ToString(), "测量第一个点出错!");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                    return;
                }
            }
            // Unlike mode 2, a single start point is enough to move on to the coordinate points.
            eStep = enumStep.PcsPnt;
            nCurrentRunningIndex++;
            cFormRun.NodeFinished(false, false);
        }
        private void MeasurePcsPointStoped()
        {
            // A value of 1 repeats this point. A value of 2 fails the run on a negative state.
            // Either way the index then moves to the next coordinate point.
            if (1 == this.nRotateProbe)
            {
                MeasurePcsPoint();
                return;
            }
            if (2 == nRotateProbe)
            {
                cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                if (nMeasuringGeoPntState < 0)
                {
                    EndMeasure();
                    //坐标系点测量失败！
                    string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.ElectordPointMeasureFail.ToString(), "测量坐标系点出错!");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                    return;
                }
            }

            nCurrentRunningIndex++;
            // The index has gone past the last coordinate point, so the coordinate stage is done.
            if (cPcsPntList.Count <= nCurrentRunningIndex)
            {
                //all of pcs point measured'
                cFormRun.NodeFinished(false, false);


                // In measure-only mode, only the flatness is computed, from the measured Z points.
                // Otherwise the coordinate system is built, and a failure there ends the run.
                if (CtrlCB_CoordinateOnlyMeasure.Checked)
                {
                    CalculatePcsData();
                }
                else
                {
                    //if not only measure, setup the coordinate...
                    int nRunVal = SetupPcs();
                    if (nRunVal < 0)
                    {
                        EndMeasure();
                        //坐标系建立失败！
                        string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.SetUpElectordCoordinateFail.ToString(), "坐标系建立失败!");
                        CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                        return;
                    }
                }

                string sErrMsg = "";
                // If the point data is rejected, the run stops. The counters are reset so that a
                // new run starts from the first point.
                if (CheckPointData(false, true, ref sErrMsg) < 0)
                {
                    EndMeasure();
                    nCurrentRunningIndex = 0;
                    nMeasuredCount = 0;
                    nMeasuredRepCount = 0;
                    return;
                }

                // goto measure step1
                this.eStep = enumStep.MeaPnt;
                // Entering the measure stage resets the index and counters. It switches the touch
                // parameters to the measure back distance and sets normal run mode through Invoke,
                // so the mode change runs on the form's thread.
                nCurrentRunningIndex = 0;
                nMeasuredCount = 0;
                nMeasuredRepCount = 0;

                SetMeadMeasurePara();

                Del_SetRunMode fp = SetRunMode;
                this.Invoke(fp, enumMoveMode.nomal);

                return;
            }
            else
            {
                cFormRun.NodeFinished(false, false);
            }
        }
        private void MeasurePcsPointMode2Stoped()
        {
            // Same flow as MeasurePcsPointStoped; only the repeat call differs.
            if (1 == this.nRotateProbe)
            {
                MeasurePcsMode2();
                return;
            }
            if (2 == nRotateProbe)
            {
                cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                if (nMeasuringGeoPntState < 0)
                {
                    EndMeasure();
                    //坐标系点测量失败！
                    string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.ElectordPointMeasureFail.ToString(), "测量坐标系点出错!");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                    return;
                }
            }

            nCurrentRunningIndex++;
            // The same end-of-list handling as in MeasurePcsPointStoped: flatness only, or
            // coordinate set-up, then the data check and the switch to the measure stage.
            if (cPcsPntList.Count <= nCurrentRunningIndex)
            {
                //all of pcs point measured'
                cFormRun.NodeFinished(false, false);


                if (CtrlCB_CoordinateOnlyMeasure.Checked)
                {
                    CalculatePcsData();
                }
                else
                {
                    //if not only measure, setup the coordinate...
                    int nRunVal = SetupPcs();
                    if (nRunVal < 0)
                    {
                        EndMeasure();
                        //坐标系建立失败！
                        string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.SetUpElectordCoordinateFail.ToString(), "坐标系建立失败!");
                        CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                        return;
                    }
                }

                string sErrMsg = "";
                if (CheckPointData(false, true, ref sErrMsg) < 0)
                {
                    EndMeasure();
                    nCurrentRunningIndex = 0;
                    nMeasuredCount = 0;
                    nMeasuredRepCount = 0;
                    return;
                }

                // goto measure step1
                this.eStep = enumStep.MeaPnt;
                nCurrentRunningIndex = 0;
                nMeasuredCount = 0;
                nMeasuredRepCount = 0;

                SetMeadMeasurePara();

                Del_SetRunMode fp = SetRunMode;
                this.Invoke(fp, enumMoveMode.nomal);

                return;
            }
            else
            {
                cFormRun.NodeFinished(false, false);
            }
        }
        private void MeasureMeaPointStoped()
        {
            // A value of 1 repeats the measure point. A value of 2 ends the run when the point
            // failed.
            if (1 == this.nRotateProbe)
            {
                MeasureMeaPoint();
                return;
            }
            if (2 == this.nRotateProbe)
            {
                cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                if (nMeasuringGeoPntState < 0)
                {
                    EndMeasure();
                    //测量点点测量失败！
                    string errorInfo = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.ElectordAnalies.ToString(), enumToopTipKey.ElectordMeasurePointFail.ToString(), "测量测点出错!");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.No, errorInfo, ""));
                    return;
                }
            }
            nCurrentRunningIndex++;

            // A positive result from GoToNextMeasure means no measure points remain. The run ends,
            // goes Idle and the data is saved.
            if (GoToNextMeasure() > 0)
            {
                eStep = enumStep.Idle;
                nCurrentRunningIndex = 0;
                EndMeasure();
                cFormRun.NodeFinished(false, false);
                SaveData();

                // 自动打印
                if (1 == cConfig.nAutoOutputReport)
                {
                    Del_OutputReport fp = OutputReport;
                    this.BeginInvoke(fp);
                }
            }
            else
            {
                cFormRun.NodeFinished(false, false);
            }
        }

        private int CalculatePcsData()
        {
            // Offline, the method returns 0 and leaves the offsets, angle and flatness as they
            // were.
            if (cMoveCtl.isOffLine())
            {
                return 0;
            }

            // Measure-only mode builds no coordinate system, so the offsets and angle are set to
            // zero rather than left from an earlier set-up.
            cConfig.dPcsOffset[0] = 0;
            cConfig.dPcsOffset[1] = 0;
            cConfig.dPcsOffset[2] = 0;
            dAngle = 0;

            // Flatness is the highest Z point less the lowest, as in ReEvalPcsPoint. For example,
            // Z values 0, 0.02 and -0.03 give 0.05.
            double dZmax = 0;
            double dZmin = 0;
            bool bFirst = false;
            for (int i = 0; i < cPcsPntList.Count; i++)
            {
                // Contains accepts a Z anywhere in the name, while ReEvalPcsPoint requires IndexOf
                // > 0. Points with no element in the workspace are skipped, and if none are found
                // the flatness is 0.
                if (cPcsPntList[i].sName.Contains("Z"))
                {
                    CElement ele = cWorkSpace.FindEleBase(cPcsPntList[i].sName);
                    if (ele != null)
                    {
                        if (!bFirst)
                        {
                            dZmax = ele.cData.NormGeo().Z.dActualValue;
                            dZmin = dZmax;
                            bFirst = true;
                        }
                        else
                        {
                            double dz = ele.cData.NormGeo().Z.dActualValue;
                            dZmax = Math.Max(dZmax, dz);
                            dZmin = Math.Min(dZmin, dz);
                        }
                    }
                }
            }
            dFantness = dZmax - dZmin;
            return 0;
        }
        private int SetupPcs()
        {
            // Offline, it returns 0 without building a coordinate system or changing the offsets.
            if (cMoveCtl.isOffLine())
            {
                return 0;
            }

            StringBuilder sb = new StringBuilder();
            // The point names are joined with sSplitFlag, which also follows the last name. This
            // is the form SetUpElectordCoordinate receives.
            for (int i = 0; i < cPcsPntList.Count; i++)
            {
                sb.Append(cPcsPntList[i].sName);
                sb.Append(CPubData.sSplitFlag);
            }

            // backup the current pcs
            string prevPcs = cWorkSpace.cPcsMange.cPcsManageData.cActPcs.cSysData.sCoordName;
            double x0 = 0; double y0 = 0; double z0 = 0;
            double ii = 1; double jj = 0; double kk = 0;
            // Before the new system exists, the unit vector (1,0,0) of the current active system
            // is turned into origin coordinates. Comparing it later with the new X axis gives the
            // rotation.
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_IJK_To_Orige(ref ii, ref jj, ref kk);
            string sWorkName = string.Format("{0}_1", this.cConfig.sFixedPcsName);
            double dFitnessError = 0;
            // The new system is named from sFixedPcsName with "_1" added. dFantness takes the
            // returned fitness error even when the set-up fails.
            int nRunVal = cElectordCoordinate.SetUpElectordCoordinate(sWorkName, sb.ToString(), ref dFitnessError);
            this.dFantness = dFitnessError;
            // On failure, the previously active system is loaded back by name, so that later moves
            // do not use a half-built system.
            if (nRunVal < 0)
            {
                //recover the pcs
                cWorkSpace.cPcsMange.cPcsManageData.LoadPcs(prevPcs, enumPcsType.Measured);
                return nRunVal;
            }

            // update pcs node data, reflash the pcs offset.
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref x0, ref y0, ref z0);
            cConfig.dPcsOffset[0] = x0 - dPCS_OX;
            cConfig.dPcsOffset[1] = y0 - dPCS_OY;
            cConfig.dPcsOffset[2] = z0 - dPCS_OZ;

            //re-eval point data
            ReEvalPcsPoint();

            //calculate the angle error, evaluate the x direction
            double ix = 1; double jx = 0; double dXAngle = 0;
            // The old X axis, now expressed in the new system, is compared in the XY plane with
            // (1,0,0). The result is folded back by dPI when it falls outside ±dPI and then
            // converted to degrees. For example, 0.01 gives about 0.573.
            cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_IJK_To_Actuel(ref ii, ref jj, ref kk);
            CPublicHolder.cConsAlg.Coordinate_VectorAngle(ii, jj, 0, ix, jx, 0, ref dXAngle);
            dAngle = dXAngle;
            if (dAngle > CPubData.dPI)
            {
                dAngle -= CPubData.dPI;
            }
            if (dAngle < -CPubData.dPI)
            {
                dAngle += CPubData.dPI;
            }
            dAngle = dAngle * 180 / CPubData.dPI;
            return nRunVal;
        }
        private void ReEvalPcsPoint()
        {
            // Z direct evalute the z amount.
            double dZmax = 0;
            double dZmin = 0;
            bool bFirst = true;
            int nCount = 0;
            for (int i = 0; i < cPcsPntList.Count; i++)
            {
                // The cast assumes every coordinate point has a CPoint element in the workspace.
                // Each one is re-evaluated against CPublicHolder.cPcsManage before its values are
                // read.
                CElectordPoint cCurPt = cPcsPntList[i];
                CPoint cGeoPnt = cWorkSpace.FindEleBase(cCurPt.sName) as CPoint;
                cGeoPnt.EvaluateOutput(CPublicHolder.cPcsManage);

                // update the dt value to data fiel and UI
                cCurPt.dT = ((CSpecialGeometory)cGeoPnt.cData.NormGeo()).F.dActualValue;
                this.CtrlDGV_CoordinatePoint.Rows[i].Cells[4].Value = cCurPt.dT.ToString(CPubData.ShowNumber);

                this.UpdateForm(0, i, cCurPt, cGeoPnt, 0);

                //check z amount.
                if (cGeoPnt.cPara.sName.IndexOf("Z") > 0)
                {
                    double dz = cGeoPnt.cData.NormGeo().Z.dActualValue;
                    if (bFirst)
                    {
                        dZmax = dz;
                        dZmin = dz;
                        bFirst = false;
                    }
                    else
                    {
                        if (dZmax < dz)
                        {
                            dZmax = dz;
                        }

                        if (dZmin > dz)
                        {
                            dZmin = dz;
                        }
                    }
                    nCount++;
                }

                cServerFunction.RefreshNoteSet(cGeoPnt, false, enumApplyType.ElectordMode);
            }

            //重新设置Z误差
            if (nCount <= 3)
            {
                this.dFantness = Math.Abs(dZmax - dZmin);
            }
        }

        private int AfterMeasuredPcsFirstPoint()
        {
            // calculate data, eval it to work space coordinate
            if (nMeasuringGeoPntState < 0)
            {
                return -1;
            }

            // Only the third flag is set in the axis mask passed with the copied geometry data for
            // the correction program.
            bool[] bUsedCoord = { false, false, true };
            CGeoDataCell cGeo = ((CSpecialGeometory)cMeasuringGeoPnt.cData.NormGeo()).cDataCell.copy_pcs(cWorkSpace.cPcsMange);

            //线性纠表编程：使用工件坐标系的偏移方式
            cProgramOperator.AddProgram_ElectordCoordinateCorrect(cGeo, bUsedCoord);
            // When measuring a table, the Z correction is the negative Z of the first coordinate
            // point in the list. Otherwise it is the negative of dOZ.
            if (IsMeasureTable())
            {
                //测量桌子则将仪器Z平面对到工件Z平面上，以第一点的实测值为准
                double dZBase = this.cPcsPntList[0].cPnt.Z;
                cProgramOperator.AddProgram_ElectordCoordinateCorrect(0, 0, -dZBase);
            }
            else
            {
                cProgramOperator.AddProgram_ElectordCoordinateCorrect(0, 0, -dOZ);
            }


            // The coordinate touch parameters are queued after the correction, so the remaining
            // coordinate points use them.
            SetPcsMeasurePara();
            return 0;
        }

        private void SetPcsMeasurePara()
        {
            // Starts from a copy of the global point-measure parameters, then sets retract,
            // approach and search all to dPcsBackDistance.
            CMovePara cp = new CMovePara();
            CPubData.cMovePara.cPtMeasPar.CopyTo(cp.cPtMeasPar);
            cp.cPtMeasPar.dRetract = cConfig.dPcsBackDistance;
            cp.cPtMeasPar.dApproach = cConfig.dPcsBackDistance;
            cp.cPtMeasPar.dSearch = cConfig.dPcsBackDistance;
            cProgramOperator.AddProgram_MovePara("PtMeasPar", cp);
        }
        private void SetMeadMeasurePara()
        {
            // Sets only retract and approach, to dMeaBackDistance. Search keeps the value copied
            // from the global parameters.
            CMovePara cp = new CMovePara();
            CPubData.cMovePara.cPtMeasPar.CopyTo(cp.cPtMeasPar);
            cp.cPtMeasPar.dRetract = cConfig.dMeaBackDistance;
            cp.cPtMeasPar.dApproach = cConfig.dMeaBackDistance;
            cProgramOperator.AddProgram_MovePara("PtMeasPar", cp);
        }

        /// <summary>
        /// return -1 means error, need to stop; 
        /// 0 continue;
        /// 1 point measured Done
        /// </summary>
        private int MeasureMoveStoped(enumPartStatus state)
        {
            // Handlers run only while the part is Doing and not stopped; any other status ends the
            // measurement. Steps without a case, such as Idle, do nothing, and the method always
            // returns 1.
            if (state == enumPartStatus.Doing && !bStoped)
            {
                CPubData.OutTime("MeasureMoveStoped--ing");
                switch (eStep)
                {
                    // The first-abutment setting chooses between the single start-point handling
                    // and the mode-2 X/Y deviation handling, both for the start point and for the
                    // remaining coordinate points.
                    case enumStep.PcsFirstPnt:
                        {
                            if (cConfig.bFirstAbutment)
                            {
                                MeasurePcsFirstPointStoped();
                            }
                            else
                            {
                                MeasurePcsFirstMode2Stoped();
                            }
                        }
                        break;
                    case enumStep.PcsPnt:
                        if (cConfig.bFirstAbutment)
                        {
                            MeasurePcsPointStoped();
                        }
                        else
                        {
                            MeasurePcsPointMode2Stoped();
                        }
                        break;
                    case enumStep.MeaPnt:

                        MeasureMeaPointStoped();
                        break;
                }
                CPubData.OutTime("MeasureMoveStoped--end");
            }
            else
            {
                EndMeasure();
            }
            return 1;
        }
    }
}
