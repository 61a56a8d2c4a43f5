/*
 * Starts a measurement run, writes the planned points as a DMIS program, exports reports and
 * refreshes the point tables for the electrode-analysis form. The Measure button checks the
 * inputs, stops any motion and resets the shared step and counter fields. It then either builds an
 * accurate part coordinate system from cPcsPntList, starting at step PcsFirstPnt, or goes straight
 * to point measurement with step MeaPnt, and hands control to SetRunMode. The DMIS export and the
 * report export read the same point lists and cConfig values that the analyse methods fill.
 * OutputReport finishes by calling SaveData to copy form values back and store the analysis.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Inspect_Model;
using Inspect_BLL;
using PcsManage;
using ElementCalculate;
using CommonImageResouce;
using CoordSystem;
using ReportOperate;
using ReDrawBaseControl;


namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {

        #region 点测测量

        //  开始测量
        private void CtrlBtn_Measure_Click(object sender, System.EventArgs e)
        {
            // Control mode 2 is set before anything else, so the motion controller is already in
            // that mode even if a later check aborts the run.
            cMoveCtl.SetControlMode(2);
            CtrlCB_MeasureManualPickPoint.Checked = false;
            CtrlCB_CoordinateManualPickPoint.Checked = false;
            // The two manual pick-point boxes are cleared and dSpartAct is zeroed so that no
            // earlier picking or accumulated value carries into the new run.
            dSpartAct = 0.0;
            // When the machine is online, a fixture coordinate system whose name equals the
            // machine coordinate system is refused. Offline runs skip this check.
            if (!cMoveCtl.isOffLine() && CPubData.sMachinePCS == cConfig.sFixedPcsName)
            {
                MessageBox.Show(this, "夹具坐标系不可以是机器坐标系（MCS）！");
                return;
            }
            CtrlCB_MeasureDyPnt.Checked = false;
            double tempNormalT = CPubData.ToDouble(CtrlTB_NormalT.Text);
            // The spark-gap value is accepted only when it is below CPubData.dZero. Any entry of
            // dZero or higher aborts the run before cConfig.dNormalT is changed.
            if (tempNormalT >= CPubData.dZero)
            {
                MessageBox.Show(this, "火花位数值输入不正确！");
                return;
            }
            cConfig.dNormalT = tempNormalT;

            // 电极分析界面 开始测量环境存储
            bStoped = true;
            // Motion is stopped and the step, direction, first-point flag and both measured
            // counters are reset. Every run therefore starts from Idle with zero points counted,
            // whichever branch it takes below.
            cMoveCtl.StopMove();
            eStep = enumStep.Idle;
            sDirect = "";
            bFirstMeasurePnt = true;
            nMeasuredRepCount = 0;
            nMeasuredCount = 0;

            string strException = "";

            // 坐标系 精建坐标系的准备工作
            #region 坐标系 精建坐标系的准备工作
            if (CtrlCB_CoordinateAccurateEstablishCoordinate.Checked && CtrlCB_CoordinateMode.Checked)
            {
                // 判断是否满足要求
                if (CPublicHolder.cMeaPointList.Count != 3)
                {
                    MessageBox.Show(this, "请在基台拐角处三个面上分别打一个点！");
                    return;
                }

                if (SetupManualAutoPcs() < 0)
                {
                    return;
                }
                else
                {
                    // Control mode 2 is set again after SetupManualAutoPcs succeeds, so that call
                    // cannot leave the controller in another mode.
                    cMoveCtl.SetControlMode(2);
                }
            }
            #endregion

            // 坐标系 精建坐标系
            bool bEstablishPcs = CtrlCB_CoordinateAccurateEstablishCoordinate.Checked;
            if (bEstablishPcs)
            {
                // At least six coordinate points are needed. Once that holds, all existing
                // elements and program lines are deleted, so the new coordinate build starts from
                // an empty program.
                if (cPcsPntList.Count < 6)
                {
                    MessageBox.Show("坐标系点数不够！");
                    return;
                }

                ClearElementsAndProgram();//删除原元素和程序
            }

            CancelDataGridViewSelectedRows(CtrlDGV_CoordinatePoint);
            CancelDataGridViewSelectedRows(CtrlDGV_MeasurePoint);
            enumMoveMode eMMode = enumMoveMode.Automatic;
            string sMeaPointGroup = "";
            nCurrentRunningIndex = 0;
            nRotateProbe = -1;

            // The material thickness from the text box is written to the config file before any
            // offset is computed. The offset code below reads it back from
            // cConfig.dMaterialThickness.
            cConfig.dMaterialThickness = CPubData.ToDouble(CtrlTB_MaterialThick.Text);
            cConfig.WriteConfigFile(cServerFunction.GetElectordConfigFileFullPath());

            bProbeDifferent = false;

            if (bEstablishPcs)
            {
                // In this branch only a result of -1 from CheckPointData aborts. The branch
                // without an accurate build requires a result of exactly 0.
                int nResult = CheckPointData(CtrlCB_CoordinateAccurateEstablishCoordinate.Checked, true, ref strException);
                if (nResult == -1)
                {
                    cProgramOperator.AddException(new CExceptionBase(enumExcType.Common, strException));
                    return;
                }
                // The chucking coordinate system is checked only in automatic coordinate mode,
                // because manual mode does not load the fixture system.
                if (!CtrlCB_CoordinateManualMode.Checked)
                {
                    nResult = CheckChuckingPcsExist(ref strException);
                    if (nResult != 0)
                    {
                        cProgramOperator.AddException(new CExceptionBase(enumExcType.Common, strException));
                        return;
                    }
                }
                // Coordinate points go into the group "<sPcsPerfix>_GROUP_0". OutputReport later
                // looks up this same name to show or hide those points.
                sMeaPointGroup = String.Format("{0}_GROUP_0", cElectordAnalies.sPcsPerfix);
                AddGroup(sMeaPointGroup);
                AddConfigNode();
                // 手动调用 夹具坐标系
                if (CtrlCB_CoordinateManualMode.Checked)
                {
                    eMMode = enumMoveMode.Manual;

                    // 自动调用夹具坐标系并执行测量
                    // 基台手动作为隐藏
                }
                else if (cWorkSpace.LoadPcs(cConfig.sFixedPcsName, enumPcsType.Int) < 0)
                //夹具坐标系中建立的坐标
                {
                    string sMsg = string.Format(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.PcsModule.ToString(), enumToopTipKey.LoadPCSFail.ToString(),
                        "加载坐标系:{0} 失败!"), cConfig.sFixedPcsName);
                    CPubData.fpShowException(new CExceptionBase(enumExcType.Specifical, sMsg));
                    return;
                }

                // PCS测量状态下的测量点状态
                eStep = enumStep.PcsFirstPnt;

                // 基台自动执行标识
                if (cConfig.bFirstAbutment)
                {
                    // With base locating enabled and the machine online, the CAD box center is
                    // read into dOX/dOY/dOZ. A coordinate-correction program line is added only if
                    // at least one axis of the current fixture offset is switched on, and a
                    // non-zero result aborts.
                    cServerFunction.GetSaftyPlaneBox(3);
                    //不需要基台定位
                    if (!cMoveCtl.isOffLine())
                    {
                        //邮箱体的偏移确定（找到记录的点）
                        cServerFunction.GetCADCenterPosition(ref dOX, ref dOY, ref dOZ);
                        double[] dCurOffset = new double[3];
                        bool[] bOffsetOpen = new bool[3];
                        cServerFunction.GetFixedPcsOffset(ref dCurOffset, ref bOffsetOpen);//当前坐标系的偏置
                        if (bOffsetOpen[0] || bOffsetOpen[1] || bOffsetOpen[2])//不输入偏置
                        {
                            nResult = cProgramOperator.AddProgram_ElectordCoordinateCorrect
                                (dCurOffset[0], dCurOffset[1], dCurOffset[2]);//
                            if (nResult != 0)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // 离线场景不涉及
                        dOX = 0;
                        dOY = 0;
                        dOZ = 0;
                    }
                }
                else if (!CtrlCB_CoordinateManualMode.Checked)
                {
                    // 手动不管基台是否定位 ，自动按之后的计算需要定位基台

                    //此处不管自动和手动都是用自动坐标系测出来后平移，参考点在工件的高度平面中心面上
                    //将工件平移使得参考点与工件高度平面的中心面上
                    if (cWorkSpace.LoadPcs(cConfig.sFixedPcsName, enumPcsType.Int) < 0)
                    {
                        string sMsg = string.Format(
                                       CPubData.LanguageInterface.GetFormToolTip(enumModuleName.PcsModule.ToString(), enumToopTipKey.LoadPCSFail.ToString(),
                                       "加载坐标系:{0} 失败!"), cConfig.sFixedPcsName);
                        CPubData.fpShowException(new CExceptionBase(enumExcType.Specifical, sMsg));
                        return;
                    }
                    //自动中心坐标系的名字卡盘夹具名称_2
                    string sPcsNameAuto = string.Format("{0}_2", cConfig.sFixedPcsName);
                    //自动对称面找中心面减固定偏置(操作方法同模型偏置)，内容写入.pcs文件中      增加判断，如果自动坐标系为空则不保存
                    cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sPcsNameAuto, sPcsNameAuto, true);

                    //将不需要作的0偏去掉，不定位基台条件                 放心操作，为operator
                    if (!cMoveCtl.isOffLine())//非离线的测量场景中
                    {
                        //获取工件盒子矩形框的中点绝对坐标
                        cServerFunction.GetCADCenterPosition(ref dOX, ref dOY, ref dOZ);
                        double[] dCurOffset = new double[3];
                        bool[] bOffsetOpen = new bool[3];
                        cServerFunction.GetFixedPcsOffset(ref dCurOffset, ref bOffsetOpen);//当前坐标系的偏置
                        //将文件以外的厚度放入进行求解偏置量（材料厚度），以接触面作为参考点  中心面没有记录点，以中心面作为参考点位置不变
                        dCurOffset[2] = cConfig.dMaterialThickness;
                        bOffsetOpen[2] = true;

                        //第二个工件盒应该变化
                        //不定位基台情况下，需要将工件摆正  卡盘夹具坐标放正              放心操作，为operator
                        dCurOffset[0] = dCurOffset[0] - dOX;
                        dCurOffset[1] = dCurOffset[1] - dOY;
                        dCurOffset[2] = dCurOffset[2] - dOZ;
                        bOffsetOpen[0] = true;//绝对找中点的偏置
                        bOffsetOpen[1] = true;//绝对找中点的偏置

                        if (bOffsetOpen[0] || bOffsetOpen[1] || bOffsetOpen[2])//不输入偏置
                        {
                            //输入偏置量在pmu文件中同步函数
                            nResult = cProgramOperator.AddProgram_ElectordCoordinateCorrect
                                (dCurOffset[0], dCurOffset[1], dCurOffset[2]);//
                            if (nResult != 0)
                            {
                                return;
                            }
                            //删除第二个坐标的.pcs点，再写第二个坐标文件，保证方向的一致性（因为上述程序会清空信息）
                            //不保存也是可以的，因为上述操作建立的坐标系为"pcsName_2"名字的新坐标系   放心操作，为operator
                            cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sPcsNameAuto, sPcsNameAuto, true);
                        }
                    }
                    else
                    {
                        // 关联
                        dOX = 0;
                        dOY = 0;
                        dOZ = 0;
                    }
                }

                //*************************精建标系标志位获取以及赋0操作       放心操作
                dPCS_OX = 0;
                dPCS_OY = 0;
                dPCS_OZ = 0;
                //将当前坐标系的三坐标赋值给dOX,dOY,dOZ变量后再将这个变量传递给 主要是通过masure数组来获取值    (在最终加载图形的时候会发生平移,还没有加载，在图中显示的点没有任何变化)
                cWorkSpace.cPcsMange.cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref dPCS_OX, ref dPCS_OY, ref dPCS_OZ);  //********把dpcs_OX/Y/0对应到界面的TxtBox_Origin_X/Y/Z中显示

                // The recorded coordinate points are drawn before SetRunMode starts motion. eMMode
                // is Manual only when manual coordinate mode is checked.
                DisplayPcsPath(false); //显示坐标系中pnts指令记录的点
                SetRunMode(eMMode); //设置运行模式（自动还是手工）   (没有3回旋方式)
            }
            else
            {
                int nResult = CheckPointData(CtrlCB_CoordinateAccurateEstablishCoordinate.Checked, true, ref strException);
                if (nResult != 0)
                {
                    cProgramOperator.AddException(new CExceptionBase(enumExcType.Common, strException));
                    return;
                }

                #region 材料厚度补偿

                //材料厚度附加偏置
                if (cConfig.bAutomatic && Math.Abs(cConfig.dMaterialThickness) > CPubData.dZero)
                {
                    double[] dOffset = new double[3];
                    bool[] bUseOffset = new bool[3];
                    dOffset[2] = cConfig.dMaterialThickness;
                    bUseOffset[2] = true;

                    //自动中心坐标系名称
                    string sPcsNameAuto = String.Format("{0}_2", cConfig.sFixedPcsName);
                    nResult =
                        cProgramOperator.AddProgram_ElectordCoordinateCorrect(dOffset[0], dOffset[1], dOffset[2]);
                    if (nResult != 0)
                    {
                        return;
                    }
                    cWorkSpace.cPcsMange.cPcsManageData.SavePcs(sPcsNameAuto, sPcsNameAuto, true);
                }

                #endregion

                //测量
                if (MeaPointListIsSelectedAll() && !bEstablishPcs)//未勾选精建坐标系 
                {
                    //删除测量组
                    DeleteAllMeasureGroup();
                    sMeaPointGroup = String.Format("{0}_PRA", cElectordAnalies.sMeaPerfix);
                    AddGroup(sMeaPointGroup);
                    AddConfigNode();
                    //打点前参数全部扩大，用于保证出波形

                    //加载扩大参数       与源形状一致，可以设置倍数
                    CMovePara cMovePara = new CMovePara();
                    //将基本的测量参数主班赋值给待测基本参数
                    CPubData.cMovePara.cPtMeasPar.CopyTo(cMovePara.cPtMeasPar);
                    //将临时的接、收、逼近参数都设置为覆盖块回退距离
                    cMovePara.cPtMeasPar.dRetract = cConfig.dMeaBackDistance;
                    cMovePara.cPtMeasPar.dApproach = cConfig.dMeaBackDistance;
                    //自定义测量参数名
                    cProgramOperator.AddProgram_MovePara("PtMeasPar", cMovePara);
                }

                // This branch never changes eMMode, so point measurement here always starts in
                // Automatic mode.
                eStep = enumStep.MeaPnt;  //更改测量步骤
                SetRunMode(eMMode);  //设置运行方式（手动、自动）
            }
        }

        //  输出DMIS
        private void CtrlBtn_OutputDMIS_Click(object sender, System.EventArgs e)
        {
            // The notice is shown only once per form instance, because bFirstUsing is cleared
            // before the box appears.
            if (CPubData.bFreeSoft && bFirstUsing)
            {
                bFirstUsing = false;
                string formname = @"友情提示：";
                MessageBox.Show(" 该软件免费使用！(只需授权！)\n 有问题请联系:示例软件有限公司！     \n  三坐标软件、影像软件、电极自动化软件...\n 问题反馈：support@vendor.example \n 公司网站：www.vendor.example;          \n 公司电话：000-000-0000", formname);
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.AddExtension = true;
            saveDialog.FileName = "DmisPrg.dmis";
            if (DialogResult.OK == saveDialog.ShowDialog())
            {
                string sPath = saveDialog.FileName;
                // The file is created, or emptied if it exists, and its handle is released at once
                // so the StreamWriter can open the same path.
                FileStream fp = File.Create(sPath);
                fp.Dispose();

                StreamWriter sWriter = new StreamWriter(sPath);

                string sContent = "";
                //header
                sContent = "DMISMN / 'TELRELOR', 4.0"; //头
                sWriter.WriteLine(sContent);

                sContent = "UNITS / MM, ANGDEC";
                sWriter.WriteLine(sContent);

                sContent = "WKPLAN / XYPLAN";
                sWriter.WriteLine(sContent);

                sContent = "PRCOMP / ON";
                sWriter.WriteLine(sContent);

                sContent = "MODE / PROG, MAN";
                sWriter.WriteLine(sContent);

                sContent = String.Format("T(LOC__X) = TOL / CORTOL,XAXIS,{0:F3},{1:F3}", cConfig.dDownDev, cConfig.dUpDev);
                sWriter.WriteLine(sContent);

                sContent = String.Format("T(LOC__Y) = TOL / CORTOL,YAXIS,{0:F3},{1:F3}", cConfig.dDownDev, cConfig.dUpDev);
                sWriter.WriteLine(sContent);

                sContent = String.Format("T(LOC__Z) = TOL / CORTOL,ZAXIS,{0:F3},{1:F3}", cConfig.dDownDev, cConfig.dUpDev);
                sWriter.WriteLine(sContent);

                sContent = String.Format("T(LOC__T) = TOL / PROFP,{0:F3},{1:F3}", cConfig.dNormalT, 0);
                sWriter.WriteLine(sContent);

                // sProbeName persists across both loops. A SNSLCT line is written only when a
                // point's probe differs from the previous one, including when moving from the last
                // coordinate point to the first measure point.
                string sProbeName = "";
                sContent = "$$ PCS PNTS-----------[1]";//标签1
                sWriter.WriteLine(sContent);
                // Null entries are skipped. Each point is written between two GOTO moves to its
                // safety point, with coordinates at three decimals and direction vectors at six.
                foreach (CElectordPoint oneItem in cPcsPntList)
                {
                    if (oneItem != null)
                    {
                        if (sProbeName != oneItem.sProbeName)
                        {
                            sProbeName = oneItem.sProbeName;
                            sContent = String.Format("SNSLCT/SA({0}{1})", cConfig.sPCDmisTipPrdfix, sProbeName);
                            sWriter.WriteLine(sContent);
                        }
                        // When sDmisFlag is "PCDMIS", the point is measured through the CALL macro
                        // line, with the vector repeated three times. Any other flag value
                        // produces the MEAS / PTMEAS / ENDMES block instead.
                        if ("PCDMIS" == cConfig.sDmisFlag)
                        {
                            //旋转后转换到测头空间的坐标系要求（改变捷径点）
                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format
                                ("F({0})=FEAT/POINT,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("CALL/M(PCD_AUTO_VECTOR_POINT_605),({0}),{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6},VEC,{7:F6},{8:F6},{9:F6},{10:F6},{11:F6},{12:F6},'THEO_THICKNESS',0,'NO','NO',0",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K,
                                oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("OUTPUT / FA({0}),TA(LOC__X),TA(LOC__Y),TA(LOC__Z),TA(LOC__T)", oneItem.sName);
                            sWriter.WriteLine(sContent);

                        }
                        else
                        {
                            //旋转后转换到测头空间的坐标系要求（改变捷径点）
                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format
                                ("F({0})=FEAT/POINT,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("MEAS / POINT,COMP,DME,F({0}),1", oneItem.sName);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("PTMEAS / CART,{0:F3},{1:F3},{2:F3},{3:F6},{4:F6},{5:F6}",
                                oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("ENDMES");
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("OUTPUT / FA({0}),TA(LOC__X),TA(LOC__Y),TA(LOC__Z),TA(LOC__T)", oneItem.sName);
                            sWriter.WriteLine(sContent);
                        }
                    }
                }
                sContent = "$$ MEA PNTS-----------[2]";//标签2
                sWriter.WriteLine(sContent);
                // The measure points follow the same rules as the coordinate points above, under
                // the second label.
                foreach (CElectordPoint oneItem in cMeaPntList)
                {
                    if (oneItem != null)
                    {
                        if (sProbeName != oneItem.sProbeName)
                        {
                            sProbeName = oneItem.sProbeName;
                            sContent = String.Format("SNSLCT/SA({0}{1})", cConfig.sPCDmisTipPrdfix, sProbeName);
                            sWriter.WriteLine(sContent);
                        }
                        if ("PCDMIS" == cConfig.sDmisFlag)
                        {
                            //旋转后转换到测头空间的坐标系要求（改变捷径点）
                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format
                                ("F({0})=FEAT/POINT,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("CALL/M(PCD_AUTO_VECTOR_POINT_605),({0}),{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6},VEC,{7:F6},{8:F6},{9:F6},{10:F6},{11:F6},{12:F6},'THEO_THICKNESS',0,'NO','NO',0",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K,
                                oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("OUTPUT / FA({0}),TA(LOC__X),TA(LOC__Y),TA(LOC__Z),TA(LOC__T)", oneItem.sName);
                            sWriter.WriteLine(sContent);

                        }
                        else
                        {
                            //旋转后转换到测头空间的坐标系要求（改变捷径点）
                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format
                                ("F({0})=FEAT/POINT,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}",
                                oneItem.sName, oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("MEAS / POINT,COMP,DME,F({0}),1", oneItem.sName);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("PTMEAS / CART,{0:F3},{1:F3},{2:F3},{3:F6},{4:F6},{5:F6}",
                                oneItem.cPnt.X, oneItem.cPnt.Y, oneItem.cPnt.Z, oneItem.cVec.I, oneItem.cVec.J, oneItem.cVec.K);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("ENDMES");
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("GOTO/{0:F3},{1:F3},{2:F3}", oneItem.cSaftyPoint.X, oneItem.cSaftyPoint.Y, oneItem.cSaftyPoint.Z);
                            sWriter.WriteLine(sContent);

                            sContent = String.Format("OUTPUT / FA({0}),TA(LOC__X),TA(LOC__Y),TA(LOC__Z),TA(LOC__T)", oneItem.sName);
                            sWriter.WriteLine(sContent);
                        }
                    }
                }
                // ENDFIL closes the DMIS program. The writer is flushed and closed before the
                // success message, so the file is complete when the user sees it.
                sContent = "ENDFIL";
                sWriter.WriteLine(sContent);
                sWriter.Flush();
                sWriter.Close();

                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.PcsModule.ToString(), enumToopTipKey.SaveSuccessful.ToString(), "保存成功!"));
            }
        }

        //  导出报告  输出报告
        private void CtrlBtn_Report_Click(object sender, System.EventArgs e)
        {
            OutputReport();
        }

        public void OutputReport()
        {
            this.Cursor = Cursors.WaitCursor;

            // A model name and number must both be set. Otherwise an exception is recorded, the
            // cursor is restored and nothing is exported or saved.
            if (("" == sModelName) || ("" == sModelNo))
            {
                string strException = "请先选择一个模型载入";
                cProgramOperator.AddException(new CExceptionBase(enumExcType.Unknown, strException));
                this.Cursor = Cursors.Default;
                return;
            }
            double tempNormalT = CPubData.ToDouble(CtrlTB_NormalT.Text);
            // The spark-gap value is checked with the same rule as in the Measure button: a value
            // of dZero or more is refused.
            if (tempNormalT >= CPubData.dZero)
            {
                MessageBox.Show(this, "火花位数值输入不正确！");
                this.Cursor = Cursors.Default;
                return;
            }
            cConfig.dNormalT = tempNormalT;
            // The path and both kinds of point markers are removed before the report runs, so they
            // do not appear in the captured images.
            cServerFunction.ClearPath();
            cServerFunction.DeletePointMarker(0, 0, true);   //删除坐标系点的点位
            cServerFunction.DeletePointMarker(1, 0, true);   //删除测量点的点位

            int nResult = 0;

            //保存PDF  JPG
            if (enumReportType.ReportPDFJpg == cConfig.eReportType ||
                enumReportType.ReportExcelJpg == cConfig.eReportType)
            {
                int nMeaGroupCount = 0;
                int nGroupCount = cWorkSpace.cProgram.cProGroupList.Count;
                string sGroupName = "";
                string sKey = "";
                // Measure groups are found by name: any program group whose name contains
                // "<sMeaPerfix>_GROUP_" is collected in program order. With none found, the method
                // returns without saving data.
                sKey = String.Format("{0}_GROUP_", cElectordAnalies.sMeaPerfix);
                List<string> sMeaGroupList = new List<string>();
                for (int j = 0; j < nGroupCount; j++)
                {
                    sGroupName = ""; //找检测点组
                    if (cWorkSpace.cProgram.GetGroupNameByIndex(j, ref sGroupName) >= 0)
                    {
                        if (sGroupName.Contains(sKey))
                        {
                            sMeaGroupList.Add(sGroupName);
                        }
                    }
                }
                string sWhat = "";
                nMeaGroupCount = sMeaGroupList.Count;
                if (nMeaGroupCount <= 0)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }  //用来判断检测点组存不存在

                if (enumReportType.ReportPDFJpg == cConfig.eReportType)
                {
                    string sGroup = "";
                    if (nMeaGroupCount <= 1)
                    {
                        nResult = cServerFunction.ExecuteReportOutput("ELECTROD", "OUTPUTREPORT_SAVEPDF_ONEPAGE");
                    }
                    else
                    {
                        // For several groups, all of them are hidden first and then shown one per
                        // page. With three groups: m=0 shows group 0 with START (plus the
                        // coordinate group if bOutputPcsPoint is set), m=1 hides the coordinate
                        // group and group 0 and shows group 1 with MID, and m=2 hides group 1 and
                        // shows group 2 with END.
                        for (int n = 0; n < nMeaGroupCount; n++)
                        {
                            sGroup = sMeaGroupList[n];
                            cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, false);//把检测组点隐藏
                        }
                        for (int m = 0; m < nMeaGroupCount; m++)
                        {
                            if (0 == m)
                            {
                                sWhat = "OUTPUTREPORT_SAVEPDF_START";
                                if (cConfig.bOutputPcsPoint)
                                {
                                    sKey = String.Format("{0}_GROUP_0", cElectordAnalies.sPcsPerfix);
                                    cWorkSpace.cProgram.fpSetGroupDisplay(sKey, true);
                                }
                            }
                            else
                            {
                                if (1 == m)
                                {
                                    if (cConfig.bOutputPcsPoint)
                                    {
                                        sKey = String.Format("{0}_GROUP_0", cElectordAnalies.sPcsPerfix);
                                        cWorkSpace.cProgram.fpSetGroupDisplay(sKey, false);
                                    }
                                }
                                sGroup = sMeaGroupList[m - 1];
                                cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, false);
                                if (nMeaGroupCount - 1 == m)
                                {
                                    sWhat = "OUTPUTREPORT_SAVEPDF_END";
                                }
                                else
                                {
                                    sWhat = "OUTPUTREPORT_SAVEPDF_MID";
                                }
                            }
                            sGroup = sMeaGroupList[m];
                            cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, true);
                            nResult = cServerFunction.ExecuteReportOutput("ELECTROD", sWhat);
                        }
                    }
                }
                else if (enumReportType.ReportExcelJpg == cConfig.eReportType)
                {
                    // The Excel path pages through groups in the same order as the PDF path. Here,
                    // however, the coordinate group is shown on the first page whatever
                    // bOutputPcsPoint holds.
                    if (nMeaGroupCount <= 1)
                    {
                        nResult = cServerFunction.ExecuteReportOutput("ELECTROD", "OUTPUTREPORT_SAVEExcel_ONEPAGE");
                    }
                    else
                    {
                        string sGroup = "";
                        for (int k = 0; k < nMeaGroupCount; k++)
                        {
                            sGroup = sMeaGroupList[k];
                            cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, false);
                        }
                        for (int j = 0; j < nMeaGroupCount; j++)
                        {
                            if (0 == j)  //导入第1个组    OUTPUTREPORT_SAVEExcel_START
                            {
                                sWhat = "OUTPUTREPORT_SAVEExcel_START";
                                sKey = String.Format("{0}_GROUP_0", cElectordAnalies.sPcsPerfix);  //显示坐标系点组
                                cWorkSpace.cProgram.fpSetGroupDisplay(sKey, true);
                            }
                            else
                            {
                                if (1 == j)  //从第2个组取消掉不要的点
                                {
                                    sKey = String.Format("{0}_GROUP_0", cElectordAnalies.sPcsPerfix);
                                    cWorkSpace.cProgram.fpSetGroupDisplay(sKey, false);
                                }
                                sGroup = sMeaGroupList[j - 1];
                                cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, false);//清空上一个点组信息
                                if (nMeaGroupCount - 1 == j)  //等于最大
                                {
                                    sWhat = "OUTPUTREPORT_SAVEExcel_END";
                                }
                                else
                                {
                                    sWhat = "OUTPUTREPORT_SAVEExcel_MID";
                                }
                            }
                            sGroup = sMeaGroupList[j];
                            cWorkSpace.cProgram.fpSetGroupDisplay(sGroup, true);
                            nResult = cServerFunction.ExecuteReportOutput("ELECTROD", sWhat);
                        }
                    }
                }
            }
            //保存IMG 复制IMG(一页)
            else if (enumReportType.ReportSaveJpg == cConfig.eReportType)//保存IMG
            {
                nResult = cServerFunction.ExecuteReportOutput("ELECTROD", "OUTPUTREPORT_SAVEIMG");
            }
            else if (enumReportType.ReportCopyJpg == cConfig.eReportType)//复制IMG(一页)
            {
                nResult = cServerFunction.ExecuteReportOutput("ELECTROD", "OUTPUTREPORT_COPYIMG");
            }


            // SaveData runs whatever the report result, but the success message depends only on
            // nResult from the last report call. A report type that matches no branch leaves
            // nResult at 0.
            SaveData();
            this.Cursor = Cursors.Default;
            if (0 == nResult)
            {
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.PcsModule.ToString(), enumToopTipKey.ExportSuccessfull.ToString(), "导出成功!"));
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()  //保存数据
        {
            // Form values are copied into the data first. The analysis result is stored under the
            // CAD path, model name and number only when cConfig.bAutomatic is off.
            FormToData();

            //电极校验软件保存测量结果,不管是否需要三条边 
            if (!cConfig.bAutomatic)
            {
                cElectordMeasure.SaveAnalyseData(cConfig.sCadPath, sModelName, sModelNo);//保存电极分析结果
            }
        }

        #region 使用颜色逻辑的参数

        /// <summary>
        /// Each "use color" checkbox enables its paired color box and switches the selection type
        /// to Element, so the user can then pick a face whose color is taken.
        /// </summary>
        private void CtrlCB_MeasureUseColor1_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPB_Color1.Enabled = CtrlCB_MeasureUseColor1.Checked;
            cServerFunction.changeSelectType(enumSelectType.Element);
        }

        /// <summary>
        /// A color box takes the color of the selected face only when both the color-plane option
        /// and its own checkbox are checked.
        /// </summary>
        private void CtrlPB_Color1_Click(object sender, EventArgs e)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked && CtrlCB_MeasureUseColor1.Checked)
            {
                CtrlPB_Color1.BackColor = cSelectedEntityFaceColor;
            }
        }

        /// <summary>
        /// Same pattern as color slot 1, applied to slot 2.
        /// </summary>
        private void CtrlCB_MeasureUseColor2_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPB_Color2.Enabled = CtrlCB_MeasureUseColor2.Checked;
            cServerFunction.changeSelectType(enumSelectType.Element);
        }
        private void CtrlPB_Color2_Click(object sender, EventArgs e)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked && CtrlCB_MeasureUseColor2.Checked)
            {
                CtrlPB_Color2.BackColor = cSelectedEntityFaceColor;
            }
        }

        /// <summary>
        /// Same pattern as color slot 1, applied to slot 3.
        /// </summary>
        private void CtrlCB_MeasureUseColor3_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPB_Color3.Enabled = CtrlCB_MeasureUseColor3.Checked;
            cServerFunction.changeSelectType(enumSelectType.Element);
        }

        private void CtrlPB_Color3_Click(object sender, EventArgs e)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked && CtrlCB_MeasureUseColor3.Checked)
            {
                CtrlPB_Color3.BackColor = cSelectedEntityFaceColor;
            }
        }

        /// <summary>
        /// Same pattern as color slot 1, applied to slot 4.
        /// </summary>
        private void CtrlCB_MeasureUseColor4_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPB_Color4.Enabled = CtrlCB_MeasureUseColor4.Checked;
            cServerFunction.changeSelectType(enumSelectType.Element);
        }

        private void CtrlPB_Color4_Click(object sender, EventArgs e)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked && CtrlCB_MeasureUseColor4.Checked)
            {
                CtrlPB_Color4.BackColor = cSelectedEntityFaceColor;
            }
        }

        /// <summary>
        /// Same pattern as color slot 1, applied to slot 5.
        /// </summary>
        private void CtrlCB_MeasureUseColor5_CheckedChanged(object sender, EventArgs e)
        {
            CtrlPB_Color5.Enabled = CtrlCB_MeasureUseColor5.Checked;
            cServerFunction.changeSelectType(enumSelectType.Element);
        }
        private void CtrlPB_Color5_Click(object sender, EventArgs e)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked && CtrlCB_MeasureUseColor5.Checked)
            {
                CtrlPB_Color5.BackColor = cSelectedEntityFaceColor;
            }
        }

        private void CtrlCB_MeasureUseColorPlane_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state of the color-plane buttons is recalculated in one place whenever
            // the color-plane option is toggled.
            ChangeUseForColorPlaneButtonEnable();
        }
        #endregion












        private void CtrlComb_WorkpieceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sName = CtrlComb_WorkpieceName.Text;
            // Files are listed from the sub-folder of sCadPath named after the selected workpiece.
            // Directory.GetFiles throws if that folder does not exist.
            string[] nameList = Directory.GetFiles(cConfig.sCadPath + "\\" + sName);
            CtrlComb_WorkpieceNo.Items.Clear();
            for (int i = 0; i < nameList.Length; i++)
            {
                string sSuffix = Path.GetExtension(nameList[i]);  //获取文件后缀名
                string sWorkpieceName = Path.GetFileNameWithoutExtension(nameList[i]);  //获取当前选择工件的名字
                // The extension is upper-cased before it is checked against m_sSuffix, but the
                // list entry keeps the file's own casing, so "a.stp" is shown as "a.stp".
                if (cElectordAnalies.m_sSuffix.Contains(sSuffix.ToUpper()))
                {
                    CtrlComb_WorkpieceNo.Items.Add(sWorkpieceName + sSuffix);  //第二个下拉框展示获得的后缀名，运行程序
                }
            }
        }


        /// <summary>
        /// 分析坐标系测量点
        /// </summary>
        private void AnalyseCoordinatePoint(bool bClearOld = true, bool bShow = true)
        {
            this.Cursor = Cursors.WaitCursor;
            CtrlDGV_CoordinatePoint.Rows.Clear();
            if (bClearOld)
            {
                cServerFunction.ClearPath();
            }

            // cPcsPntList is replaced by reference with the analysed coordinate points. The grid
            // is filled only when the analysis returns 0 and bShow is true.
            int nResult = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList, -1);

            //尽量和点测显示一致，所以可能需要转换   呈现坐标系点
            if (nResult == 0 & bShow)
            {
                MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 分析测量点
        /// </summary>
        private void AnalyseMeasurePoint(bool bClearOld = true, bool bShow = true)//把计算的点位信息呈现上去
        {
            CtrlDGV_MeasurePoint.Rows.Clear();
            if (bClearOld)
            {
                cServerFunction.ClearPath();
            }
            // The filter settings are pushed to the analyser before it runs, so the point list
            // reflects the current form values.
            SetMeasurePointFilterParameterToVC();

            // The layer-check flag is -1 by default and becomes 1 when the manual box is checked,
            // which selects the less strict analysis.
            int nVerifyLayerFlag = -1;
            if (CtrlCB_MeasureManualLeiWei.Checked)
            {
                nVerifyLayerFlag = 1; //不严格雷壳时算法1
            }

            int nResult = cServerFunction.AnalizeMeasurePoints(nVerifyLayerFlag, ref cMeaPntList);

            // cMeaPntList is filled by reference, and the measure grid shows it only when the
            // analysis returns 0. Otherwise the grid stays empty after the clear above.
            if (0 == nResult)
            {
                MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint);
            }
        }
    }
    #endregion  点测测量
}
