/*
 * Runs the electrode measurement form: it keeps two point lists, one of coordinate-building points
 * and one of measurement points, and shows each in its own grid. Points picked in a 3D view arrive
 * through AddPickPoint. Depending on which helper dialog is open or which pick checkbox is ticked,
 * a pick goes to a dialog, to the coordinate list or to the measurement list. Outside callers
 * inject the workspace, motion part, server functions and program operator through the Set
 * methods, and push filter settings through SetFilterParameter. Measuring then advances one point
 * at a time through MeasureNextPoint, whose routine is chosen by eStep, and stops through
 * EndMeasure.
 */
using ElementCalculate.Elements;
using Inspect_BLL;
using Inspect_DAL;
using Inspect_Model;
using ReDrawBaseControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {
        #region [属性]
        public string sModelName { get; set; } = "";
        public string sModelNo { get; set; } = "";

        private ElectordMeasure cElectordMeasure = new ElectordMeasure();

        /// <summary>
        /// Assigned only through the Set methods, which ignore null. AddPickPoint, ModifiedPoint
        /// and EndMeasure call cServerFunction without a null check, so SetServerFunction must have
        /// run before any of them.
        /// </summary>
        private IServerFunction cServerFunction;
        private IProgramOperator cProgramOperator;
        public IMovePart cMoveCtl;
        private CElectordAnalies cElectordAnalies = new CElectordAnalies();

        /// <summary>
        /// Coordinate-building points; AnalizeCoordinatePoints rewrites this list in place through
        /// ref, and the whole list is then redrawn into CtrlDGV_CoordinatePoint.
        /// </summary>
        public List<CElectordPoint> cPcsPntList = new List<CElectordPoint>();
        /// <summary>
        /// Measurement points; a manual pick is appended here only after its grid row was added
        /// successfully, and GetMeasureList and SkipNext read from it.
        /// </summary>
        public List<CElectordPoint> cMeaPntList = new List<CElectordPoint>();

        private CWorkSpace cWorkSpace;

        /// <summary>
        /// Index into cMeaPntList of the point being run; -1 means none, and SkipNext indexes the
        /// list with it directly.
        /// </summary>
        private int nCurrentRunningIndex = -1;
        /// <summary>
        /// Rewritten by each GetMeasureList call to the name of the last selected point in list
        /// order, or "" when none is selected.
        /// </summary>
        private string sLastPntName = "";
        private int nMeasuringGeoPntState = -1;
        private double dProbeConst = 10.0;

        private CElectordConfig cConfig;

        /// <summary>
        /// Set to true on every manual coordinate pick, before the server has accepted the point.
        /// </summary>
        private bool bPcsPntModified;
        private CElectordCoordinate cElectordCoordinate;
        private Color cSelectedEntityFaceColor;
        /// <summary>
        /// Stays null until assigned; while it exists and is visible, picks and entity keys go to
        /// it instead of the point lists.
        /// </summary>
        private Form_EM_PlaneBuild formPlaneBuild
        {
            get;
            set;
        }

        /// <summary>
        /// Created up front; while it is visible it takes every picked point, ahead of all other
        /// routing in AddPickPoint.
        /// </summary>
        private Form_EM_ModifyPntInfo formModifyPntInfo = new Form_EM_ModifyPntInfo();
        private Form_EM_ElectordRun cFormRun = new Form_EM_ElectordRun();


        private CPnt cManualAutoTheoryPlus = new CPnt();
        private CPnt cManualAutoTheoryMinu = new CPnt();
        private string sDirect = "";
        private bool bFirstMeasurePnt = true;
        private int nRotateProbe = -1;

        /// <summary>
        /// ModifiedPoint copies an edited measurement point into this field through CopyTo.
        /// </summary>
        public CElectordPoint cMeasuringPnt;
        private CPlnSol cPlnSol = new CPlnSol();

        private ElementCalculate.Elements.CPoint cMeasuringGeoPnt;

        /// <summary>
        /// While true, MeasureNextPoint does not check the motion status before measuring.
        /// </summary>
        private bool bStoped;
        private bool bProbeDifferent;

        private double dOX;
        private double dOY;
        private double dOZ;
        private double dPCS_OX;
        private double dPCS_OY;
        private double dPCS_OZ;
        public double dFantness { get; set; }
        public double dAngle { get; set; }
        public double dSpartAct { get; set; }

        /// <summary>
        /// Chooses the routine that MeasureNextPoint runs, and whether GetMeasureList reads the
        /// measurement list or the coordinate list.
        /// </summary>
        private enumStep eStep;

        private bool bIsMouseDown;
        private Point pMouseOffset;
        private bool bDragIn;
        private int nMaxIndexOfMeaPnt;
        private int nMeasuredCount;
        private int nMeasuredRepCount;
        private bool bStartMove;

        protected bool bIsClose = true;
        private bool bFirstUsing = true;
        private bool bLoadFlag = true;
        private bool bChangeFlag = true;
        #endregion

        #region [控件]
        private IContainer components;
        /// <summary>
        /// ModifiedPoint finds rows by the string in cell 1 and writes the probe name and the
        /// safety-plane name into cells 2 and 3, so the column order must stay as it is.
        /// </summary>
        private DataGridView CtrlDGV_MeasurePoint;
        private GroupBox CtrlGB_MeasurePointAnalyse;
        private Button CtrlBtn_MeasureoptimizePath;
        private Button CtrlBtn_MeasureAutomaticAnalyse;
        private CustomCheckBox CtrlCB_MeasureManualPickPoint;
        private GroupBox CtrlGB_AutomaticChucking;
        private Button CtrlBtn_CloseChucking;
        private Button CtrlBtn_OpenChucking;
        private CustomCheckBox CtrlCB_AutomaticChucking;
        private GroupBox CtrlGB_WorkpieceInformation;
        private CustomCheckBox CtrlCB_WorkpieceAutoAnalyse;
        private CustomCheckBox CtrlCB_WorkpieceReAnalyse;
        private CustomCheckBox CtrlCB_WorkpieceAutomaticAngle;
        private CustomComboBox CtrlComb_WorkpieceNo;
        private CustomComboBox CtrlComb_WorkpieceName;
        private Label CtrlLab_WorkpieceNo;
        private Label CtrlLab_WorkpieceName;
        private GroupBox CtrlGB_CoordinatePointAnalyse;
        private CustomCheckBox CtrlCB_CoordinateManualPickPoint;
        private DataGridView CtrlDGV_CoordinatePoint;
        private CustomButton CtrlBtn_ImitateMeasure;
        private CustomButton CtrlBtn_Measure;
        private CustomButton CtrlBtn_ConfigureSet;
        private CustomTextBox CtrlTB_MeasureOffset;
        private Label CtrlLab_MeasureOffset;
        private CustomTextBox CtrlTB_MeasureInRadius;
        private Label CtrlLab_MeasureInRadius;
        private CustomTextBox CtrlTB_MeasureOutRadius;
        private Label CtrlLab_MeasureOutRadius;
        private CustomTextBox CtrlTB_MeasureArea;
        private Label CtrlLab_MeasureArea;
        private PictureBox CtrlPB_Color5;
        private CustomCheckBox CtrlCB_MeasureUseColor5;
        private PictureBox CtrlPB_Color4;
        private CustomCheckBox CtrlCB_MeasureUseColor4;
        private PictureBox CtrlPB_Color3;
        private CustomCheckBox CtrlCB_MeasureUseColor3;
        private PictureBox CtrlPB_Color2;
        private CustomCheckBox CtrlCB_MeasureUseColor2;
        private PictureBox CtrlPB_Color1;
        private CustomCheckBox CtrlCB_MeasureUseColor1;
        private CustomCheckBox CtrlCB_MeasureUseColorPlane;
        private CustomCheckBox CtrlCB_CoordinateAccurateEstablishCoordinate;
        private CustomRadioButton CtrlCB_CoordinateManualMode;
        private CustomRadioButton CtrlCB_CoordinateAutomaticMode;
        private GroupBox CtrlGB_SplitLine;
        private ContextMenuStrip CtrlMenu_PcsPointListOperate;
        private ToolStripMenuItem CtrlTSMI_ShowPath;
        private ToolStripMenuItem CtrlTSMI_DeletePoint;
        private ToolStripMenuItem CtrlTSMI_ClearPoints;
        public ToolTip toolTip_btnToolTip;
        private CustomButton CtrlBtn_WorkpieceLoad;
        private CustomButton CtrlBtn_CoordinateSelectPlaneToCoordinate;
        private CustomButton CtrlBtn_CoordinateAutomaticAnalyse;
        private CustomButton CtrlBtn_GenerateProgram;
        private CustomButton CtrlBtn_OutputDMIS;
        private CustomButton CtrlBtn_Report;
        private ToolStripMenuItem CtrlTSMI_SelectAll;
        private ToolStripMenuItem CtrlTSMI_SelectInvert;
        private ToolStripMenuItem CtrlTSMI_ClearPath;
        private ToolStripMenuItem CtrlTSMI_ClearSelect;
        private ToolStripMenuItem CtrlTSMI_ClearNoSelect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip CtrlMenu_MeaPointListOperate;
        private ToolStripMenuItem CtrlTSMI_MeaSelectAll;
        private ToolStripMenuItem CtrlTSMI_MeaSelectInvert;
        private ToolStripMenuItem CtrlTSMI_MeaClearSelect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem CtrlTSMI_MeaShowPath;
        private ToolStripMenuItem CtrlTSMI_MeaClearPath;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem CtrlTSMI_MeaDeletePoint;
        private ToolStripMenuItem CtrlTSMI_MeaClearNoSelect;
        private ToolStripMenuItem CtrlTSMI_MeaClearPoints;
        private CustomCheckBox CtrlCB_MeasureManualLeiWei;
        private ToolStripMenuItem CtrlTSMI_ClearSelectPnt;
        private ToolStripMenuItem CtrlTSMI_MeaClearSelectPnt;
        private DataGridViewCheckBoxColumn CoordinatePointSelect;
        private DataGridViewTextBoxColumn CoordinatePointName;
        private DataGridViewTextBoxColumn CoordinatePointAngle;
        private DataGridViewTextBoxColumn CoordinatePointSaftyPlane;
        private DataGridViewTextBoxColumn CoordinatePointDeviation;
        private DataGridViewCheckBoxColumn MeasurePointSelect;
        private DataGridViewTextBoxColumn MeasurePointName;
        private DataGridViewTextBoxColumn MeasurePointAngle;
        private DataGridViewTextBoxColumn MeasurePointSaftyPlane;
        private DataGridViewTextBoxColumn MeasurePointDeviation;
        private CustomTextBox CtrlTB_MaterialThick;
        private CustomButton CtrlBtn_SelectCADPath;
        private CustomRadioButton CtrlCB_CoordinateMode;
        private ToolStripMenuItem CtrlTSMI_SelectDevOver;
        private ToolStripMenuItem CtrlTSMI_SelectNotDevOver;
        private CustomButton CtrlBtn_MaterialThick;
        private CustomCheckBox CtrlCB_MeasureDyPnt;
        private CustomTextBox CtrlTB_NormalT;
        private Label CtrlLab_NormT;
        private ToolStripMenuItem CtrlTSMI_MeaShowPnt;
        private ToolStripMenuItem CtrlTSMI_ShowPcsPnt;
        private GroupBox CtrlGB_AutoParas;
        private CustomButton CtrlBtn_PartSerialNo;
        private Label CtrlLib_PartSerialNO;
        private CustomTextBox CtrlTB_PartSerialNO;
        private Label label2;
        private CustomButton customButton1;
        private CustomButton CtrlBtn_PLC_Display_Coord;
        private CustomButton CtrlBtn_GotoSaftyPosi;
        private CustomButton CtrlBtn_PLC_Config;
        private Label label3;
        private CustomTextBox CtrlTB_PartTip;
        private Label label1;
        private CustomTextBox CtrlTB_PartName;
        private CustomButton CtrlBtn_PLC_SaveTo_Solution;
        private Label label4;
        private ComboBox CtrlCCB_Part_Sender;
        private ComboBox CtrlCCB_Part_Inspector;
        private CustomCheckBox CtrlCB_CoordinateOnlyMeasure;
        #endregion

        #region [属性设置]
        /// <summary>
        /// A null workspace is ignored, and the previous workspace and coordinate object are kept.
        /// cConfig is read without a null check, so it must already be set when this is called. In
        /// automatic mode the PCS data for the current solution's path and name is opened, and it
        /// is applied only when no error text comes back.
        /// </summary>
        public void SetWorkSpace(CWorkSpace workSpace)
        {
            if (workSpace != null)
            {
                cWorkSpace = workSpace;
                // The coordinate object is built only once, on the first non-null workspace; later
                // calls with another workspace keep the object built on that first one.
                if (  cElectordCoordinate == null )
                {
                    cElectordCoordinate = new CElectordCoordinate(cWorkSpace);
                }
                if (cConfig.bAutomatic)
                {
                    CWorkSpaceData data=    cWorkSpace.GetWorkSpaceData();

                    // The error text starts empty and OpenWorkSpacePcs reports through ref, so any
                    // non-empty text skips SetPcsData and the coordinate switch.
                    string sErr="" ;
                    data.OpenWorkSpacePcs(cPlnSol.sPlnSolPath, cPlnSol.GetOnlySolName(),  ref sErr);
                    if(  sErr.Length<=0)
                    {
                        cWorkSpace.SetPcsData  (data);

                        // The program's coordinate system is switched to the active PCS's name
                        // only when the workspace has this callback set; otherwise the data is
                        // applied silently.
                        if (cWorkSpace.fpSetProSingleParam != null)
                        {
                            // 切换坐标系
                            cWorkSpace.fpSetProSingleParam(data.cPcsManageData.cActPcs.cSysData.sCoordName, enumProgNodeType.PcsChoose);
                       }
                    }
                }
            }
        }

        /// <summary>
        /// Null is ignored, so an earlier motion part stays in use.
        /// </summary>
        public void SetMovelCtl(IMovePart moveCtl)
        {
            if (moveCtl != null)
            {
                cMoveCtl = moveCtl;
            }
        }

        /// <summary>
        /// The electrode config file, whose path comes from the server, is read into
        /// cElectordAnalies before InitMeasureConfig is called. A null server leaves both steps
        /// undone.
        /// </summary>
        public void SetServerFunction(IServerFunction server)
        {
            if (server != null)
            {
                cServerFunction = server;

                cElectordAnalies.ReadConfigFile(cServerFunction.GetElectordConfigFileFullPath());
                InitMeasureConfig();
            }
        }

        public void SetProgramOperator(IProgramOperator programOperator)
        {
            if (programOperator != null)
            {
                cProgramOperator = programOperator;
            }
        }

        #endregion


        #region [外部接口]
        public Deg_KeyFunction fpPlcCallBackFunc;
        #endregion

        #region [构造函数]
        /// <summary>
        /// The paint styles are set before InitializeComponent builds the controls. The drag mouse
        /// handlers are attached only to GroupBoxes that are direct children of the form; a
        /// GroupBox nested in another container gets none.
        /// </summary>
        public Form_EM_ElectordMeasure()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();
            foreach (Control ctl in Controls)
            {
                if (ctl is GroupBox)
                {
                    ctl.MouseDown += new MouseEventHandler(Form_EM_ElectordMeasure_MouseDown);
                    ctl.MouseUp += new MouseEventHandler(Form_EM_ElectordMeasure_MouseUp);
                    ctl.MouseMove += new MouseEventHandler(Form_EM_ElectordMeasure_MouseMove);
                }
            }

            // DoubleBuffered on a DataGridView is a protected property, so it is set through
            // reflection to cut flicker while rows change.
            CtrlDGV_MeasurePoint.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(CtrlDGV_MeasurePoint, true, null);

            // Registers this form as the owner of the run form created with the field.
            cFormRun.OwnerForm(this);
        }
        #endregion

        #region [窗体显示服务函数]

        /// <summary>
        /// Returns without change if the file does not exist or the path has no backslash after
        /// index 0. For "D:\Cad\PartA\E01.dwg" the file name is "E01.dwg", the workpiece name is
        /// "PartA" and the CAD path is "D:\Cad". For "D:\E01.dwg" there is no earlier backslash, so
        /// the CAD path is "D:" and the workpiece name is empty.
        /// </summary>
        public void SetFilePath(string sPathName)
        {
            //CadPath\WorkpieceName\WorkpieceNo.dwg
            if (!System.IO.File.Exists(sPathName))
            {
                return;
            }

            string sFileName = sPathName;
            int nLastIndex = sFileName.LastIndexOf('\\');
            // This guard also keeps nLastIndex - 1 a valid start index for the second LastIndexOf
            // below.
            if (nLastIndex <= 0)
            {
                return;
            }

            string sWorkpieceName = "";
            string sCadPath = "";
            int nLength = sFileName.Length;
            string sFileNameNoPath = sFileName.Substring(sFileName.LastIndexOf('\\') + 1, nLength - sFileName.LastIndexOf('\\') - 1);

            nLength = sFileName.Length;
            // Searches backward from just before the last separator for the folder separator above
            // it; -1 means the file sits directly under the root part.
            int nLastIndex2 = sFileName.LastIndexOf('\\', nLastIndex - 1);
            if (nLastIndex2 > 0)
            {
                sWorkpieceName = sFileName.Substring(nLastIndex2 + 1, nLastIndex - nLastIndex2 - 1);
                sCadPath = sFileName.Substring(0, nLastIndex2);
            }
            else
            {
                sCadPath = sFileName.Substring(0, nLastIndex);
                sWorkpieceName = "";
            }
            // The CAD path is stored on the config before GetModuleFile is called and before the
            // combos are set.
            cConfig.sCadPath = sCadPath;
            GetModuleFile();
            // With no workpiece folder, the CAD path itself is selected as the workpiece name, and
            // the number combo is reset to hold only this file name.
            if (sWorkpieceName.Length <= 0)
            {// 测量数据存放目录为空
                CtrlComb_WorkpieceName.SelectedItem = sCadPath;
                CtrlComb_WorkpieceNo.Items.Clear();
                CtrlComb_WorkpieceNo.Items.Add(sFileNameNoPath);
            }
            else
            {
                CtrlComb_WorkpieceName.SelectedItem = sWorkpieceName;
            }
            CtrlComb_WorkpieceNo.SelectedItem = sFileNameNoPath;
            OpenElectordFile(sCadPath, sWorkpieceName, sFileNameNoPath, true);
        }

        /// <summary>
        /// Each key is compared with an enumNCEdit value, and a key that matches none changes
        /// nothing. Check states are true only for the exact text "1". Colour keys expect "r,g,b",
        /// and any other part count is ignored. Numeric fields are redisplayed with two decimals,
        /// so "3.14159" shows as "3.14".
        /// </summary>
        public void SetFilterParameter(int nKey, string sValue)
        {
            // Starts null and is filled by SplintStr through ref, so each colour branch splits
            // sValue anew.
            List<string> argList = null;

            if ((int)enumNCEdit.UsingPlaneColor == nKey)
            {
                CtrlCB_MeasureUseColorPlane.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.EditPlane1 == nKey)
            {
                Inspect_Model.CPubData.SplintStr(sValue, ",", ref argList);
                if (argList.Count != 3)
                    return;
                // Color.FromArgb with three ints needs each value in 0..255; a value such as 300
                // throws ArgumentException here.
                CtrlPB_Color1.BackColor = Color.FromArgb(Inspect_Model.CPubData.ToInt(argList[0]), Inspect_Model.CPubData.ToInt(argList[1]), Inspect_Model.CPubData.ToInt(argList[2]));
            }
            else if ((int)enumNCEdit.EditPlane2 == nKey)
            {
                Inspect_Model.CPubData.SplintStr(sValue, ",", ref argList);
                if (argList.Count != 3)
                    return;
                CtrlPB_Color2.BackColor = Color.FromArgb(Inspect_Model.CPubData.ToInt(argList[0]), Inspect_Model.CPubData.ToInt(argList[1]), Inspect_Model.CPubData.ToInt(argList[2]));
            }
            else if ((int)enumNCEdit.EditPlane3 == nKey)
            {
                Inspect_Model.CPubData.SplintStr(sValue, ",", ref argList);
                if (argList.Count != 3)
                    return;
                CtrlPB_Color3.BackColor = Color.FromArgb(Inspect_Model.CPubData.ToInt(argList[0]), Inspect_Model.CPubData.ToInt(argList[1]), Inspect_Model.CPubData.ToInt(argList[2]));
            }
            else if ((int)enumNCEdit.EditPlane4 == nKey)
            {
                Inspect_Model.CPubData.SplintStr(sValue, ",", ref argList);
                if (argList.Count != 3)
                    return;
                CtrlPB_Color4.BackColor = Color.FromArgb(Inspect_Model.CPubData.ToInt(argList[0]), Inspect_Model.CPubData.ToInt(argList[1]), Inspect_Model.CPubData.ToInt(argList[2]));
            }
            else if ((int)enumNCEdit.EditPlane5 == nKey)
            {
                Inspect_Model.CPubData.SplintStr(sValue, ",", ref argList);
                if (argList.Count != 3)
                    return;
                CtrlPB_Color5.BackColor = Color.FromArgb(Inspect_Model.CPubData.ToInt(argList[0]), Inspect_Model.CPubData.ToInt(argList[1]), Inspect_Model.CPubData.ToInt(argList[2]));
            }

            else if ((int)enumNCEdit.UsingPlane1 == nKey)
            {
                CtrlCB_MeasureUseColor1.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.UsingPlane2 == nKey)
            {
                CtrlCB_MeasureUseColor2.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.UsingPlane3 == nKey)
            {
                CtrlCB_MeasureUseColor3.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.UsingPlane4 == nKey)
            {
                CtrlCB_MeasureUseColor4.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.UsingPlane5 == nKey)
            {
                CtrlCB_MeasureUseColor5.Checked = ("1" == sValue);
            }
            else if ((int)enumNCEdit.ThickValue == nKey)
            {
                CtrlTB_MeasureArea.Text = Inspect_Model.CPubData.ToDouble(sValue).ToString("0.00");
            }
            else if ((int)enumNCEdit.RadiusOuter == nKey)
            {
                CtrlTB_MeasureOutRadius.Text = Inspect_Model.CPubData.ToDouble(sValue).ToString("0.00");
            }
            else if ((int)enumNCEdit.RadiusInner == nKey)
            {
                CtrlTB_MeasureInRadius.Text = Inspect_Model.CPubData.ToDouble(sValue).ToString("0.00");
            }
            else if ((int)enumNCEdit.MillingAllowance == nKey)
            {
                CtrlTB_MeasureOffset.Text = Inspect_Model.CPubData.ToDouble(sValue).ToString("0.00");
            }
            else if ((int)enumNCEdit.PointsName == nKey)
            {
                // The next four keys set naming, count and search-distance values directly on
                // cElectordAnalies and do not touch the controls.
                cElectordAnalies.sPcsPerfix = sValue;
            }
            else if ((int)enumNCEdit.TakeMatchPoint == nKey)
            {
                cElectordAnalies.sMeaPerfix = sValue;
            }
            else if ((int)enumNCEdit.PointsNum == nKey)
            {
                cElectordAnalies.nTablePointNum = Inspect_Model.CPubData.ToInt(sValue);
            }
            else if ((int)enumNCEdit.Range == nKey)
            {
                cElectordAnalies.dFirstPcsPntSearchDistance = Inspect_Model.CPubData.ToDouble(sValue);
            }
            else if ((int)enumNCEdit.TransformationPattern == nKey)
            {
                // This key ignores sValue and only triggers CadModeTransformed.
                CadModeTransformed();
            }
        }

        /// <summary>
        /// The picked face colour is kept only when colour-plane filtering is on and at least one
        /// of the five colour slots is ticked; otherwise the previous value stays.
        /// </summary>
        public void ReturnSelectedEntityColor(int nColorR, int nColorG, int nColorB)
        {
            if (CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (CtrlCB_MeasureUseColor1.Checked || CtrlCB_MeasureUseColor2.Checked || CtrlCB_MeasureUseColor3.Checked ||
                        CtrlCB_MeasureUseColor4.Checked || CtrlCB_MeasureUseColor5.Checked)
                { // 取特征面
                    cSelectedEntityFaceColor = Color.FromArgb(nColorR, nColorG, nColorB);
                }
            }
        }
        #endregion

        #region [拾取点服务函数]
        /// <summary>
        /// Routing order: the modify dialog gets the point and its direction vector; else the
        /// plane-build dialog gets only the z value; else manual measurement pick; else manual
        /// coordinate pick. If both pick checkboxes are ticked, the measurement pick wins, and with
        /// neither ticked the pick is dropped.
        /// </summary>
        public void AddPickPoint(double dx, double dy, double dz, double di, double dj, double dk)
        {
            if (formModifyPntInfo.Visible)
            {
                formModifyPntInfo.ChangeVPoint( new Inspect_Model.CPnt(dx, dy, dz), new Inspect_Model.CVec(di, dj, dk, true));
            }
            else
            {
                CElectordPoint pnt = new CElectordPoint(dx, dy, dz, di, dj, dk);
                CPnt newpnt = new CPnt(dx, dy, dz);
                if (formPlaneBuild != null && formPlaneBuild.Visible)
                {
                    formPlaneBuild.AddPickPoint(dz);
                    return;
                }
                if (CtrlCB_MeasureManualPickPoint.Checked)
                {
                    // The server fills in the point's remaining data through ref; any non-zero
                    // result discards the pick.
                    int nresult = cServerFunction.GetPickPointInfo(enumElectordPointType.Measure, ref pnt);                  
                    if (nresult == 0)
                    {
                        // The change handler is detached so that adding the row from code does not
                        // fire CtrlDGV_MeasurePoint_CellValueChanged. It is re-attached on both
                        // the failure and the success path, so the subscription count stays the
                        // same.
                        CtrlDGV_MeasurePoint.CellValueChanged -= new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);
                        int nRes = MeasurePointListToDataGridView(pnt, CtrlDGV_MeasurePoint,false);
                        // A negative result means the grid refused the point; returning here keeps
                        // cMeaPntList and the grid rows in step.
                        if (nRes < 0)
                        {
                            CtrlDGV_MeasurePoint.CellValueChanged += new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);
                            return;
                        }
                        CtrlDGV_MeasurePoint.CellValueChanged += new DataGridViewCellEventHandler(CtrlDGV_MeasurePoint_CellValueChanged);
                        cMeaPntList.Add(pnt);
                        cServerFunction.SetPathShowMode(2, Color.Red, 2);
                        DisplayPath(newpnt, false);
                    }

                }
                else if (CtrlCB_CoordinateManualPickPoint.Checked)
                {// 建坐标
                    bPcsPntModified = true;
                    // The picked point goes to the server as a base point, and the whole
                    // coordinate list is then analysed again. The grid is redrawn only when that
                    // analysis returns 0.
                    int nresult = cServerFunction.GetPickPointInfo(enumElectordPointType.Base, ref pnt);
                    if (nresult == 0)
                    {
                        int nRes = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList, 0, true);
                        if (nRes == 0)
                            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint,true);
                    }
                }
            }
        }

        /// <summary>
        /// A key is forwarded only while the plane-build dialog is open; otherwise it is discarded.
        /// </summary>
        public void addPickEntityKey(string sKey)
        {
            if (formPlaneBuild != null && formPlaneBuild.Visible)
            {
                formPlaneBuild.addPickEntityKey(sKey);
            }
           
        }
        
        /// <summary>
        /// nType 0 edits a coordinate point: the server takes the edit, the list is analysed again
        /// and the grid is redrawn. Any other nType edits a measurement point in the grid only. In
        /// the coordinate branch the wait cursor is restored on both the error return and the
        /// normal return.
        /// </summary>
        public void ModifiedPoint(int nType, CElectordPoint cPnt)
        {
            if (nType == 0)
            {
                this.Cursor = Cursors.WaitCursor;

                cServerFunction.ClearPath();
                // A negative result shows a localized error and leaves the grid and the list
                // unchanged.
                if (cServerFunction.GetPickPointInfo(enumElectordPointType.All, ref cPnt) < 0)
                {
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.MessageBox.Show(Inspect_Model.CPubData.LanguageInterface.GetFormToolTip(enumModuleName.CommonForm.ToString(), enumToopTipKey.E_MODIFYING_ERROR.ToString(), "修改坐标点出错!"));
                    return;
                }
                // The grid is cleared before the new analysis, so if AnalizeCoordinatePoints
                // returns non-zero the coordinate grid stays empty.
                CtrlDGV_CoordinatePoint.Rows.Clear();

                int nRes = cServerFunction.AnalizeCoordinatePoints(ref cPcsPntList, 0, true);
                if (nRes == 0)
                {
                    MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint,true);
                    // The edited row is selected again by its nIndex only if that index is still
                    // inside the refilled grid. Cell 1 becomes the current cell so that the row
                    // scrolls into view.
                    if (cPnt.nIndex >= 0 && cPnt.nIndex < CtrlDGV_CoordinatePoint.RowCount)
                    {
                        CtrlDGV_CoordinatePoint.ClearSelection();
                        CtrlDGV_CoordinatePoint.Rows[cPnt.nIndex].Selected = true;
                        CtrlDGV_CoordinatePoint.CurrentCell = CtrlDGV_CoordinatePoint.Rows[cPnt.nIndex].Cells[1];
                        CtrlDGV_CoordinatePoint.CurrentRow.Selected = true;
                    }
                }
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                ///编辑测量点
                int nCount = CtrlDGV_MeasurePoint.RowCount;
                cPnt.CopyTo(ref cMeasuringPnt);

                // Every row whose name cell matches is updated, not only the first, so duplicate
                // names all receive the new probe and safety plane.
                for (int i = 0; i < nCount; i++)
                {
                    if ((CtrlDGV_MeasurePoint.Rows[i].Cells[1].Value as string) == cPnt.sName)
                    {
                        (CtrlDGV_MeasurePoint.Rows[i].Cells[2] as DataGridViewTextBoxCell).Value = cPnt.sProbeName;
                        (CtrlDGV_MeasurePoint.Rows[i].Cells[3] as DataGridViewTextBoxCell).Value = cPnt.sSaftyPlaneName;
                    }
                }
            }
        }
        #endregion

        #region [公用函数]
        /// <summary>
        /// In the MeaPnt step, returns the names of the selected measurement points in list order.
        /// In other steps, returns the selected coordinate points only when accurate establishment
        /// is ticked, and otherwise an empty list. For A (selected), B, C (selected) the result is
        /// ["A","C"] and sLastPntName becomes "C".
        /// </summary>
        public List<string> GetMeasureList()
        {
            List<string> pntNameList = new List<string>();
            sLastPntName = "";
            if (eStep == enumStep.MeaPnt)
            {
                foreach (var v in cMeaPntList)
                {
                    if (v.bSelected)
                    {
                        pntNameList.Add(v.sName);
                        sLastPntName = v.sName;
                    }
                }
            }
            else
            {
                if (CtrlCB_CoordinateAccurateEstablishCoordinate.Checked)
                {
                    foreach (var v in cPcsPntList)
                    {
                        if (v.bSelected)
                        {
                            pntNameList.Add(v.sName);
                            sLastPntName = v.sName;
                        }
                    }
                }
            }
            return pntNameList;
        }

        /// <summary>
        /// Hands back through ref the name of the point at the current index, moves the index on by
        /// one, and lets GoToNextMeasure continue. The index must be inside 0..Count-1 on entry,
        /// since the List indexer throws ArgumentOutOfRangeException for -1 or past the end.
        /// </summary>
        public int SkipNext(ref string name)
        {
            name = cMeaPntList[nCurrentRunningIndex].sName;
            nCurrentRunningIndex++;
            return GoToNextMeasure();
        }

        /// <summary>
        /// Returns -1 without moving when the motion part is not Free, or when eStep matches no
        /// case. Otherwise it returns the result of the chosen routine. cConfig.bFirstAbutment
        /// picks the first-abutment routines when true and the Mode2 routines when false, for both
        /// the first PCS point and the later ones.
        /// </summary>
        public int MeasureNextPoint(bool bRestart = false)
        {
            // Passing bRestart clears the stopped state, so the status check below runs again.
            if (bRestart)
                bStoped = false;
            if (!bStoped)
            {
                if (cMoveCtl.GetStatus() != enumPartStatus.Free)
                    return -1;
            }
            // The OutTime calls mark the start and end of each step for timing.
            CPubData.OutTime("MeasureNextPoint--ing");
            int nRes = -1;
            switch (eStep)
            {
                case enumStep.PcsFirstPnt:
                    if (cConfig.bFirstAbutment)
                        nRes = MeasurePcsFirstPoint();
                    else
                        nRes = MeasurePcsFirstMode2();
                    break;
                case enumStep.PcsPnt:
                    if (cConfig.bFirstAbutment)
                        nRes = MeasurePcsPoint();
                    else
                        nRes = MeasurePcsMode2();
                    break;
                case enumStep.MeaPnt:
                    nRes = MeasureMeaPoint();
                    break;
            }
            CPubData.OutTime("MeasureNextPoint--end");
            return nRes;
        }

        /// <summary>
        /// 结束测量: called from motion callbacks, safe twice; eStep is left to the caller.
        /// </summary>
        public void EndMeasure()
        {
            // The motion stop and the flash-ball stop both come before the form is re-enabled.
            // Invoke runs SetFormEnable on the UI thread and waits for it, so the form's handle
            // must exist when this is called.
            cMoveCtl.StopMove();
            cServerFunction.StopFlashBall();
            this.Invoke(new Del_ChangControlEnable(SetFormEnable), true);
        }
        #endregion

    }
}
