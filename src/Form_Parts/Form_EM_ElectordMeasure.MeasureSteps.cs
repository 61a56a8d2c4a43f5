/*
 * Keeps the measurement screen's inputs consistent, sends point-filter settings to
 * cServerFunction, fills the workpiece list from folder names and drives point-by-point probing
 * runs. A run shares state across these methods: nCurrentRunningIndex picks the point from
 * cPcsPntList (table points) or cMeaPntList (part points), and cMeasuringPnt holds that point.
 * RotateProbe runs first and sets nRotateProbe, and a point's path is built and sent to
 * cMoveCtl.Excu only when that value is 2. The offsets dOX/dOY/dOZ and bProbeDifferent carry from
 * one point to the next. A user close hides the form instead of closing it, and the next show of
 * the form initialises it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Inspect_Model;
using ElementCalculate;
using Inspect_DAL;
using Inspect_BLL;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {

        #region 输入组件方法
        /// <summary>
        /// 设置当平面测点是否选中时，其它颜色是否可用
        /// </summary>
        private void ChangeUseForColorPlaneButtonEnable()
        {
            // The plane checkbox gates ten controls. It enables or disables the five color
            // checkboxes, and each color box is enabled only when both the plane checkbox and that
            // color's own checkbox are checked. Unchecking the plane option disables all ten but
            // leaves their Checked values as they were.
            bool bEnable = CtrlCB_MeasureUseColorPlane.Checked;
            CtrlCB_MeasureUseColor1.Enabled = bEnable;
            CtrlCB_MeasureUseColor2.Enabled = bEnable;
            CtrlCB_MeasureUseColor3.Enabled = bEnable;
            CtrlCB_MeasureUseColor4.Enabled = bEnable;
            CtrlCB_MeasureUseColor5.Enabled = bEnable;
            // For example, with the plane checkbox checked and color 1 unchecked,
            // CtrlCB_MeasureUseColor1 stays enabled but CtrlPB_Color1 is disabled.
            if (bEnable && CtrlCB_MeasureUseColor1.Checked)
            {
                CtrlPB_Color1.Enabled = true;
            }
            else
            {
                CtrlPB_Color1.Enabled = false;
            }
            if ( bEnable && CtrlCB_MeasureUseColor2.Checked)
            {
                CtrlPB_Color2.Enabled = true;
            }
            else
            {
                CtrlPB_Color2.Enabled = false;
            }
            if ( bEnable && CtrlCB_MeasureUseColor3.Checked)
            {
                CtrlPB_Color3.Enabled = true;
            }
            else
            {
                CtrlPB_Color3.Enabled = false;
            }
            if (bEnable && CtrlCB_MeasureUseColor4.Checked )
            {
                CtrlPB_Color4.Enabled = true;
            }
            else
            {
                CtrlPB_Color4.Enabled = false;
            }
            if (bEnable && CtrlCB_MeasureUseColor5.Checked)
            {
                CtrlPB_Color5.Enabled = true;
            }
            else
            {
                CtrlPB_Color5.Enabled = false;
            }
        }
        #endregion





        #region 内部方法
        // 将测量点筛选参数放到虚拟机中
        private void SetMeasurePointFilterParameterToVC()
        {
            string sPara;
            enumElectordParameter eParamater;
            // Every value is sent as a string. Check states become "1" or "0", and colors become
            // decimal "R,G,B", so a pure red box is sent as "255,0,0".
            eParamater = enumElectordParameter.MeasureType;
            sPara = this.CtrlCB_MeasureUseColorPlane.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.PointAreaColor1;
            // All five colors are sent whether or not their filter is on. The on/off state goes
            // separately through the BeEnableFilterColor parameters below.
            Color cColor = this.CtrlPB_Color1.BackColor;
            sPara = string.Format("{0},{1},{2}", cColor.R, cColor.G, cColor.B);
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.PointAreaColor2;
            cColor = this.CtrlPB_Color2.BackColor;
            sPara = string.Format("{0},{1},{2}", cColor.R, cColor.G, cColor.B);
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.PointAreaColor3;
            cColor = this.CtrlPB_Color3.BackColor;
            sPara = string.Format("{0},{1},{2}", cColor.R, cColor.G, cColor.B);
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.PointAreaColor4;
            cColor = this.CtrlPB_Color4.BackColor;
            sPara = string.Format("{0},{1},{2}", cColor.R, cColor.G, cColor.B);
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.PointAreaColor5;
            cColor = this.CtrlPB_Color5.BackColor;
            sPara = string.Format("{0},{1},{2}", cColor.R, cColor.G, cColor.B);
            this.cServerFunction.SetParameter(eParamater, sPara);
            // These flags come from the checkboxes' Checked values alone, so a color stays flagged
            // as "1" while the plane option is off and its checkbox is merely disabled.
            eParamater = enumElectordParameter.BeEnableFilterColor1;
            sPara = this.CtrlCB_MeasureUseColor1.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.BeEnableFilterColor2;
            sPara = this.CtrlCB_MeasureUseColor2.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.BeEnableFilterColor3;
            sPara = this.CtrlCB_MeasureUseColor3.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.BeEnableFilterColor4;
            sPara = this.CtrlCB_MeasureUseColor4.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);
            eParamater = enumElectordParameter.BeEnableFilterColor5;
            sPara = this.CtrlCB_MeasureUseColor5.Checked ? "1" : "0";
            this.cServerFunction.SetParameter(eParamater, sPara);

            // The four geometry values are passed exactly as typed. No parsing or range check
            // happens here, so empty or non-numeric text reaches SetParameter unchanged.
            eParamater = enumElectordParameter.PlanePointArea;
            sPara = this.CtrlTB_MeasureArea.Text.ToString();
            this.cServerFunction.SetParameter(eParamater, sPara);

            eParamater = enumElectordParameter.PlanePointOutRadius;
            sPara = this.CtrlTB_MeasureOutRadius.Text.ToString();
            this.cServerFunction.SetParameter(eParamater, sPara);

            eParamater = enumElectordParameter.PlanePointInRadius;
            sPara = this.CtrlTB_MeasureInRadius.Text.ToString();
            this.cServerFunction.SetParameter(eParamater, sPara);

            eParamater = enumElectordParameter.PlanePointDistance;
            sPara = this.CtrlTB_MeasureOffset.Text.ToString();
            this.cServerFunction.SetParameter(eParamater, sPara);
        }
        // 获取模块文件名称
        private void GetModuleFile()
        {
            // Both combos and their selections are cleared before reloading. Only the name combo
            // is refilled, so the number combo stays empty after this call.
            this.CtrlComb_WorkpieceName.Items.Clear();
			this.CtrlComb_WorkpieceName.SelectedItem = null;

            this.CtrlComb_WorkpieceNo.Items.Clear();
			this.CtrlComb_WorkpieceName.Refresh();

            this.CtrlComb_WorkpieceNo.SelectedItem = null;
			this.CtrlComb_WorkpieceNo.Refresh();


            // The workpiece names are the immediate subfolder names under the configured CAD path.
            string sPath = this.cConfig.sCadPath;
            List<string> listModuleFile = new List<string>();
			// GetFolderNames returns how many names it put into listModuleFile, so the loop bound
			// matches the list length.
			int nCout = GetFolderNames(sPath, ref listModuleFile);
			for (int i = 0; i < nCout; i++)
            {
                this.CtrlComb_WorkpieceName.Items.Add(listModuleFile[i]);
            }
		}


		/// <summary>
		/// Clears pathList, then fills it with the names of the direct subdirectories of sPath,
		/// with no recursion, and returns how many it added. It returns 0 with an empty list when
		/// the folder is missing or has no subfolders. A null sPath throws on the Length check.
		/// </summary>
		private int GetFolderNames(string sPath, ref List<string> pathList)
		{
			pathList.Clear();

			int nCout = 0;
			// A drive spec such as "D:" becomes "D:\", so the drive root is listed instead of that
			// drive's current directory. An empty string becomes "\".
			if (sPath.Length <= 2)
			{
				sPath = sPath + "\\";
			}
			// A path that does not exist falls through to return 0 with pathList already cleared.
			if (Directory.Exists(sPath))
			{
				string[] dirs = Directory.GetDirectories(sPath);
				if (dirs.Length == 0)
				{
					return nCout;
				}
				else
				{
					for (int t = 0; t < dirs.Length; t++)
					{
						// The whole folder name, so a folder named "A.01" is listed as "A.01".
						pathList.Add(Path.GetFileName(dirs[t]));
						// nCout always equals pathList.Count here, because pathList was cleared at
						// the start.
						nCout++;

					}
					return nCout;
				}
			}

			return nCout;

		}



		#region 运行的方法
		// 初始化
		void ReSet()
        {
            // Motion is stopped before the lists are cleared, so no move still running refers to
            // cleared points. The index is set to -1 and nRotateProbe to -1, neither 1 nor 2. A
            // run must therefore set nCurrentRunningIndex to a real position before any Measure
            // method indexes a list with it.
            this.cMoveCtl.StopMove();
            this.CtrlDGV_MeasurePoint.Rows.Clear();
            this.CtrlDGV_CoordinatePoint.Rows.Clear();
            this.cMeaPntList.Clear();
            this.cPcsPntList.Clear();
            this.nCurrentRunningIndex = -1;
            this.cMeasuringPnt = null;
            this.eStep = enumStep.Idle;
            this.nRotateProbe = -1;
            nMeasuredCount = 0;
            nMeasuredRepCount = 0;
        }
        #endregion




        //关闭处理
        private void Form_EM_ElectordMeasure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is intercepted. The form is hidden and bIsClose is set, so that
            // VisibleChanged initialises it again on the next show. Other close reasons, such as
            // application exit, pass through and close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.bIsClose = true;
                this.cMoveCtl.StopMove();
                SetFormEnable(true);
                this.cServerFunction.ClearPath();
                // The config file is written only when cElectordAnalies exists, to the path that
                // cServerFunction supplies.
                if (this.cElectordAnalies != null)
                {
                    this.cElectordAnalies.WriteConfigFile(this.cServerFunction.GetElectordConfigFileFullPath());
                }
                this.Visible = false;
                cServerFunction.SetToolChange();
            }


        }



        /// <summary>
        /// Runs FormInit(true) only on the first show after a user close. bIsClose is cleared right
        /// after, so later visibility changes do not initialise the form again.
        /// </summary>
        private void Form_EM_ElectordMeasure_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true && this.bIsClose == true)
            {
                FormInit(true);
                this.bIsClose = false;
                // Unless the form is set to show on its own, it loses its border and is added to
                // the main window as the "Electord" tab page.
                if (!CPubData.cFormStyle.bShowElectordLonly)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    this.cServerFunction.AddTabPages(this, "Electord");
                }
            }
        }










        #region 辅助方法

        /// <summary>
        /// 将下一测点的回退点投影到当前测点平面上，作为过渡点
        /// </summary>
        /// <param name="cNextPt">下个测点</param>
        /// <param name="cCurPt">当前测点</param>
        /// <param name="cMidPnt">过渡点</param>
        /// <returns>1：已投影，-1：无下个测点或两测点平行，-2：测针不同</returns>
        private int OptPCSNeighbourPnts(CElectordPoint cNextPt, CElectordPoint cCurPt, ref CPnt cMidPnt)
        {
            // cMidPnt always starts as the current point's back point, so callers that get -1 or -2
            // still hold a usable position.
            cMidPnt.X = cCurPt.cBackPoint.X;
            cMidPnt.Y = cCurPt.cBackPoint.Y;
            cMidPnt.Z = cCurPt.cBackPoint.Z;
            // A return of -1 or -2 leaves cMidPnt on the current back point.
            // StartMeasurePcsPntMode2 adds the transition move only for a return of 1.
            if (cNextPt == null)
            {
                return -1;
            }
            if (cNextPt.sProbeName != cCurPt.sProbeName)
            {
                return -2;
            }
            // Parallel normals mean the two planes do not meet, so no transition point is built.
            // The check uses a tolerance of 0.001. For an orthogonal projection, a current back
            // point (0,0,10) with normal (0,0,1) and a next back point (5,5,20) give the
            // transition point (5,5,10).
            if (CPublicHolder.cConsAlg.Construct_IsParallel(cNextPt.cVec.I, cNextPt.cVec.J, cNextPt.cVec.K, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K, 0.001))
            {
                return -1;
            }
            double dX = cNextPt.cBackPoint.X;
            double dY = cNextPt.cBackPoint.Y;
            double dZ = cNextPt.cBackPoint.Z;
            // Projects the next point's back point onto the plane through the current back point
            // with the current normal; the result replaces cMidPnt.
            CPublicHolder.cConsAlg.Construct_PointToPlane(ref dX, ref dY, ref dZ, cCurPt.cBackPoint.X, cCurPt.cBackPoint.Y, cCurPt.cBackPoint.Z, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K);
            cMidPnt.X = dX;
            cMidPnt.Y = dY;
            cMidPnt.Z = dZ;
            return 1;
        }

        /// <summary>
        /// 清除元素和程序
        /// </summary>
        private void ClearElementsAndProgram()
        {
            this.cProgramOperator.CleanMajorInterfaceEles(false, false, "");
        }

        /// <summary>
        /// 转枪
        /// </summary>
        /// <param name="cPnt">测点</param>
        /// <returns>0</returns>
        private int RotateProbe(CElectordPoint cPnt, double dtz = 0)
        {

            double dz = 0;
            // If the mounted tip already matches the point's probe, nRotateProbe becomes 2 and
            // nothing moves. Otherwise nRotateProbe becomes 1 and a lift, a tip change and a move
            // are queued. Every caller begins measuring the point only when nRotateProbe is 2, so
            // a tip change leaves the point unmeasured in that call. The method always returns 0.
            if (this.cMoveCtl.GetProbeTipName() == cPnt.sProbeName)
            {
                this.nRotateProbe = 2;
                return 0;
            }

            this.nRotateProbe = 1;


            List<CPartData> lisPartData = new List<CPartData>();
            Double dCurrX = 0, dCurrY = 0, dCurrZ = 0;
            this.cMoveCtl.GetCurrentPosition(ref dCurrX, ref dCurrY, ref dCurrZ);
            double dAlfaCurrent = 0, dBetaCurrent = 0;
            double dAlfa = 0, dBeta = 0;
            this.cMoveCtl.TipToAngle(this.cMoveCtl.GetProbeTipName(), ref dAlfaCurrent, ref dBetaCurrent);
            this.cMoveCtl.TipToAngle(cPnt.sProbeName, ref dAlfa, ref dBeta);
            // A smaller target angle makes the probe reach lower, so Z is raised by the change in
            // the reach dProbeConst·cos(angle), with the angles in degrees. For example, with
            // dProbeConst 100, a current angle of 90 and a target of 0, the rise is |100 − 0| =
            // 100. At a current Z of 50 and a safety Z of 100, 50 < 120, so the new Z is 120 + 100
            // − dtz.
            if (dAlfa < dAlfaCurrent)
            {
                dz = this.dProbeConst * Math.Cos(dAlfa * CPubData.dPI / 180.0d);
                double dz1 = this.dProbeConst * Math.Cos(dAlfaCurrent * CPubData.dPI / 180.0d);
                dz = Math.Abs(dz - dz1);
                // The safety point's Z plus 20 is the lowest Z allowed for a tip change. Above
                // that height, the rise is added to the current Z.
                if (dCurrZ < cPnt.cSaftyPoint.Z + 20.0d)
                {
                    dCurrZ = cPnt.cSaftyPoint.Z + 20.0d + dz - dtz;
                }
                else
                {
                    dCurrZ = dCurrZ + dz - dtz;
                }
                lisPartData.Add(new CPartData(dCurrX, dCurrY, dCurrZ, enumCmd.MSAFTY2.ToString()));
            }
            else
            {
                // When the target angle is not smaller, no rise is added. The probe is lifted only
                // when it sits below the safety Z plus 20.
                if (dCurrZ < cPnt.cSaftyPoint.Z + 20.0d)
                {
                    dCurrZ = cPnt.cSaftyPoint.Z + 20.0d - dtz;
                    lisPartData.Add(new CPartData(dCurrX, dCurrY, dCurrZ, enumCmd.MSAFTY2.ToString()));
                }
            }
            // This entry is the tip change itself, built from the angle pair and the probe name.
            // The move after it returns to the same XY at the Z chosen above.
            lisPartData.Add(new CPartData(dAlfa, dBeta, cPnt.sProbeName));
            lisPartData.Add(new CPartData(dCurrX, dCurrY, dCurrZ, enumCmd.MSAFTY2.ToString()));
            // 执行
            this.cMoveCtl.Excu(this, lisPartData, MeasureMoveStoped);
            return 0;
        }



        /// <summary>
        /// 测量工作台平面上的第一个点
        /// </summary>
        /// <returns></returns>
        private int MeasurePcsFirstMode2()
        {
            // Returns -1 once the index has passed the last table point.
            if (nCurrentRunningIndex >= cPcsPntList.Count)
            {
                return -1;
            }
            cMeasuringPnt = cPcsPntList[nCurrentRunningIndex];
            cServerFunction.StopFlashBall();
            this.cServerFunction.SetFlashBall(cMeasuringPnt.cPnt.X, cMeasuringPnt.cPnt.Y, cMeasuringPnt.cPnt.Z);

            // The table measuring parameters are set only once, at the first point of the run.
            if (nCurrentRunningIndex == 0)
            {
                SetPcsMeasurePara();
            }

            // 转枪
            RotateProbe(cMeasuringPnt);
            if (2 == nRotateProbe)
            {
                // The offsets are zeroed only at the first point. Later points use whatever
                // dOX/dOY/dOZ hold at that time.
                if (nCurrentRunningIndex == 0)
                {
                    dOX = 0;
                    dOY = 0;
                    dOZ = 0;
                }
                this.cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                // 开始
                if (nCurrentRunningIndex + 1 == cPcsPntList.Count)
                {
                    StartMeasurePcsFirstPntMode2(null, cMeasuringPnt, nCurrentRunningIndex == 0);
                }
                else
                {
                    StartMeasurePcsFirstPntMode2(cPcsPntList[nCurrentRunningIndex + 1], cMeasuringPnt, nCurrentRunningIndex == 0);
                }
                return 0;
            }
            return 0;
        }


        /// <summary>
        /// 测量工作台平面上的第一个点
        /// </summary>
        /// <returns></returns>
        private int MeasurePcsFirstPoint()
        {

            // nCurrentRunningIndex must already be a valid index into cPcsPntList. Unlike the
            // other Measure methods, this one has no end-of-list check.
            cMeasuringPnt = cPcsPntList[nCurrentRunningIndex];
            cServerFunction.StopFlashBall();
            this.cServerFunction.SetFlashBall(cMeasuringPnt.cPnt.X, cMeasuringPnt.cPnt.Y, cMeasuringPnt.cPnt.Z);
            // 转枪
            RotateProbe(cMeasuringPnt, dOZ);
            if (2 == nRotateProbe)
            {
                // 当前安全面坐标
                double[] dCadCoors = cServerFunction.GetSaftyPlaneBox(3, false);
                CVec cMeVector = new CVec();
                cMeasuringPnt.cVec.CopyTo(cMeVector);
                // The first point must sit on the upper face of the base, so its normal has to be
                // parallel to +Z within a tolerance of 0.2. Otherwise an error is shown and -2 is
                // returned before anything moves.
                if (!cServerFunction.VectorIsParallel(cMeVector.I, cMeVector.J, cMeVector.K, 0, 0, 1, 0.2))
                {
                    string sHint = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_ElectordMeasure.ToString(), enumToopTipKey.FirstPntNotInPlane.ToString(), "第一个测点不在基台上表面");
                    CPubData.fpShowException(new CExceptionBase(enumExcType.HighTipException, sHint));
                    return -2;
                }
                double height = dCadCoors[2] + this.cElectordAnalies.dDefaultSaftyPlaneOffset;// 安全面高度
                double dCurrX = 0, dCurrY = 0, dCurrZ = 0;
                this.cMoveCtl.GetCurrentPosition(ref dCurrX, ref dCurrY, ref dCurrZ);
                List<CPartData> lisPartData = new List<CPartData>();

                // 从基台上的厚度：以基台上的点为基准并上厚度
                double dMaterialThickness = this.cConfig.dMaterialThickness;
                double dIOffset = dOX;
                double dJOffset = dOY;
                double dKOffset = dOZ;
                // Each Z in this path is the CAD Z − dOZ + material thickness. For example, a
                // safety Z of 50 with dOZ 2 and a thickness of 5 gives 53. The lift straight up at
                // the current XY is added only when the probe is below the safety-plane height.
                if (dCurrZ < height)
                {
                    lisPartData.Add(new CPartData(dCurrX, dCurrY, cMeasuringPnt.cSaftyPoint.Z - dKOffset + dMaterialThickness, enumCmd.MSAFTY2.ToString()));
                }
                // The path is: safety point, then the touch along the point's vector, then back to
                // the same safety point. X and Y are shifted by −dOX and −dOY.
                lisPartData.Add(new CPartData(cMeasuringPnt.cSaftyPoint.X - dIOffset,
                    cMeasuringPnt.cSaftyPoint.Y - dJOffset,
                    cMeasuringPnt.cSaftyPoint.Z - dKOffset + dMaterialThickness,
                    enumCmd.MSAFTY2.ToString()));
                lisPartData.Add(new CPartData(cMeasuringPnt.cPnt.X - dIOffset, cMeasuringPnt.cPnt.Y - dJOffset, cMeasuringPnt.cPnt.Z - dKOffset + dMaterialThickness,
                    cMeasuringPnt.cVec.I, cMeasuringPnt.cVec.J, cMeasuringPnt.cVec.K));
                lisPartData.Add(new CPartData(cMeasuringPnt.cSaftyPoint.X - dIOffset,
                    cMeasuringPnt.cSaftyPoint.Y - dJOffset,
                    cMeasuringPnt.cSaftyPoint.Z - dKOffset + dMaterialThickness,
                    enumCmd.MSAFTY2.ToString()));
                // 准备测量



                cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.Create.ToString()) as ElementCalculate.Elements.CPoint;
                cMeasuringGeoPnt.cPara.sName = cMeasuringPnt.sName;
                cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cMeasuringPnt.cPnt.X;
                cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cMeasuringPnt.cPnt.Y;
                cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cMeasuringPnt.cPnt.Z;
                cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cMeasuringPnt.cVec.I;
                cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cMeasuringPnt.cVec.J;
                cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cMeasuringPnt.cVec.K;
                cMeasuringGeoPnt.cCreateData.AutoTouch().eMode = enumCreateMode.Manual;
                cMeasuringGeoPnt.cCreateData.AutoTouch().nPntNum = 1;
                // Search, approach and retract are all set to the same first-point search distance
                // on cMoveCtl before the move starts.
                Inspect_Model.CPtMeasPar cCMeasPara = this.cMoveCtl.GetPtMeasPara();
                cCMeasPara.dSearch = this.cElectordAnalies.dFirstPcsPntSearchDistance;
                cCMeasPara.dApproach = this.cElectordAnalies.dFirstPcsPntSearchDistance;
                cCMeasPara.dRetract = this.cElectordAnalies.dFirstPcsPntSearchDistance;
                this.cMoveCtl.SetPtMeasPara(cCMeasPara);
                nMeasuringGeoPntState = -99;
                // Besides MeasureMoveStoped, CreatePointElement2 is passed as a second callback.
                // nMeasuringGeoPntState is set to -99 just before.
                this.cMoveCtl.Excu(this, lisPartData, MeasureMoveStoped, CreatePointElement2);
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// 测量工作台上的点
        /// </summary>
        /// <returns></returns>
        private int MeasurePcsPoint()
        {
            // A return of 1 signals that every table point is done.
            if (cPcsPntList.Count <= nCurrentRunningIndex)
            {
                // 完成！
                return 1;
            }
            cMeasuringPnt = cPcsPntList[nCurrentRunningIndex];
            // 转枪
            RotateProbe(cMeasuringPnt);
            if (2 == nRotateProbe)
            {
                this.cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                // 开始
                StartMeasurePcsPnt(cPcsPntList[nCurrentRunningIndex - 1], cMeasuringPnt, this.dOX, this.dOY, 0, nCurrentRunningIndex == cPcsPntList.Count - 1);
            }

            return 0;
        }

        /// <summary>
        /// 测量工作台上的点
        /// </summary>
        /// <returns></returns>
        private int MeasurePcsMode2()
        {
            if (cPcsPntList.Count <= nCurrentRunningIndex)
            {
                // 完成！
                return 1;
            }
            cMeasuringPnt = cPcsPntList[nCurrentRunningIndex];
            // 转枪
            RotateProbe(cMeasuringPnt);
            if (2 == nRotateProbe)
            {
                // 第一次Z方向测量坐标变换
                if (sDirect == "" && (cMeasuringPnt.sName.IndexOf("Z") > 0))
                {
                    // sDirect is set before the alignment runs, so a failed alignment is not
                    // retried on a later point.
                    this.sDirect = "Z";
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < nCurrentRunningIndex; i++)
                    {
                        builder.Append(cPcsPntList[i].sName);
                        builder.Append(CPubData.sSplitFlag);
                    }
                    double dX = 0;
                    double dY = 0;
                    double dZ = 0;
                    this.cServerFunction.GetCADCenterPosition(ref dX, ref dY, ref dZ);
                    int nR = this.cElectordCoordinate.PlaneAlign(dX, dY, dZ, builder.ToString());
                    // A negative result from PlaneAlign ends the run and shows an error, and the
                    // method returns -1.
                    if (nR < 0)
                    {
                        this.EndMeasure();
                        string sHint = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_ElectordMeasure.ToString(), enumToopTipKey.MeasurePcsCoordErr.ToString(), "坐标系修正出错!");
                        CPubData.fpShowException(new CExceptionBase(enumExcType.HighTipException, sHint));
                        return -1;
                    }
                }
                this.cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                CElectordPoint cPt = null;
                if (nCurrentRunningIndex + 1 < cPcsPntList.Count)
                {
                    cPt = cPcsPntList[nCurrentRunningIndex + 1];
                }
                // The offsets are negated here. StartMeasurePcsPntMode2 subtracts dtx/dty/dtz, so
                // the result is X + dOX, the opposite of the shift used in MeasurePcsFirstPoint.
                StartMeasurePcsPntMode2(cPt, cMeasuringPnt, -this.dOX, -this.dOY, -this.dOZ);
            }
            return 0;
        }

        /// <summary>
        /// 测量被测物上的点
        /// </summary>
        /// <returns></returns>
        private int MeasureMeaPoint()
        {
            if (nCurrentRunningIndex == 0)
            {
                // The group name uses the group count read now. For example, with 5 groups it ends
                // in "_GROUP_3". AddGroup runs later through BeginInvoke on the form's thread, not
                // during this call.
                string sGroupName = string.Format("{0}_GROUP_{1}", this.cElectordAnalies.sMeaPerfix, this.cWorkSpace.cProgram.cProGroupList.Count - 2);
                Del_AddGroup fpAddGroup = new Del_AddGroup(AddGroup);
                this.BeginInvoke(fpAddGroup, new object[] { sGroupName });
                // 跳过未选中的测点
                for (int i = nCurrentRunningIndex; i < cMeaPntList.Count; i++)
                {
                    if (cMeaPntList[i].bSelected)
                    {
                        break;
                    }
                    nCurrentRunningIndex++;
                }
            }

            // After nGroupNumber points (not counting the repeats in nMeasuredRepCount) a new
            // group starts. Zero or a negative value turns grouping off.
            if (nMeasuredCount - nMeasuredRepCount >= cConfig.nGroupNumber && 0 < cConfig.nGroupNumber)
            {
                // For example, with nGroupNumber 3, nMeasuredCount 5 and nMeasuredRepCount 2, 5 −
                // 2 ≥ 3, so a new group starts and both counters restart at 0.
                string sGroupName = string.Format("{0}_GROUP_{1}", this.cElectordAnalies.sMeaPerfix, this.cWorkSpace.cProgram.cProGroupList.Count - 2);
                Del_AddGroup fpAddGroup = new Del_AddGroup(AddGroup);
                this.BeginInvoke(fpAddGroup, new object[] { sGroupName });
                nMeasuredCount = 0;
                nMeasuredRepCount = 0;
            }

            if (cMeaPntList.Count <= nCurrentRunningIndex)
            {
                // 完成！
                eStep = enumStep.Idle;
                // The index is set back to 0 before EndMeasure, and the message box blocks until
                // it is closed.
                nCurrentRunningIndex = 0;
                this.EndMeasure();
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.Form_EM_ElectordMeasure.ToString(), enumToopTipKey.MeasureMeaPntEnd.ToString(), "测量完成!"));
                return 0;
            }
            cMeasuringPnt = cMeaPntList[nCurrentRunningIndex];
            // 转枪
            RotateProbe(cMeasuringPnt);
            if (2 == nRotateProbe)
            {
                this.cFormRun.SetCurRunNodeName(cMeasuringPnt.sName);
                StartMeasureMeaPnt(cMeasuringPnt);
                // A point is counted only when its measurement actually started. A call that only
                // changed the tip does not count toward the group size.
                nMeasuredCount++;
            }

            return 0;
        }

        /// <summary>
        /// 开始测量工作台上的测点
        /// </summary>
        /// <param name="cNextPt">下个测点</param>
        /// <param name="cCurPt">要测的测点</param>
        /// <param name="dtx">工作台X方向偏移量</param>
        /// <param name="dty">工作台Y方向偏移量</param>
        /// <param name="dtz">工作台Z方向偏移量</param>
        /// <returns>0</returns>
        private int StartMeasurePcsPntMode2(CElectordPoint cNextPt, CElectordPoint cCurPt, double dtx, double dty, double dtz)
        {
            // The element is created with the nominal CAD point and normal. Its own cPartDataList
            // is cleared and then filled with the manual path, and that same list is passed to
            // Excu.
            cMeasuringGeoPnt = cWorkSpace.CreateNewGeo(enumEleType.Point, enumEleType.Point.ToString(), enumEleContructType.Create.ToString()) as ElementCalculate.Elements.CPoint;
            cMeasuringGeoPnt.cPara.sName = cCurPt.sName;
            cMeasuringGeoPnt.cData.NormGeo().X.dNormalValue = cCurPt.cPnt.X;
            cMeasuringGeoPnt.cData.NormGeo().Y.dNormalValue = cCurPt.cPnt.Y;
            cMeasuringGeoPnt.cData.NormGeo().Z.dNormalValue = cCurPt.cPnt.Z;
            cMeasuringGeoPnt.cData.NormGeo().I.dNormalValue = cCurPt.cVec.I;
            cMeasuringGeoPnt.cData.NormGeo().J.dNormalValue = cCurPt.cVec.J;
            cMeasuringGeoPnt.cData.NormGeo().K.dNormalValue = cCurPt.cVec.K;
            cMeasuringGeoPnt.cCreateData.AutoTouch().eMode = enumCreateMode.Manual;
            cMeasuringGeoPnt.cCreateData.AutoTouch().nPntNum = 1;
            cMeasuringGeoPnt.cCreateData.AutoTouch().bManualPath = true;
            List<CPartData> lisPartData = cMeasuringGeoPnt.cCreateData.AutoTouch().cPartDataList;
            lisPartData.Clear();
            // bProbeDifferent still holds the value from the previous call, so a probe change
            // between points forces an approach through the safety point.
            if (cCurPt.eState == enumPointState.Idle || cCurPt.eState == enumPointState.First || bProbeDifferent)
            {
                lisPartData.Add(new CPartData(cCurPt.cSaftyPoint.X - dtx, cCurPt.cSaftyPoint.Y - dty, cCurPt.cSaftyPoint.Z - dtz, enumCmd.MSAFTY2.ToString()));
            }
            else
            {
                // Only at index 2, the current machine position, shifted by the same offsets as
                // the CAD points, is added as the approach move. At any other index the probe goes
                // straight to the touch point.
                if (nCurrentRunningIndex == 2)
                {
                    double dCurrX = 0, dCurrY = 0, dCurrZ = 0;
                    this.cMoveCtl.GetCurrentPosition(ref dCurrX, ref dCurrY, ref dCurrZ);
                    lisPartData.Add(new CPartData(dCurrX - dtx, dCurrY - dty, dCurrZ - dtz, enumCmd.MSAFTY2.ToString()));
                }
            }
            lisPartData.Add(new CPartData(cCurPt.cPnt.X - dtx, cCurPt.cPnt.Y - dty, cCurPt.cPnt.Z - dtz, cCurPt.cVec.I, cCurPt.cVec.J, cCurPt.cVec.K));

            cServerFunction.StopFlashBall();
            this.cServerFunction.SetFlashBall(cCurPt.cPnt.X, cCurPt.cPnt.Y, cCurPt.cPnt.Z);
            // bProbeDifferent is cleared here and set again below for the next call, based on
            // whether the next point uses another probe.
            bProbeDifferent = false;
            if (cCurPt.eState == enumPointState.Last)
            {
                CPnt cMidPnt = new CPnt();
                // Only a return of 1 adds the transition point. Both -1 (no next point, or
                // parallel normals) and -2 (a different probe) skip it.
                if (this.OptPCSNeighbourPnts(cNextPt, cCurPt, ref cMidPnt) >= 0)
                {
                    lisPartData.Add(new CPartData(cMidPnt.X - dtx, cMidPnt.Y - dty, cMidPnt.Z - dtz, enumCmd.MSAFTY2.ToString()));
                }
            }
            if (cNextPt != null && cNextPt.sProbeName != cCurPt.sProbeName)
            {
                bProbeDifferent = true;
            }

            // Idle and Start points always retreat to the safety point. Any other point retreats
            // only when a next point exists and is Idle or End. For example, an Idle point gives
            // safety, then touch, then safety.
            if (cCurPt.eState == enumPointState.Idle || cCurPt.eState == enumPointState.Start)
            {
                lisPartData.Add(new CPartData(cCurPt.cSaftyPoint.X - dtx, cCurPt.cSaftyPoint.Y - dty, cCurPt.cSaftyPoint.Z - dtz, enumCmd.MSAFTY2.ToString()));
            }
            else
            {
                if (cNextPt != null)
                {
                    if (cNextPt.eState == enumPointState.Idle || cNextPt.eState == enumPointState.End)
                    {
                        lisPartData.Add(new CPartData(cCurPt.cSaftyPoint.X - dtx, cCurPt.cSaftyPoint.Y - dty, cCurPt.cSaftyPoint.Z - dtz, enumCmd.MSAFTY2.ToString()));
                    }
                }
            }

            nMeasuringGeoPntState = -99;
            this.cMoveCtl.Excu(this, lisPartData, MeasureMoveStoped, CreatePointElement2);
            return 0;
        }






        #endregion 辅助方法



        #endregion 内部方法
    }
}
