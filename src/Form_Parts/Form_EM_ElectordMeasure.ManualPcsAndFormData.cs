/*
 * Handles the electrode measuring form's probe-hit handling, workpiece settings and measure-point
 * lists. SetupManualAutoPcs turns probe hits from the shared CPublicHolder.cMeaPointList into a
 * correction of the fixed machine coordinate system, and GetMaterialThick reads a thickness Z from
 * the same list or from the machine position. DataToForm and FormToData move settings and point
 * lists between the form controls and an ElectordMeasure object. The point grids support deleting
 * rows, drawing a virtual probe path for one point, and greedy nearest-neighbour reordering of
 * cMeaPntList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElementCalculate;
using System.IO;

using Inspect_Model;
using Inspect_BLL;
using Inspect_DAL;
using Language_Interface;
using CodeData;
using ReportOperate;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {
        /// <summary>
        /// Returns 0 after writing a coordinate-correction program and saving the fixed coordinate
        /// system, else -1. Needs at least one usable hit on an X face, one on a Y face and one on
        /// the +Z face.
        /// </summary>
        private int SetupManualAutoPcs()
        {
            int iMeaTotalCount = CPublicHolder.cMeaPointList.Count;

            // Fewer than three hits returns at once, and the shared point list is left as it is.
            if (iMeaTotalCount < 3) //保证能够拟合出一个平面
                return -1;

            GetManualAutoPos();

            // Each hit is a probe-centre position, so the radius is stepped back along the touch
            // direction to get the surface point.
            double dR = CPubData.ProbeRadius;

            //作为新建坐标系的测量点获取
            double[] dMeaPos = new double[3];
            //对应的理论点
            double[] dTheoryPos = new double[3];

            bool bPlanesX1 = false, bPlanesX2 = false;
            bool bPlanesY1 = false, bPlanesY2 = false;
            bool bPlanesZ1 = false;

            // A direction counts as facing an axis only when that component is beyond ±0.9.
            // Directions with every component within 0.001 of zero are skipped below.
            double dTestValue = 0.9;
            double dZeroLimit = 0.001;

            double dX = 0, dY = 0, dZ = 0;
            double dI = 0, dJ = 0, dK = 0;
            CVec cTmpVec = new CVec();

            // Only the first hit per face is taken. A hit on -X after +X still overwrites
            // dMeaPos[0], but it also raises the count and so fails the check below.
            int iIntersectCount = 0;
            for (int i = 0; i < iMeaTotalCount; i++)
            {
                dX = CPublicHolder.cMeaPointList[i].X;
                dY = CPublicHolder.cMeaPointList[i].Y;
                dZ = CPublicHolder.cMeaPointList[i].Z;
                dI = CPublicHolder.cMeaPointList[i].I;
                dJ = CPublicHolder.cMeaPointList[i].J;
                dK = CPublicHolder.cMeaPointList[i].K;

                if (System.Math.Abs(dI) <= dZeroLimit
                    && System.Math.Abs(dJ) <= dZeroLimit
                    && System.Math.Abs(dK) <= dZeroLimit) // 无法判断触测方向
                    continue;
                cTmpVec.I = dI; cTmpVec.J = dJ; cTmpVec.K = dK;
                if (!bPlanesX1 && cTmpVec.I > dTestValue)
                {
                    // Surface coordinate = centre - R·I. For example, X=100, I=1, R=2 gives 98.
                    // With I=-1 the same formula gives 102.
                    dMeaPos[0] = dX - dR * cTmpVec.I;
                    dTheoryPos[0] = cManualAutoTheoryPlus.X;
                    bPlanesX1 = true;
                    iIntersectCount++;
                }
                if (!bPlanesX2 && cTmpVec.I < -dTestValue)
                {
                    dMeaPos[0] = dX - dR * cTmpVec.I;
                    dTheoryPos[0] = cManualAutoTheoryMinu.X;
                    bPlanesX2 = true;
                    iIntersectCount++;
                }
                if (!bPlanesY1 && cTmpVec.J > dTestValue)
                {
                    dMeaPos[1] = dY - dR * cTmpVec.J;
                    dTheoryPos[1] = cManualAutoTheoryPlus.Y;
                    bPlanesY1 = true;
                    iIntersectCount++;
                }
                if (!bPlanesY2 && cTmpVec.J < -dTestValue)
                {
                    dMeaPos[1] = dY - dR * cTmpVec.J;
                    dTheoryPos[1] = cManualAutoTheoryMinu.Y;
                    bPlanesY2 = true;
                    iIntersectCount++;
                }
                if (!bPlanesZ1 && cTmpVec.K > dTestValue)
                {
                    dMeaPos[2] = dZ - dR * cTmpVec.K;
                    dTheoryPos[2] = cManualAutoTheoryPlus.Z;
                    bPlanesZ1 = true;
                    iIntersectCount++;
                }
            }
            // The count must be exactly 3, one hit on X, one on Y and one on Z. Four hits, such as
            // both X faces plus Y and Z, are rejected even though every axis is covered.
            if (3 == iIntersectCount && (bPlanesX1 || bPlanesX2) && (bPlanesY1 || bPlanesY2) && bPlanesZ1)
            {
                // The CAD centre is read into the dOX/dOY/dOZ fields by ref before the machine
                // coordinate system is loaded and the correction program is added.
                double[] dOffset = new double[] { dMeaPos[0], dMeaPos[1], dMeaPos[2] };
                cServerFunction.GetCADCenterPosition(ref dOX, ref dOY, ref dOZ);
                cWorkSpace.LoadPcs(CPubData.sMachinePCS, enumPcsType.Machine);

                //实测点相对于理论点的偏移
                dOffset[0] = dOffset[0] - dTheoryPos[0];
                dOffset[1] = dOffset[1] - dTheoryPos[1];
                dOffset[2] = dOffset[2] - dTheoryPos[2];

                //-----新的坐标系相对于机械坐标系的平移量--
                double[] dFixedOffset = new double[3];
                bool[] bFixedOffset = new bool[3];
                cServerFunction.GetFixedPcsOffset(ref dFixedOffset, ref bFixedOffset);
                // Final offset = (measured - theory) + CAD centre - fixed offset. For example, X
                // 98 against theory 100, centre 50 and fixed 10 gives -2+50-10 = 38.
                dOffset[0] = dOffset[0] + dOX - dFixedOffset[0];
                dOffset[1] = dOffset[1] + dOY - dFixedOffset[1];
                dOffset[2] = dOffset[2] + dOZ - dFixedOffset[2];
                int iRet = cProgramOperator.AddProgram_ElectordCoordinateCorrect(dOffset[0], dOffset[1], dOffset[2]);
                // On this failure the point list is not cleared, unlike the other exit paths after
                // the three-point check.
                if (iRet < 0)
                {
                    return -1;
                }

                // The corrected system is saved under the configured fixed name as a machine-type
                // coordinate system. The hits are then cleared so they are not reused.
                string sPcs = string.Format("{0}", cConfig.sFixedPcsName);
                cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sPcs, sPcs, true, enumPcsType.Machine);
                CPublicHolder.cMeaPointList.ClearAll();
                return 0;
            }
            CPublicHolder.cMeaPointList.ClearAll();
            return -1;
        }

        /// <summary>
        /// Stores a material thickness in cConfig and shows it. The thickness is the Z of the last
        /// probe hit or of the current machine position, depending on
        /// cConfig.bMaterialThinknessInt.
        /// </summary>
        private void GetMaterialThick()
        {
            // The fixed coordinate system must load first. If it fails, a warning is shown and the
            // thickness stays unchanged.
            if (cWorkSpace.LoadPcs(cConfig.sFixedPcsName, enumPcsType.Machine) < 0)
            {
                string sText = string.Format(
                        CPubData.LanguageInterface.GetFormToolTip(
                                        enumModuleName.FormElectordMeasure.ToString(),
                                        enumToopTipKey.FormElectordMeasure_LoadCoordinateFail.ToString(),
                                        "加载坐标系:{0} 失败!"), 
                                        cConfig.sFixedPcsName);
                CPubData.fpShowException(new CExceptionBase(enumExcType.Warning, sText, ""));
                return;
            }
            double dX = 0, dY = 0, dZ = 0;
            if (true == cConfig.bMaterialThinknessInt)
            {
                int iTotalListCount = CPublicHolder.cMeaPointList.Count;
                if (iTotalListCount < 1) //至少存在一个测量点
                {
                    MessageBox.Show(this, "获得料厚:请在基台上打一个点！");
                    return;
                }
                // Only the most recent hit is used. Its coordinates go through GetCurXYZ by ref
                // before Z is taken, and then all hits are cleared.
                dX = CPublicHolder.cMeaPointList[iTotalListCount - 1].X;
                dY = CPublicHolder.cMeaPointList[iTotalListCount - 1].Y;
                dZ = CPublicHolder.cMeaPointList[iTotalListCount - 1].Z;
                CPublicHolder.cPcsManage.GetCurXYZ(ref dX, ref dY, ref dZ, 0);
                CPublicHolder.cMeaPointList.ClearAll();
            }
            else
            {
                cMoveCtl.GetCurrentPosition(ref dX, ref dY, ref dZ, false);
            }

            cConfig.dMaterialThickness = dZ;
            // Shown with one decimal, so 12.34 displays as "12.3". DataToForm formats the same
            // value with CPubData.ShowNumber instead.
            CtrlTB_MaterialThick.Text = dZ.ToString("0.0");
        }

        private void CtrlLab_WorkpieceName_Click(object sender, EventArgs e)
        {
            // The chosen directory is not used here. The config file is written afterwards and the
            // module file list reloaded.
            string sDir = "";
            ShowDialogToSelectDirectory(ref sDir);
            cConfig.WriteConfigFile(cServerFunction.GetElectordConfigFileFullPath());
            GetModuleFile();
        }

        /// <summary>
        /// Fills the controls from a stored measurement. When bClearFilterPara is false, only the
        /// workpiece selection and the point lists are applied.
        /// </summary>
        public void DataToForm(ElectordMeasure electordMeasure, bool bClearFilterPara = true)
        {
            if (electordMeasure == null)
            {
                return;
            }
            // An empty name clears the combo selection instead of selecting an empty item.
            if ("" == electordMeasure.sWorkpieceName)
            {
                CtrlComb_WorkpieceName.SelectedItem = null;
            }
            else
            {
                CtrlComb_WorkpieceName.SelectedItem = electordMeasure.sWorkpieceName;
            }
            if ("" == electordMeasure.sWorkpieceNo)
            {
                CtrlComb_WorkpieceNo.SelectedItem = null;
            }
            else
            {
                CtrlComb_WorkpieceNo.SelectedItem = electordMeasure.sWorkpieceNo;
            }
            CtrlComb_WorkpieceNo.Refresh();
            if (true == bClearFilterPara)
            {
                CtrlTB_MaterialThick.Text = electordMeasure.dMaterialThickness.ToString(CPubData.ShowNumber);

                CtrlCB_WorkpieceAutomaticAngle.Checked = electordMeasure.bAutomaticAngle;
                CtrlCB_WorkpieceAutoAnalyse.Checked = electordMeasure.bAutoAnalyse;
                CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = electordMeasure.bCoordinateAccurateEstablishCoordinate;
                // In automatic configuration these two options are forced off, whatever the stored
                // values say.
                if (cConfig.bAutomatic)
                {
                    CtrlCB_WorkpieceAutoAnalyse.Checked = false;
                    CtrlCB_CoordinateAccurateEstablishCoordinate.Checked = false;
                }
                CtrlCB_CoordinateAutomaticMode.Checked = electordMeasure.bAutomaticMode;
                CtrlCB_CoordinateManualMode.Checked = electordMeasure.bManualMode;
                CtrlCB_CoordinateMode.Checked = electordMeasure.bCoordinateMode;

                CtrlCB_MeasureManualPickPoint.Checked = electordMeasure.bPickPoint;
                CtrlCB_MeasureManualLeiWei.Checked = electordMeasure.bRibSurfaceAnalyse;

                CtrlCB_MeasureUseColorPlane.Checked = electordMeasure.bUseColorPlane;
                CtrlCB_MeasureUseColor1.Checked = electordMeasure.bUseColor1;
                CtrlCB_MeasureUseColor2.Checked = electordMeasure.bUseColor2;
                CtrlCB_MeasureUseColor3.Checked = electordMeasure.bUseColor3;
                CtrlCB_MeasureUseColor4.Checked = electordMeasure.bUseColor4;
                CtrlCB_MeasureUseColor5.Checked = electordMeasure.bUseColor5;

                CtrlPB_Color1.BackColor = electordMeasure.cColor1;
                CtrlPB_Color2.BackColor = electordMeasure.cColor2;
                CtrlPB_Color3.BackColor = electordMeasure.cColor3;
                CtrlPB_Color4.BackColor = electordMeasure.cColor4;
                CtrlPB_Color5.BackColor = electordMeasure.cColor5;

                CtrlTB_MeasureArea.Text =
                    electordMeasure.dMeasureArea.ToString(CPubData.ShowNumber);
                CtrlTB_MeasureOutRadius.Text =
                    electordMeasure.dMeasureOutRadius.ToString(CPubData.ShowNumber);
                CtrlTB_MeasureInRadius.Text =
                    electordMeasure.dMeasureInRadius.ToString(CPubData.ShowNumber);
                CtrlTB_MeasureOffset.Text =
                    electordMeasure.dMeasureOffset.ToString(CPubData.ShowNumber);

            }

            // The lists are shared by reference with the passed object, not copied. Marking the
            // points selected below therefore changes that object's points too.
            cPcsPntList = electordMeasure.cPcsPntList;
            cMeaPntList = electordMeasure.cMeaPntList;

            foreach (CElectordPoint Pnt in cMeaPntList)
            {
                Pnt.bSelected = true;
            }

            MeasurePointListToDataGridView(electordMeasure.cPcsPntList, CtrlDGV_CoordinatePoint, true);

            //刷新坐标点映射图窗口截图
            if (electordMeasure.cPcsPntList.Count > 0)
            {
                // If the first coordinate point's name contains "Z", the points are passed in list
                // order, otherwise in reverse order. Each one is copied first so
                // GetPickPointInfo's ref changes do not reach the list.
                if (electordMeasure.cPcsPntList[0].sName.Contains("Z"))
                {
                    for (int i = 0; i < electordMeasure.cPcsPntList.Count; i++)
                    {
                        CElectordPoint pnt = new CElectordPoint();
                        electordMeasure.cPcsPntList[i].CopyTo(ref pnt);
                        cServerFunction.GetPickPointInfo(enumElectordPointType.BasePoint, ref pnt);
                    }
                }
                else
                {
                    for (int i = 0; i < electordMeasure.cPcsPntList.Count; i++)
                    {
                        CElectordPoint pnt = new CElectordPoint();
                        electordMeasure.cPcsPntList[electordMeasure.cPcsPntList.Count - i - 1].CopyTo(ref pnt);
                        cServerFunction.GetPickPointInfo(enumElectordPointType.BasePoint, ref pnt);
                    }
                }
            }

            // The handler is detached while the grid is refilled so filling it by code does not
            // fire CellValueChanged, then attached again.
            CtrlDGV_MeasurePoint.CellValueChanged -= new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);
            MeasurePointListToDataGridView(electordMeasure.cMeaPntList, CtrlDGV_MeasurePoint, true);
            CtrlDGV_MeasurePoint.CellValueChanged += new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);

            for (int i = 0; i < electordMeasure.cMeaPntList.Count; i++)
            {
                CElectordPoint pnt = new CElectordPoint();
                electordMeasure.cMeaPntList[i].CopyTo(ref pnt);
                cServerFunction.GetPickPointInfo(enumElectordPointType.FeaturePoint, ref pnt);
            }
        }

        /// <summary>
        /// Copies form values into cElectordMeasure and always returns true. The point lists are
        /// stored as copies.
        /// </summary>
        private bool FormToData()
        {
            // The workpiece name and number are not written back here, and only the current lists
            // are copied.
            cElectordMeasure.dMaterialThickness = CPubData.ToDouble(CtrlTB_MaterialThick.Text);
            cElectordMeasure.bAutomaticAngle =
                CtrlCB_WorkpieceAutomaticAngle.Checked;
            cElectordMeasure.bAutoAnalyse =
                CtrlCB_WorkpieceAutoAnalyse.Checked;
            cElectordMeasure.bCoordinateAccurateEstablishCoordinate =
                CtrlCB_CoordinateAccurateEstablishCoordinate.Checked;
            cElectordMeasure.bAutomaticMode =
                CtrlCB_CoordinateAutomaticMode.Checked;
            cElectordMeasure.bManualMode =
                CtrlCB_CoordinateManualMode.Checked;
            cElectordMeasure.bUseColorPlane =
                CtrlCB_MeasureUseColorPlane.Checked;

            cElectordMeasure.bUseColor1 =
                CtrlCB_MeasureUseColor1.Checked;
            cElectordMeasure.bUseColor2 =
                CtrlCB_MeasureUseColor2.Checked;
            cElectordMeasure.bUseColor3 =
                CtrlCB_MeasureUseColor3.Checked;
            cElectordMeasure.bUseColor4 =
                CtrlCB_MeasureUseColor4.Checked;
            cElectordMeasure.bUseColor5 =
                CtrlCB_MeasureUseColor5.Checked;

            cElectordMeasure.cColor1 =
                CtrlPB_Color1.BackColor;
            cElectordMeasure.cColor2 =
                CtrlPB_Color2.BackColor;
            cElectordMeasure.cColor3 =
                CtrlPB_Color3.BackColor;
            cElectordMeasure.cColor4 =
                CtrlPB_Color4.BackColor;
            cElectordMeasure.cColor5 =
                CtrlPB_Color5.BackColor;

            cElectordMeasure.bPickPoint =
                CtrlCB_MeasureManualPickPoint.Checked;
            cElectordMeasure.bRibSurfaceAnalyse =
                CtrlCB_MeasureManualLeiWei.Checked;
            cElectordMeasure.bCoordinateMode = CtrlCB_CoordinateMode.Checked;

            cElectordMeasure.dMeasureArea = CPubData.ToDouble(CtrlTB_MeasureArea.Text);
            cElectordMeasure.dMeasureOutRadius = CPubData.ToDouble(CtrlTB_MeasureOutRadius.Text);
            cElectordMeasure.dMeasureInRadius = CPubData.ToDouble(CtrlTB_MeasureInRadius.Text);
            cElectordMeasure.dMeasureOffset = CPubData.ToDouble(CtrlTB_MeasureOffset.Text);
            cElectordMeasure.cMeaPntList = cMeaPntList.ConvertAll(p => p.Copy());
            cElectordMeasure.cPcsPntList = cPcsPntList.ConvertAll(p => p.Copy());
            return true;
        }

        private void CtrlGB_MeasurePointAnalyse_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enables re-analysis only when a data file exists for the chosen workpiece and version.
        /// </summary>
        private void CtrlComb_WorkpieceNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sWorkpieceName = CtrlComb_WorkpieceName.Text;
            string sWorkpieceNo = CtrlComb_WorkpieceNo.Text;

            // The number is split at its last dot. For example, "A12.3" gives sNo "A12" and sVer
            // "3", and the path becomes <sCadPath>\<name>\TGW\<name>_A12_3.tgdata.
            int iDotIndex = sWorkpieceNo.LastIndexOf(".");
            // With no dot or a leading dot the handler returns early, so bLoadFlag is not set.
            if (iDotIndex <= 0)
            {
                return;
            }
            string sNo = sWorkpieceNo.Substring(0, iDotIndex);
            string sVer = sWorkpieceNo.Substring(iDotIndex + 1, sWorkpieceNo.Length - iDotIndex - 1);
            string sFileName = cConfig.sCadPath + "\\" + sWorkpieceName + "\\TGW\\" + sWorkpieceName + "_" + sNo + "_" + sVer + ".tgdata";

            if (false == File.Exists(sFileName))
            {
                // A missing file also unchecks the option. A present file only enables it and
                // leaves its check state alone.
                CtrlCB_WorkpieceReAnalyse.Enabled = false;
                CtrlCB_WorkpieceReAnalyse.Checked = false;
            }
            else
            {
                CtrlCB_WorkpieceReAnalyse.Enabled = true;
            }
            bLoadFlag = true;
        }

        private void CtrlCB_CoordinateMode_CheckedChanged(object sender, EventArgs e)
        {
            // When IsMeasureTable is false, the thickness is reset to "0".
            if (false == IsMeasureTable())
            {
                CtrlTB_MaterialThick.Text = "0";
            }
        }

        private void customButton1_Click(object sender, EventArgs e)
        {
            GetMaterialThick();
        }

        private void CtrlCB_MeasureDyPnt_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box acts. GetMaxIndexOfMeaList runs before the measured points are
            // cleared, and manual picking is turned off.
            if (this.CtrlCB_MeasureDyPnt.Checked)
            { 
                this.CtrlCB_MeasureManualPickPoint.Checked = false;
                GetMaxIndexOfMeaList();
                CPublicHolder.ClearMeasuredPoint();
            }
        }

        /// <summary>
        /// Shows a simulated probe move for one point: safety-plane point, back point, touch point,
        /// then back out the same way. Nothing happens if the calibration lookup does not return 1.
        /// </summary>
        void VirtualDisplay(CElectordPoint cp)
        {
            if (cp == null)
            {
                return;
            }
            string sHandName = cMoveCtl.GetProbeName();
            string sToolName = cp.sProbeName;
            string sSaftyPlaneName = cp.sSaftyPlaneName;
            CSaftyPlane SaftyPlane = cWorkSpace.CadData.cListSaftyPlane.GetSaftyPlane(sSaftyPlaneName);
            if (null == SaftyPlane)
            {
                MessageBox.Show(CPubData.LanguageInterface.
                    GetFormToolTip(
                        enumModuleName.FormElectordMeasure.ToString(),
                        enumToopTipKey.FormElectordMeasure_SelectedSaftyplaneNoExist.ToString(),
                        "选择的安全平面不存在!"));
                return;
            }
            double xx = 0, yy = 0, zz = 0, aa = 0, bb = 0, probeRadius = 0, probeHight = 0, probeLength = 0;
            double ex = 0, ey = 0, ez = 0;
            // The calibration result supplies the zero offset (zz, aa, bb) and the head angles
            // (ex, ey) that are applied before drawing.
            if (1 == cMoveCtl.Probe_Get_CaliResult(sHandName, sToolName, ref xx, ref yy, ref zz, ref aa, ref bb, ref probeRadius, ref probeHight, ref probeLength, ref ex, ref ey, ref ez))
            {
                cServerFunction.SetNeedleMode((int)enumProbe.Stylus, enumProbeShowMode.Calibrationneedle);               
                cMoveCtl.SetZeroOffset(zz, aa, bb);
                cMoveCtl.RotateTo(new CPartData(ex, ey, sToolName));
                // The back point is copied and then projected by ref onto the safety plane, which
                // keeps cp.cBackPoint unchanged.
                CPnt pnt = cp.cBackPoint.Copy();
                if (false == SaftyPlane.GetPlanePnt(ref pnt))
                {
                    MessageBox.Show(CPubData.LanguageInterface
                                    .GetFormToolTip(enumModuleName.FormElectordMeasure.ToString(),
                                                    enumToopTipKey.FormElectordMeasure_CalculateDataFail.ToString(),
                                                    "数据计算错误!"));
                    return;
                }
                // The drawn path has five points, but pathList for the virtual tip gets three:
                // rapid at the plane point, the touch point with its vector, and rapid at the
                // plane point.
                List<CPartData> pathList = new List<CPartData>();
                cServerFunction.ClearPath();
                cServerFunction.SetPathShowMode((int)enumUsedModule.Electord, Color.Yellow, 5);
                pathList.Add(new CPartData(pnt.X, pnt.Y, pnt.Z, enumCmd.RAPID.ToString()));
                cServerFunction.Path_AddPoint(pnt.X, pnt.Y, pnt.Z, false, 2);
                cServerFunction.Path_AddPoint(cp.cBackPoint.X, cp.cBackPoint.Y, cp.cBackPoint.Z, false, 2);
                cServerFunction.Path_AddPoint(cp.cPnt.X, cp.cPnt.Y, cp.cPnt.Z, false, 1);
                pathList.Add(new CPartData(cp.cPnt.X, cp.cPnt.Y, cp.cPnt.Z, cp.cVec.I, cp.cVec.J, cp.cVec.K));
                cServerFunction.Path_AddPoint(cp.cBackPoint.X, cp.cBackPoint.Y, cp.cBackPoint.Z, false, 2);
                cServerFunction.Path_AddPoint(pnt.X, pnt.Y, pnt.Z, false, 2);
                pathList.Add(new CPartData(pnt.X, pnt.Y, pnt.Z, enumCmd.RAPID.ToString()));
                cMoveCtl.UpdateVirTipPos(pathList);
            }
        }

        void DeleteAllMeasureGroup()
        {
            int iTotalGrpCount = cWorkSpace.cProgram.cProGroupList.Count;
            string sName = "";
            // Every program group whose name contains the measure prefix is deleted. Groups
            // without it, and indexes whose name lookup fails, are kept.
            for (int i = (iTotalGrpCount - 1); i >= 0; i--) //从后往前遍历，防止index变化
            {
                sName = "";
                if ((cWorkSpace.cProgram.GetGroupNameByIndex(i, ref sName) >= 0)
                    && (sName.Contains(cElectordAnalies.sMeaPerfix)))//来区分PCS和MEA.G008  G103通过前辍区分
                {
                    cProgramOperator.DeleteNode(sName);
                }
            }
        }

        private void CtrlDGV_MeasurePoint_KeyDown(object sender, KeyEventArgs e)//测量点表格删除
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Removes the selected rows, then redraws only the remaining measure path and
                // refills the grid.
                DeleteSelectedState(CtrlDGV_MeasurePoint, cMeaPntList);
                cServerFunction.ClearPath();
                DisplayMeaPath(true);
                MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);
            }
        }

        /// <summary>
        /// Removes the list items at the selected row indexes, so row i must match list index i.
        /// Afterwards it moves the current cell to the first deleted position.
        /// </summary>
        void DeleteSelectedState(DataGridView cGrideView, List<CElectordPoint> aTargetPointList)
        {
            int iRowCount = cGrideView.RowCount;
            int iSelectedRowID = -1;
            // The loop goes from the last row down so earlier indexes stay valid after each
            // removal. iSelectedRowID ends as the lowest selected row.
            for (int i = (iRowCount - 1); i >= 0; i--)
            {
                if (cGrideView.Rows[i].Selected == true)//选中
                {
                    iSelectedRowID = i;
                    aTargetPointList.Remove(aTargetPointList[i]);
                }
            }

            MeasurePointListToDataGridView(aTargetPointList, cGrideView, true);

            // For example, with rows 2 and 4 of 6 selected, 4 rows remain and the current cell
            // moves to row 2, column 1. If the lowest deleted row is now past the end, the
            // selection is left as the refill made it.
            if (iSelectedRowID >= 0
                    && iSelectedRowID < cGrideView.RowCount)
            {
                cGrideView.ClearSelection();
                cGrideView.CurrentCell = cGrideView.Rows[iSelectedRowID].Cells[1];
            }
        }

        private void CtrlDGV_CoordinatePoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The path is cleared here but the coordinate path is not redrawn.
                DeleteSelectedState(CtrlDGV_CoordinatePoint, cPcsPntList);
                cServerFunction.ClearPath();
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
            }
        }

        private void CtrlTSMI_MeaShowPnt_Click(object sender, EventArgs e)
        {
            cServerFunction.ClearPath();
            DisplayMeaPath(true);
        }

        private void CtrlTSMI_ShowPcsPnt_Click(object sender, EventArgs e)
        {
            cServerFunction.ClearPath();
            DisplayPcsPath(true);
        }

        /// <summary>
        /// 计算当前坐标系指定点，及List中与它对应测量角度最近的点
        /// </summary>
        /// <param name="aPointList"></param>
        /// <param name="cCurPnt">当前</param>
        /// <param name="bSameAng">true 指与当前对应测头角度一样，false 完全计算</param>
        /// <returns>负数表示无法符合要求</returns>
        private int GetMinDisPnt(List<CElectordPoint> aPointList, CElectordPoint cCurPnt, bool bSameAng = true)
        {
            // An empty list returns -2. With bSameAng, returns -1 when no point has the current
            // probe name. Ties keep the earliest index.
            int iCount = aPointList.Count();
            if (iCount <= 0)
            {
                return -2;
            }
            double dMin = 0;
            double dDis = 0;
            int iIndex = -1;
            for (int i = 0; i < iCount; i++)
            {
                if (bSameAng)
                {
                    if (cCurPnt.sProbeName != aPointList[i].sProbeName)
                    {
                        continue;
                    }
                    // Both branches use the same straight-line distance. bSameAng only filters by
                    // probe name.
                    dDis = Math.Sqrt((cCurPnt.cPnt.X - aPointList[i].cPnt.X) * (cCurPnt.cPnt.X - aPointList[i].cPnt.X)
                                           + (cCurPnt.cPnt.Y - aPointList[i].cPnt.Y) * (cCurPnt.cPnt.Y - aPointList[i].cPnt.Y)
                                           + (cCurPnt.cPnt.Z - aPointList[i].cPnt.Z) * (cCurPnt.cPnt.Z - aPointList[i].cPnt.Z));
                }
                else
                {
                    dDis = Math.Sqrt((cCurPnt.cPnt.X - aPointList[i].cPnt.X) * (cCurPnt.cPnt.X - aPointList[i].cPnt.X)
                                           + (cCurPnt.cPnt.Y - aPointList[i].cPnt.Y) * (cCurPnt.cPnt.Y - aPointList[i].cPnt.Y)
                                           + (cCurPnt.cPnt.Z - aPointList[i].cPnt.Z) * (cCurPnt.cPnt.Z - aPointList[i].cPnt.Z));
                }

                if (iIndex < 0)
                {
                    dMin = dDis;
                    iIndex = i;
                }
                else if (dMin > dDis)
                {
                    dMin = dDis;
                    iIndex = i;
                }
            }
            return iIndex;
        }

        /// <summary>
        /// //通过优化路径，重设置路径组操作
        /// 先算同角度，在正常优化
        /// </summary>
        private int OptPath(CElectordPoint cFirst)
        {
            ///方案1  建立一个环，找出最短距离点重新排列
            List<CElectordPoint> cSrc = new List<CElectordPoint>();
            List<CElectordPoint> cSave = new List<CElectordPoint>();
            foreach (CElectordPoint item in cMeaPntList)
            {
                cSrc.Add(item.Copy());
            }
            int iTotal = cSrc.Count();
            string sProbeName = cFirst.sProbeName;

            // cFirst is only a start position and is not added unless it is also in the list. For
            // example, with start at (0,0,0) probe A and points P1(A,10,0,0), P2(B,1,0,0),
            // P3(A,20,0,0), the order is P1, P3, P2.
            CElectordPoint cCurPnt = cFirst;
            int iIndex = -1;
            do
            {
                iIndex = GetMinDisPnt(cSrc, cCurPnt);
                if (iIndex >= 0)
                {
                    cCurPnt = cSrc[iIndex];
                    cSave.Add(cSrc[iIndex].Copy());
                    cSrc.RemoveAt(iIndex);
                    continue;//查找 相同探测针，如果找不到则执行正常查找
                }
                //未找到，则需要正常查找
                iIndex = GetMinDisPnt(cSrc, cCurPnt, false);
                // Reached only when the same-probe search finds nothing. The loop ends when this
                // fallback fails too, which happens only when cSrc is empty.
                if (iIndex < 0)
                {
                    break;
                }

                cCurPnt = cSrc[iIndex];
                cSave.Add(cSrc[iIndex].Copy());
                cSrc.RemoveAt(iIndex);

            } while (System.Linq.Enumerable.Count(cSrc) > 0);

            iTotal = System.Linq.Enumerable.Count(cSave);
            // The shared list is replaced with copies in the new order, then the grid is refilled.
            cMeaPntList.Clear();
            for (int i = 0; i < iTotal; i++)
            {
                cMeaPntList.Add(cSave[i].Copy());
            }
            MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);

            return 0;
        }
    }
}
