/*
 * A dialog for changing the probe tip and safety plane of one measurement point. It can also show
 * that point's approach path and send the edited point back to the owning measurement form. The
 * owner first calls SafePlaneLoad and ProbeLoad to fill the two combo boxes and store the motion,
 * server and owner references. It then calls SetParameters to load a point. Preview and Modify
 * both look up the chosen plane, read the tip's calibration and project the point's back point
 * onto that plane. Closing by the user only hides the form so it can be reused, and restores the
 * virtual probe display state that SetParameters changed.
 */
using Inspect_BLL.DMEAS;
using Inspect_DAL;
using Inspect_DAL.api;
using Inspect_Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ReDrawBaseControl.model;

namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// 修改点信息对话框
    /// </summary>
    public partial class Form_EM_ModifyPntInfo : Form
    {
        /// <summary>
        /// 运动控制部件
        /// </summary>
        private IMovePart cMoveCtlPart = null;
        /// <summary>
        /// 安全平面列表
        /// </summary>
        private CSaftyPlaneList cSaftyList;
        /// <summary>
        /// 点类型
        /// </summary>
        private int nPntType = -1;
        /// <summary>
        /// 修改点信息变量
        /// </summary>
        private CElectordPoint cPnt = null;
        /// <summary>
        /// 服务部件
        /// </summary>
        private IServerFunction cServerFunction;
        /// <summary>
        /// 电气量采集测量窗体
        /// </summary>
        private Form_EM_ElectordMeasure cFormOwner = null;

        /// <summary>
        /// 修改点信息对话框
        /// </summary>
        public Form_EM_ModifyPntInfo()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it rewrites the texts of controls that must
            // already exist.
            Language_Load();
        }

        #region 多语言加载及重载
        /// <summary>
        /// 多语言加载
        /// </summary>
        private void Language_Load()
        {
            // The form's Name is the key for its language entries, and the tooltip component is
            // passed so button tooltips are translated too.
            CPubData.LanguageInterface.SetFormLanguage(this.Name.ToString(), this, toolTip_btnToolTip,
                CPubData.bIsWriteXml, true);
        }

        #endregion

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="nType">点类型</param>
        /// <param name="cSelectedPoint">点对象</param>
        public void SetParameters(int nType, CElectordPoint cSelectedPoint)
        {
            // The type is kept only so Modify can hand it back to the owner with the edited point.
            nPntType = nType;
            // Virtual probe following stays off while the dialog is in use; FormClosing switches
            // it back on.
            CPubData.bVirtualProbeFollow = false;
            // From here on Preview, Modify and ChangeVPoint read and change cPnt, not
            // cSelectedPoint.
            cSelectedPoint.CopyTo(ref cPnt);

            // Example: name "P1", probe "T1", plane "SP1" gives "P1[T1 -- SP1]".
            CtrlTB_PointName.Text = cSelectedPoint.sName.ToString() + "[" + cSelectedPoint.sProbeName.ToString() + " -- " + cSelectedPoint.sSaftyPlaneName.ToString() + "]";
            // Preselection only lands on an entry if SafePlaneLoad and ProbeLoad have already
            // filled the lists with matching names.
            CtrlComB_SafePlane.SelectedItem = cSelectedPoint.sSaftyPlaneName.ToString();
            CtrlComB_Probe.SelectedItem = cSelectedPoint.sProbeName;
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="cp">点对象</param>
        /// <param name="cv">矢量对象</param>
        public void ChangeVPoint(CPnt cp, CVec cv)
        {
            // A new position is taken only when the given vector is parallel to the point's own
            // vector; otherwise the call changes nothing.
            if (cPnt.cVec.IsParallel(cv))
            {
                cp.CopyTo(cPnt.cPnt);
            }
        }

        /// <summary>
        /// 加载安全平面
        /// </summary>
        /// <param name="cSaftyPlaneList">安全平面列表对象</param>
        public void SafePlaneLoad(CSaftyPlaneList cSaftyPlaneList)
        {
            // Kept so Preview and Modify can look a plane up by the name chosen in the combo box.
            cSaftyList = cSaftyPlaneList;

            int nCount = cSaftyPlaneList.Count();

            CtrlComB_SafePlane.Items.Clear();

            if (nCount > 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    CSaftyPlane cSPlane = cSaftyPlaneList.GetSaftyPlane(i);

                    if (cSPlane == null)
                    {
                        // Listing stops at the first null plane, so planes after it never appear
                        // even if Count says they exist.
                        break;
                    }
                    else
                    {
                        CtrlComB_SafePlane.Items.Add(cSPlane.sName);
                    }
                }
            }
        }

        /// <summary>
        /// 加载测头
        /// </summary>
        /// <param name="cMoveCtl">运动控制部件</param>
        /// <param name="cServer">服务部件</param>
        /// <param name="cForm">电气量采集测量窗体</param>
        public void ProbeLoad(IMovePart cMoveCtl, IServerFunction cServer, Form_EM_ElectordMeasure cForm)
        {
            // These references are used by the button handlers and FormClosing, so ProbeLoad must
            // run before any of them.
            cMoveCtlPart = cMoveCtl;
            cServerFunction = cServer;
            cFormOwner = cForm;

            // Only the tips of the currently active probe are listed, in index order 0 to
            // nTipCount-1.
            string strProbeName = cMoveCtl.GetProbeName();

            int nTipCount = cMoveCtl.Probe_Tip_Count(strProbeName);

            CtrlComB_Probe.Items.Clear();

            for (int i = 0; i < nTipCount; i++)
            {
                string strTipName = "";
                cMoveCtl.Probe_Get_Tip_Name(i, ref strTipName);
                CtrlComB_Probe.Items.Add(strTipName);
            }
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void CtrlBut_Preview_Click(object sender, EventArgs e)
        {
            //null判断
            if (CtrlComB_Probe.SelectedItem == null || CtrlComB_SafePlane == null)
            {
                return;
            }

            // The probe name comes from the motion part, while the tip and plane are taken from
            // the combo box texts.
            string strProbe = cMoveCtlPart.GetProbeName();
            string strTipName = CtrlComB_Probe.Text;
            string strSafePlaneName = CtrlComB_SafePlane.Text;

            CSaftyPlane cSPlane = cSaftyList.GetSaftyPlane(strSafePlaneName);

            if (cSPlane == null)
            {
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM.ToString(), enumToopTipKey.V_96.ToString(), "选择的安全平面不存在!"));
                return;
            }

            double dA = 0, dB = 0, dT = 0, dRA = 0, dRB = 0, dTX = 0, dJX = 0, dTY = 0, dJY = 0, dTZ = 0, dJZ = 0;

            // A return of 1 means calibration data was found; with any other value Preview does
            // nothing.
            int nRet = cMoveCtlPart.Probe_Get_CaliResult(strProbe, strTipName, ref dA, ref dB, ref dT, ref dRA,
                    ref dRB, ref dTX, ref dJX, ref dTY, ref dJY, ref dTZ, ref dJZ);

            if (1 == nRet)
            {
                cServerFunction.SetNeedleMode(1, enumProbeShowMode.P_GREEN_X);

                // Of the eleven calibration outputs, only dT, dRA, dRB, dJY and dTZ are used here.
                cMoveCtlPart.SetZeroOffset(dT, dRA, dRB);

                cMoveCtlPart.RotateTo(new CPartData(dJY, dTZ, strTipName));

                // GetPlanePnt takes its argument by ref, so it works on the copy returned by Copy
                // rather than on cBackPoint itself.
                CPnt cSaftyPoint = cPnt.cBackPoint.Copy();

                if (!cSPlane.GetPlanePnt(ref cSaftyPoint))
                {
                    MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM.ToString(), enumToopTipKey.V_115.ToString(), "数据计算错误!"));
                    return;
                }

                List<CPartData> lstPostion = new List<CPartData>();

                //清空路径
                cServerFunction.ClearPath();

                //设置显示模式
                cServerFunction.SetPathShowMode(1, System.Drawing.Color.Yellow, 5);

                // The path runs safety point, back point, measured point, back point, safety
                // point. The displayed path and lstPostion are built in step so both describe the
                // same five moves.
                lstPostion.Add(new CPartData(cSaftyPoint.X, cSaftyPoint.Y, cSaftyPoint.Z, enumCmd.POINT.ToString()));

                //添加路径点
                cServerFunction.Path_AddPoint(cSaftyPoint.X, cSaftyPoint.Y, cSaftyPoint.Z, false, 2);
                cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);
                lstPostion.Add(new CPartData(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, enumCmd.POINT.ToString()));
                // The measured point is drawn with mode 1 and the others with mode 2. Its
                // lstPostion entry carries the vector I, J, K instead of a POINT command.
                cServerFunction.Path_AddPoint(cPnt.cPnt.X, cPnt.cPnt.Y, cPnt.cPnt.Z, false, 1);
                //增加矢量坐标
                
                lstPostion.Add(new CPartData(cPnt.cPnt.X, cPnt.cPnt.Y, cPnt.cPnt.Z, cPnt.cVec.I, cPnt.cVec.J, cPnt.cVec.K));
                cServerFunction.Path_AddPoint(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, false, 2);
                lstPostion.Add(new CPartData(cPnt.cBackPoint.X, cPnt.cBackPoint.Y, cPnt.cBackPoint.Z, enumCmd.POINT.ToString()));
                cServerFunction.Path_AddPoint(cSaftyPoint.X, cSaftyPoint.Y, cSaftyPoint.Z, false, 2);
                lstPostion.Add(new CPartData(cSaftyPoint.X, cSaftyPoint.Y, cSaftyPoint.Z, enumCmd.POINT.ToString()));
                // Moves the virtual tip along the same five positions shown in yellow.
                cMoveCtlPart.UpdateVirTipPos(lstPostion);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void CtrlBut_Modify_Click(object sender, EventArgs e)
        {
            // Modify repeats Preview's plane lookup and calibration check but draws nothing.
            if(CtrlComB_Probe.SelectedItem == null || CtrlComB_SafePlane ==null)
            {
                return;
            }

            string strProbe = cMoveCtlPart.GetProbeName();
            string strTipName = CtrlComB_Probe.Text;
            string strSafePlaneName = CtrlComB_SafePlane.Text;

            CSaftyPlane cSPlane = cSaftyList.GetSaftyPlane(strSafePlaneName);

            if (cSPlane == null)
            {
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM.ToString(), enumToopTipKey.V_96.ToString(), "选择的安全平面不存在!"));
                return;
            }

            double dA = 0, dB = 0, dT = 0, dRA = 0, dRB = 0, dTX = 0, dJX = 0, dTY = 0, dJY = 0, dTZ = 0, dJZ = 0;

            int nRet = cMoveCtlPart.Probe_Get_CaliResult(strProbe, strTipName, ref dA, ref dB, ref dT, ref dRA,
                    ref dRB, ref dTX, ref dJX, ref dTY, ref dJY, ref dTZ, ref dJZ);

            if (1 == nRet)
            {
                // The safety point is projected from the back point, as in Preview, so the stored
                // value matches what Preview showed.
                CPnt cSaftyPoint = cPnt.cBackPoint.Copy();

                if (!cSPlane.GetPlanePnt(ref cSaftyPoint))
                {
                    MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM.ToString(), enumToopTipKey.V_115.ToString(), "数据计算错误!"));
                    return;
                }

                // The tip name is stored as the point's probe name.
                cPnt.sProbeName = strTipName;
                cPnt.sSaftyPlaneName = strSafePlaneName;
                cSaftyPoint.CopyTo(cPnt.cSaftyPoint);


                // The owner receives the edited copy together with the type given to
                // SetParameters; the dialog stays open.
                cFormOwner.ModifiedPoint(nPntType, cPnt);
            }
            else
            {
                // Shown only when Probe_Get_CaliResult does not return 1, which Preview ignores
                // without a message.
                MessageBox.Show(CPubData.LanguageInterface.GetFormToolTip(enumModuleName.EM.ToString(), enumToopTipKey.V_114.ToString(), "测头角度获取失败!"));
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void CtrlBut_Cancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with UserClosing, so this hides the dialog rather than
            // disposing it.
            Close();
        }

        #region 窗体关闭处理事件
        /// <summary>
        /// 窗体关闭处理事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        private void Form_EM_ModifyPntInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling the close keeps the form and its loaded lists alive for the next
                // SetParameters call.
                e.Cancel = true;
                this.Visible = false;
                CPubData.bVirtualProbeFollow = true;
                // Resets the needle display that Preview switched to P_GREEN_X.
                cServerFunction.SetNeedleMode(1, enumProbeShowMode.P_DEFAULT);
            }
        }
        #endregion
    }
}
