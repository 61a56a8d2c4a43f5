namespace ElectordAnalies.Form_Parts
{
    partial class Form_EM_ElectordMeasure
    {
        // The control fields, components and Dispose are declared in the other parts of this class.

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CtrlGB_WorkpieceInformation = new System.Windows.Forms.GroupBox();
            this.CtrlLab_WorkpieceName = new System.Windows.Forms.Label();
            this.CtrlComb_WorkpieceName = new ReDrawBaseControl.CustomComboBox();
            this.CtrlBtn_SelectCADPath = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_WorkpieceLoad = new ReDrawBaseControl.CustomButton();
            this.CtrlLab_WorkpieceNo = new System.Windows.Forms.Label();
            this.CtrlComb_WorkpieceNo = new ReDrawBaseControl.CustomComboBox();
            this.CtrlCB_WorkpieceAutoAnalyse = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_WorkpieceReAnalyse = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlBtn_MaterialThick = new ReDrawBaseControl.CustomButton();
            this.CtrlTB_MaterialThick = new ReDrawBaseControl.CustomTextBox();
            this.customButton1 = new ReDrawBaseControl.CustomButton();
            this.CtrlLab_NormT = new System.Windows.Forms.Label();
            this.CtrlTB_NormalT = new ReDrawBaseControl.CustomTextBox();
            this.CtrlCB_WorkpieceAutomaticAngle = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlGB_CoordinatePointAnalyse = new System.Windows.Forms.GroupBox();
            this.CtrlDGV_CoordinatePoint = new System.Windows.Forms.DataGridView();
            this.CoordinatePointSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CoordinatePointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointSaftyPlane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlBtn_CoordinateAutomaticAnalyse = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate = new ReDrawBaseControl.CustomButton();
            this.CtrlCB_CoordinateManualPickPoint = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_CoordinateAccurateEstablishCoordinate = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_CoordinateOnlyMeasure = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_CoordinateAutomaticMode = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlCB_CoordinateManualMode = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlCB_CoordinateMode = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlGB_AutoParas = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CtrlTB_PartName = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLib_PartSerialNO = new System.Windows.Forms.Label();
            this.CtrlTB_PartSerialNO = new ReDrawBaseControl.CustomTextBox();
            this.CtrlBtn_PartSerialNo = new ReDrawBaseControl.CustomButton();
            this.label3 = new System.Windows.Forms.Label();
            this.CtrlTB_PartTip = new ReDrawBaseControl.CustomTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CtrlCCB_Part_Sender = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CtrlCCB_Part_Inspector = new System.Windows.Forms.ComboBox();
            this.CtrlBtn_PLC_Display_Coord = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_PLC_Config = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_PLC_SaveTo_Solution = new ReDrawBaseControl.CustomButton();
            this.CtrlGB_MeasurePointAnalyse = new System.Windows.Forms.GroupBox();
            this.CtrlDGV_MeasurePoint = new System.Windows.Forms.DataGridView();
            this.MeasurePointSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MeasurePointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointSaftyPlane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlBtn_MeasureAutomaticAnalyse = new System.Windows.Forms.Button();
            this.CtrlBtn_MeasureoptimizePath = new System.Windows.Forms.Button();
            this.CtrlCB_MeasureManualPickPoint = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureManualLeiWei = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureDyPnt = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureUseColorPlane = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureUseColor1 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color1 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor2 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color2 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor3 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color3 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor4 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color4 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor5 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color5 = new System.Windows.Forms.PictureBox();
            this.CtrlLab_MeasureArea = new System.Windows.Forms.Label();
            this.CtrlTB_MeasureArea = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_MeasureOutRadius = new System.Windows.Forms.Label();
            this.CtrlTB_MeasureOutRadius = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_MeasureInRadius = new System.Windows.Forms.Label();
            this.CtrlTB_MeasureInRadius = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_MeasureOffset = new System.Windows.Forms.Label();
            this.CtrlTB_MeasureOffset = new ReDrawBaseControl.CustomTextBox();
            this.CtrlGB_AutomaticChucking = new System.Windows.Forms.GroupBox();
            this.CtrlCB_AutomaticChucking = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlBtn_OpenChucking = new System.Windows.Forms.Button();
            this.CtrlBtn_CloseChucking = new System.Windows.Forms.Button();
            this.CtrlGB_SplitLine = new System.Windows.Forms.GroupBox();
            this.CtrlBtn_ConfigureSet = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_GenerateProgram = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_ImitateMeasure = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_Measure = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_GotoSaftyPosi = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_OutputDMIS = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_Report = new ReDrawBaseControl.CustomButton();
            this.CtrlMenu_PcsPointListOperate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CtrlTSMI_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_SelectInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlTSMI_ShowPath = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ClearPath = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ShowPcsPnt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlTSMI_DeletePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ClearNoSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ClearSelectPnt = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_ClearPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlMenu_MeaPointListOperate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CtrlTSMI_MeaSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaSelectInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaClearSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_SelectDevOver = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_SelectNotDevOver = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlTSMI_MeaShowPath = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaClearPath = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaShowPnt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.CtrlTSMI_MeaDeletePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaClearNoSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaClearSelectPnt = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlTSMI_MeaClearPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_btnToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CtrlGB_WorkpieceInformation.SuspendLayout();
            this.CtrlGB_CoordinatePointAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_CoordinatePoint)).BeginInit();
            this.CtrlGB_AutoParas.SuspendLayout();
            this.CtrlGB_MeasurePointAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_MeasurePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color5)).BeginInit();
            this.CtrlGB_AutomaticChucking.SuspendLayout();
            this.CtrlMenu_PcsPointListOperate.SuspendLayout();
            this.CtrlMenu_MeaPointListOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlGB_WorkpieceInformation
            // 
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlLab_WorkpieceName);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlComb_WorkpieceName);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlBtn_SelectCADPath);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlBtn_WorkpieceLoad);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlLab_WorkpieceNo);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlComb_WorkpieceNo);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlCB_WorkpieceAutoAnalyse);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlCB_WorkpieceReAnalyse);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlBtn_MaterialThick);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlTB_MaterialThick);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.customButton1);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlLab_NormT);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlTB_NormalT);
            this.CtrlGB_WorkpieceInformation.Controls.Add(this.CtrlCB_WorkpieceAutomaticAngle);
            this.CtrlGB_WorkpieceInformation.Location = new System.Drawing.Point(4, 2);
            this.CtrlGB_WorkpieceInformation.Name = "CtrlGB_WorkpieceInformation";
            this.CtrlGB_WorkpieceInformation.Size = new System.Drawing.Size(412, 106);
            this.CtrlGB_WorkpieceInformation.TabIndex = 0;
            this.CtrlGB_WorkpieceInformation.TabStop = false;
            this.CtrlGB_WorkpieceInformation.Text = "工件信息";
            // 
            // CtrlLab_WorkpieceName
            // 
            this.CtrlLab_WorkpieceName.AutoSize = true;
            this.CtrlLab_WorkpieceName.Location = new System.Drawing.Point(6, 22);
            this.CtrlLab_WorkpieceName.Name = "CtrlLab_WorkpieceName";
            this.CtrlLab_WorkpieceName.Size = new System.Drawing.Size(53, 12);
            this.CtrlLab_WorkpieceName.TabIndex = 0;
            this.CtrlLab_WorkpieceName.Text = "电极名称";
            this.CtrlLab_WorkpieceName.Click += new System.EventHandler(this.CtrlLab_WorkpieceName_Click);
            // 
            // CtrlComb_WorkpieceName
            // 
            this.CtrlComb_WorkpieceName.Location = new System.Drawing.Point(68, 18);
            this.CtrlComb_WorkpieceName.Name = "CtrlComb_WorkpieceName";
            this.CtrlComb_WorkpieceName.Size = new System.Drawing.Size(150, 20);
            this.CtrlComb_WorkpieceName.TabIndex = 1;
            this.CtrlComb_WorkpieceName.SelectedIndexChanged += new System.EventHandler(this.CtrlComb_WorkpieceName_SelectedIndexChanged);
            // 
            // CtrlBtn_SelectCADPath
            // 
            this.CtrlBtn_SelectCADPath.Location = new System.Drawing.Point(224, 16);
            this.CtrlBtn_SelectCADPath.Name = "CtrlBtn_SelectCADPath";
            this.CtrlBtn_SelectCADPath.Size = new System.Drawing.Size(88, 24);
            this.CtrlBtn_SelectCADPath.TabIndex = 2;
            this.CtrlBtn_SelectCADPath.Text = "CAD路径";
            this.CtrlBtn_SelectCADPath.UseVisualStyleBackColor = true;
            this.CtrlBtn_SelectCADPath.Click += new System.EventHandler(this.CtrlBtn_SelectCADPath_Click);
            // 
            // CtrlBtn_WorkpieceLoad
            // 
            this.CtrlBtn_WorkpieceLoad.Location = new System.Drawing.Point(318, 16);
            this.CtrlBtn_WorkpieceLoad.Name = "CtrlBtn_WorkpieceLoad";
            this.CtrlBtn_WorkpieceLoad.Size = new System.Drawing.Size(88, 24);
            this.CtrlBtn_WorkpieceLoad.TabIndex = 3;
            this.CtrlBtn_WorkpieceLoad.Text = "载入";
            this.CtrlBtn_WorkpieceLoad.UseVisualStyleBackColor = true;
            this.CtrlBtn_WorkpieceLoad.Click += new System.EventHandler(this.CtrlBtn_WorkpieceLoad_Click);
            // 
            // CtrlLab_WorkpieceNo
            // 
            this.CtrlLab_WorkpieceNo.AutoSize = true;
            this.CtrlLab_WorkpieceNo.Location = new System.Drawing.Point(6, 50);
            this.CtrlLab_WorkpieceNo.Name = "CtrlLab_WorkpieceNo";
            this.CtrlLab_WorkpieceNo.Size = new System.Drawing.Size(53, 12);
            this.CtrlLab_WorkpieceNo.TabIndex = 4;
            this.CtrlLab_WorkpieceNo.Text = "电极编号";
            this.CtrlLab_WorkpieceNo.Click += new System.EventHandler(this.CtrlLab_WorkpieceNo_Click);
            // 
            // CtrlComb_WorkpieceNo
            // 
            this.CtrlComb_WorkpieceNo.Location = new System.Drawing.Point(68, 46);
            this.CtrlComb_WorkpieceNo.Name = "CtrlComb_WorkpieceNo";
            this.CtrlComb_WorkpieceNo.Size = new System.Drawing.Size(150, 20);
            this.CtrlComb_WorkpieceNo.TabIndex = 5;
            this.CtrlComb_WorkpieceNo.SelectedIndexChanged += new System.EventHandler(this.CtrlComb_WorkpieceNo_SelectedIndexChanged);
            // 
            // CtrlCB_WorkpieceAutoAnalyse
            // 
            this.CtrlCB_WorkpieceAutoAnalyse.AutoSize = true;
            this.CtrlCB_WorkpieceAutoAnalyse.Location = new System.Drawing.Point(224, 48);
            this.CtrlCB_WorkpieceAutoAnalyse.Name = "CtrlCB_WorkpieceAutoAnalyse";
            this.CtrlCB_WorkpieceAutoAnalyse.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_WorkpieceAutoAnalyse.TabIndex = 6;
            this.CtrlCB_WorkpieceAutoAnalyse.Text = "自动分析";
            this.CtrlCB_WorkpieceAutoAnalyse.UseVisualStyleBackColor = true;
            this.CtrlCB_WorkpieceAutoAnalyse.CheckedChanged += new System.EventHandler(this.CtrlCB_WorkpieceAutoAnalyse_CheckedChanged);
            // 
            // CtrlCB_WorkpieceReAnalyse
            // 
            this.CtrlCB_WorkpieceReAnalyse.AutoSize = true;
            this.CtrlCB_WorkpieceReAnalyse.Location = new System.Drawing.Point(318, 48);
            this.CtrlCB_WorkpieceReAnalyse.Name = "CtrlCB_WorkpieceReAnalyse";
            this.CtrlCB_WorkpieceReAnalyse.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_WorkpieceReAnalyse.TabIndex = 7;
            this.CtrlCB_WorkpieceReAnalyse.Text = "重新分析";
            this.CtrlCB_WorkpieceReAnalyse.UseVisualStyleBackColor = true;
            this.CtrlCB_WorkpieceReAnalyse.CheckedChanged += new System.EventHandler(this.CtrlCB_WorkpieceReAnalyse_CheckedChanged);
            // 
            // CtrlBtn_MaterialThick
            // 
            this.CtrlBtn_MaterialThick.Location = new System.Drawing.Point(6, 74);
            this.CtrlBtn_MaterialThick.Name = "CtrlBtn_MaterialThick";
            this.CtrlBtn_MaterialThick.Size = new System.Drawing.Size(56, 24);
            this.CtrlBtn_MaterialThick.TabIndex = 8;
            this.CtrlBtn_MaterialThick.Text = "料厚";
            this.CtrlBtn_MaterialThick.UseVisualStyleBackColor = true;
            // 
            // CtrlTB_MaterialThick
            // 
            this.CtrlTB_MaterialThick.Location = new System.Drawing.Point(68, 76);
            this.CtrlTB_MaterialThick.Name = "CtrlTB_MaterialThick";
            this.CtrlTB_MaterialThick.Size = new System.Drawing.Size(60, 21);
            this.CtrlTB_MaterialThick.TabIndex = 9;
            // 
            // customButton1
            // 
            this.customButton1.Location = new System.Drawing.Point(132, 74);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new System.Drawing.Size(60, 24);
            this.customButton1.TabIndex = 10;
            this.customButton1.Text = "取料厚";
            this.customButton1.UseVisualStyleBackColor = true;
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // CtrlLab_NormT
            // 
            this.CtrlLab_NormT.AutoSize = true;
            this.CtrlLab_NormT.Location = new System.Drawing.Point(198, 80);
            this.CtrlLab_NormT.Name = "CtrlLab_NormT";
            this.CtrlLab_NormT.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_NormT.TabIndex = 11;
            this.CtrlLab_NormT.Text = "火花位";
            // 
            // CtrlTB_NormalT
            // 
            this.CtrlTB_NormalT.Location = new System.Drawing.Point(246, 76);
            this.CtrlTB_NormalT.Name = "CtrlTB_NormalT";
            this.CtrlTB_NormalT.Size = new System.Drawing.Size(60, 21);
            this.CtrlTB_NormalT.TabIndex = 12;
            // 
            // CtrlCB_WorkpieceAutomaticAngle
            // 
            this.CtrlCB_WorkpieceAutomaticAngle.AutoSize = true;
            this.CtrlCB_WorkpieceAutomaticAngle.Location = new System.Drawing.Point(318, 78);
            this.CtrlCB_WorkpieceAutomaticAngle.Name = "CtrlCB_WorkpieceAutomaticAngle";
            this.CtrlCB_WorkpieceAutomaticAngle.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_WorkpieceAutomaticAngle.TabIndex = 13;
            this.CtrlCB_WorkpieceAutomaticAngle.Text = "自动角度";
            this.CtrlCB_WorkpieceAutomaticAngle.UseVisualStyleBackColor = true;
            // 
            // CtrlGB_CoordinatePointAnalyse
            // 
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlDGV_CoordinatePoint);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlBtn_CoordinateAutomaticAnalyse);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlBtn_CoordinateSelectPlaneToCoordinate);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateManualPickPoint);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateAccurateEstablishCoordinate);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateOnlyMeasure);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateAutomaticMode);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateManualMode);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateMode);
            this.CtrlGB_CoordinatePointAnalyse.Location = new System.Drawing.Point(4, 110);
            this.CtrlGB_CoordinatePointAnalyse.Name = "CtrlGB_CoordinatePointAnalyse";
            this.CtrlGB_CoordinatePointAnalyse.Size = new System.Drawing.Size(412, 192);
            this.CtrlGB_CoordinatePointAnalyse.TabIndex = 1;
            this.CtrlGB_CoordinatePointAnalyse.TabStop = false;
            this.CtrlGB_CoordinatePointAnalyse.Text = "夹具坐标系:";
            // 
            // CtrlDGV_CoordinatePoint
            // 
            this.CtrlDGV_CoordinatePoint.AllowUserToAddRows = false;
            this.CtrlDGV_CoordinatePoint.AllowUserToDeleteRows = false;
            this.CtrlDGV_CoordinatePoint.AllowUserToResizeRows = false;
            this.CtrlDGV_CoordinatePoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_CoordinatePoint.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CtrlDGV_CoordinatePoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_CoordinatePoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CoordinatePointSelect,
            this.CoordinatePointName,
            this.CoordinatePointAngle,
            this.CoordinatePointSaftyPlane,
            this.CoordinatePointDeviation});
            this.CtrlDGV_CoordinatePoint.Location = new System.Drawing.Point(6, 18);
            this.CtrlDGV_CoordinatePoint.Name = "CtrlDGV_CoordinatePoint";
            this.CtrlDGV_CoordinatePoint.RowHeadersVisible = false;
            this.CtrlDGV_CoordinatePoint.RowTemplate.Height = 20;
            this.CtrlDGV_CoordinatePoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_CoordinatePoint.Size = new System.Drawing.Size(290, 166);
            this.CtrlDGV_CoordinatePoint.TabIndex = 0;
            this.CtrlDGV_CoordinatePoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_CoordinatePoint_CellClick);
            this.CtrlDGV_CoordinatePoint.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_CoordinatePoint_CellDoubleClick);
            this.CtrlDGV_CoordinatePoint.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CtrlDGV_CoordinatePoint_CellMouseDown);
            this.CtrlDGV_CoordinatePoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlDGV_CoordinatePoint_KeyDown);
            // 
            // CoordinatePointSelect
            // 
            this.CoordinatePointSelect.FillWeight = 40F;
            this.CoordinatePointSelect.HeaderText = "";
            this.CoordinatePointSelect.Name = "CoordinatePointSelect";
            // 
            // CoordinatePointName
            // 
            this.CoordinatePointName.HeaderText = "名称";
            this.CoordinatePointName.Name = "CoordinatePointName";
            this.CoordinatePointName.ReadOnly = true;
            this.CoordinatePointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointAngle
            // 
            this.CoordinatePointAngle.HeaderText = "角度";
            this.CoordinatePointAngle.Name = "CoordinatePointAngle";
            this.CoordinatePointAngle.ReadOnly = true;
            this.CoordinatePointAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointSaftyPlane
            // 
            this.CoordinatePointSaftyPlane.HeaderText = "SF面";
            this.CoordinatePointSaftyPlane.Name = "CoordinatePointSaftyPlane";
            this.CoordinatePointSaftyPlane.ReadOnly = true;
            this.CoordinatePointSaftyPlane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointDeviation
            // 
            this.CoordinatePointDeviation.HeaderText = "偏差";
            this.CoordinatePointDeviation.Name = "CoordinatePointDeviation";
            this.CoordinatePointDeviation.ReadOnly = true;
            this.CoordinatePointDeviation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlBtn_CoordinateAutomaticAnalyse
            // 
            this.CtrlBtn_CoordinateAutomaticAnalyse.Location = new System.Drawing.Point(302, 16);
            this.CtrlBtn_CoordinateAutomaticAnalyse.Name = "CtrlBtn_CoordinateAutomaticAnalyse";
            this.CtrlBtn_CoordinateAutomaticAnalyse.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_CoordinateAutomaticAnalyse.TabIndex = 1;
            this.CtrlBtn_CoordinateAutomaticAnalyse.Text = "自动分析";
            this.CtrlBtn_CoordinateAutomaticAnalyse.UseVisualStyleBackColor = true;
            this.CtrlBtn_CoordinateAutomaticAnalyse.Click += new System.EventHandler(this.CtrlBtn_CoordinateAutomaticAnalyse_Click);
            // 
            // CtrlBtn_CoordinateSelectPlaneToCoordinate
            // 
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.Location = new System.Drawing.Point(302, 42);
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.Name = "CtrlBtn_CoordinateSelectPlaneToCoordinate";
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.TabIndex = 2;
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.Text = "选面建立";
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.UseVisualStyleBackColor = true;
            this.CtrlBtn_CoordinateSelectPlaneToCoordinate.Click += new System.EventHandler(this.CtrlBtn_CoordinateSelectPlaneToCoordinate_Click);
            // 
            // CtrlCB_CoordinateManualPickPoint
            // 
            this.CtrlCB_CoordinateManualPickPoint.AutoSize = true;
            this.CtrlCB_CoordinateManualPickPoint.Location = new System.Drawing.Point(304, 70);
            this.CtrlCB_CoordinateManualPickPoint.Name = "CtrlCB_CoordinateManualPickPoint";
            this.CtrlCB_CoordinateManualPickPoint.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_CoordinateManualPickPoint.TabIndex = 3;
            this.CtrlCB_CoordinateManualPickPoint.Text = "手动选点";
            this.CtrlCB_CoordinateManualPickPoint.UseVisualStyleBackColor = true;
            this.CtrlCB_CoordinateManualPickPoint.CheckedChanged += new System.EventHandler(this.CtrlCB_CoordinateManualPickPoint_CheckedChanged);
            // 
            // CtrlCB_CoordinateAccurateEstablishCoordinate
            // 
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.AutoSize = true;
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Location = new System.Drawing.Point(304, 90);
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Name = "CtrlCB_CoordinateAccurateEstablishCoordinate";
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.TabIndex = 4;
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Text = "精建坐标";
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_CoordinateOnlyMeasure
            // 
            this.CtrlCB_CoordinateOnlyMeasure.AutoSize = true;
            this.CtrlCB_CoordinateOnlyMeasure.Location = new System.Drawing.Point(304, 110);
            this.CtrlCB_CoordinateOnlyMeasure.Name = "CtrlCB_CoordinateOnlyMeasure";
            this.CtrlCB_CoordinateOnlyMeasure.Size = new System.Drawing.Size(60, 16);
            this.CtrlCB_CoordinateOnlyMeasure.TabIndex = 5;
            this.CtrlCB_CoordinateOnlyMeasure.Text = "只测量";
            this.CtrlCB_CoordinateOnlyMeasure.UseVisualStyleBackColor = true;
            this.CtrlCB_CoordinateOnlyMeasure.CheckedChanged += new System.EventHandler(this.CtrlCB_CoordinateOnlyMeasure_CheckedChanged);
            // 
            // CtrlCB_CoordinateAutomaticMode
            // 
            this.CtrlCB_CoordinateAutomaticMode.AutoSize = true;
            this.CtrlCB_CoordinateAutomaticMode.Checked = true;
            this.CtrlCB_CoordinateAutomaticMode.Location = new System.Drawing.Point(304, 130);
            this.CtrlCB_CoordinateAutomaticMode.Name = "CtrlCB_CoordinateAutomaticMode";
            this.CtrlCB_CoordinateAutomaticMode.Size = new System.Drawing.Size(71, 16);
            this.CtrlCB_CoordinateAutomaticMode.TabIndex = 6;
            this.CtrlCB_CoordinateAutomaticMode.TabStop = true;
            this.CtrlCB_CoordinateAutomaticMode.Text = "自动模式";
            this.CtrlCB_CoordinateAutomaticMode.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_CoordinateManualMode
            // 
            this.CtrlCB_CoordinateManualMode.AutoSize = true;
            this.CtrlCB_CoordinateManualMode.Location = new System.Drawing.Point(304, 150);
            this.CtrlCB_CoordinateManualMode.Name = "CtrlCB_CoordinateManualMode";
            this.CtrlCB_CoordinateManualMode.Size = new System.Drawing.Size(71, 16);
            this.CtrlCB_CoordinateManualMode.TabIndex = 7;
            this.CtrlCB_CoordinateManualMode.Text = "手动模式";
            this.CtrlCB_CoordinateManualMode.UseVisualStyleBackColor = true;
            this.CtrlCB_CoordinateManualMode.Click += new System.EventHandler(this.CtrlCB_CoordinateManualMode_Click);
            // 
            // CtrlCB_CoordinateMode
            // 
            this.CtrlCB_CoordinateMode.AutoSize = true;
            this.CtrlCB_CoordinateMode.Location = new System.Drawing.Point(304, 170);
            this.CtrlCB_CoordinateMode.Name = "CtrlCB_CoordinateMode";
            this.CtrlCB_CoordinateMode.Size = new System.Drawing.Size(71, 16);
            this.CtrlCB_CoordinateMode.TabIndex = 8;
            this.CtrlCB_CoordinateMode.Text = "基台模式";
            this.CtrlCB_CoordinateMode.UseVisualStyleBackColor = true;
            this.CtrlCB_CoordinateMode.CheckedChanged += new System.EventHandler(this.CtrlCB_CoordinateMode_CheckedChanged);
            // 
            // CtrlGB_AutoParas
            // 
            this.CtrlGB_AutoParas.Controls.Add(this.label1);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlTB_PartName);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlLib_PartSerialNO);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlTB_PartSerialNO);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlBtn_PartSerialNo);
            this.CtrlGB_AutoParas.Controls.Add(this.label3);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlTB_PartTip);
            this.CtrlGB_AutoParas.Controls.Add(this.label2);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlCCB_Part_Sender);
            this.CtrlGB_AutoParas.Controls.Add(this.label4);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlCCB_Part_Inspector);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlBtn_PLC_Display_Coord);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlBtn_PLC_Config);
            this.CtrlGB_AutoParas.Controls.Add(this.CtrlBtn_PLC_SaveTo_Solution);
            // Same place as CtrlGB_CoordinatePointAnalyse: the config shows one of the two.
            this.CtrlGB_AutoParas.Location = new System.Drawing.Point(4, 110);
            this.CtrlGB_AutoParas.Name = "CtrlGB_AutoParas";
            this.CtrlGB_AutoParas.Size = new System.Drawing.Size(412, 192);
            this.CtrlGB_AutoParas.TabIndex = 2;
            this.CtrlGB_AutoParas.TabStop = false;
            this.CtrlGB_AutoParas.Text = "自动化";
            this.CtrlGB_AutoParas.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "零件名称";
            // 
            // CtrlTB_PartName
            // 
            this.CtrlTB_PartName.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CtrlTB_PartName.Location = new System.Drawing.Point(68, 20);
            this.CtrlTB_PartName.Name = "CtrlTB_PartName";
            this.CtrlTB_PartName.ReadOnly = true;
            this.CtrlTB_PartName.Size = new System.Drawing.Size(208, 21);
            this.CtrlTB_PartName.TabIndex = 1;
            this.CtrlTB_PartName.DoubleClick += new System.EventHandler(this.CtrlTB_PartName_DoubleClick);
            this.CtrlTB_PartName.MouseLeave += new System.EventHandler(this.CtrlTB_PartName_MouseLeave);
            // 
            // CtrlLib_PartSerialNO
            // 
            this.CtrlLib_PartSerialNO.AutoSize = true;
            this.CtrlLib_PartSerialNO.Location = new System.Drawing.Point(6, 54);
            this.CtrlLib_PartSerialNO.Name = "CtrlLib_PartSerialNO";
            this.CtrlLib_PartSerialNO.Size = new System.Drawing.Size(53, 12);
            this.CtrlLib_PartSerialNO.TabIndex = 2;
            this.CtrlLib_PartSerialNO.Text = "零件编号";
            this.CtrlLib_PartSerialNO.Click += new System.EventHandler(this.CtrlLib_PartSerialNO_Click);
            // 
            // CtrlTB_PartSerialNO
            // 
            this.CtrlTB_PartSerialNO.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CtrlTB_PartSerialNO.Location = new System.Drawing.Point(68, 50);
            this.CtrlTB_PartSerialNO.Name = "CtrlTB_PartSerialNO";
            this.CtrlTB_PartSerialNO.ReadOnly = true;
            this.CtrlTB_PartSerialNO.Size = new System.Drawing.Size(142, 21);
            this.CtrlTB_PartSerialNO.TabIndex = 3;
            this.CtrlTB_PartSerialNO.DoubleClick += new System.EventHandler(this.CtrlTB_PartSerialNO_DoubleClick);
            this.CtrlTB_PartSerialNO.Leave += new System.EventHandler(this.CtrlTB_PartSerialNO_Leave);
            this.CtrlTB_PartSerialNO.MouseLeave += new System.EventHandler(this.CtrlTB_PartSerialNO_MouseLeave);
            // 
            // CtrlBtn_PartSerialNo
            // 
            this.CtrlBtn_PartSerialNo.Location = new System.Drawing.Point(216, 48);
            this.CtrlBtn_PartSerialNo.Name = "CtrlBtn_PartSerialNo";
            this.CtrlBtn_PartSerialNo.Size = new System.Drawing.Size(60, 24);
            this.CtrlBtn_PartSerialNo.TabIndex = 4;
            this.CtrlBtn_PartSerialNo.Text = "录入";
            this.CtrlBtn_PartSerialNo.UseVisualStyleBackColor = true;
            this.CtrlBtn_PartSerialNo.Click += new System.EventHandler(this.CtrlBtn_PartSerialNo_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "说明";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // CtrlTB_PartTip
            // 
            this.CtrlTB_PartTip.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CtrlTB_PartTip.Location = new System.Drawing.Point(68, 80);
            this.CtrlTB_PartTip.Name = "CtrlTB_PartTip";
            this.CtrlTB_PartTip.ReadOnly = true;
            this.CtrlTB_PartTip.Size = new System.Drawing.Size(208, 21);
            this.CtrlTB_PartTip.TabIndex = 6;
            this.CtrlTB_PartTip.DoubleClick += new System.EventHandler(this.CtrlTB_PartTip_DoubleClick);
            this.CtrlTB_PartTip.Leave += new System.EventHandler(this.CtrlTB_PartTip_Leave);
            this.CtrlTB_PartTip.MouseLeave += new System.EventHandler(this.CtrlTB_PartTip_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "送检人";
            // 
            // CtrlCCB_Part_Sender
            // 
            this.CtrlCCB_Part_Sender.Location = new System.Drawing.Point(68, 110);
            this.CtrlCCB_Part_Sender.Name = "CtrlCCB_Part_Sender";
            this.CtrlCCB_Part_Sender.Size = new System.Drawing.Size(208, 20);
            this.CtrlCCB_Part_Sender.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "检测人";
            // 
            // CtrlCCB_Part_Inspector
            // 
            this.CtrlCCB_Part_Inspector.Location = new System.Drawing.Point(68, 140);
            this.CtrlCCB_Part_Inspector.Name = "CtrlCCB_Part_Inspector";
            this.CtrlCCB_Part_Inspector.Size = new System.Drawing.Size(208, 20);
            this.CtrlCCB_Part_Inspector.TabIndex = 10;
            // 
            // CtrlBtn_PLC_Display_Coord
            // 
            this.CtrlBtn_PLC_Display_Coord.Location = new System.Drawing.Point(302, 18);
            this.CtrlBtn_PLC_Display_Coord.Name = "CtrlBtn_PLC_Display_Coord";
            this.CtrlBtn_PLC_Display_Coord.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_PLC_Display_Coord.TabIndex = 11;
            this.CtrlBtn_PLC_Display_Coord.Text = "方案设置";
            this.CtrlBtn_PLC_Display_Coord.UseVisualStyleBackColor = true;
            this.CtrlBtn_PLC_Display_Coord.Click += new System.EventHandler(this.CtrlBtn_PLC_Display_Coord_Click);
            // 
            // CtrlBtn_PLC_Config
            // 
            this.CtrlBtn_PLC_Config.Location = new System.Drawing.Point(302, 48);
            this.CtrlBtn_PLC_Config.Name = "CtrlBtn_PLC_Config";
            this.CtrlBtn_PLC_Config.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_PLC_Config.TabIndex = 12;
            this.CtrlBtn_PLC_Config.Text = "PLC设置";
            this.CtrlBtn_PLC_Config.UseVisualStyleBackColor = true;
            this.CtrlBtn_PLC_Config.Click += new System.EventHandler(this.CtrlBtn_PLC_Config_Click);
            // 
            // CtrlBtn_PLC_SaveTo_Solution
            // 
            this.CtrlBtn_PLC_SaveTo_Solution.Location = new System.Drawing.Point(302, 78);
            this.CtrlBtn_PLC_SaveTo_Solution.Name = "CtrlBtn_PLC_SaveTo_Solution";
            this.CtrlBtn_PLC_SaveTo_Solution.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_PLC_SaveTo_Solution.TabIndex = 13;
            this.CtrlBtn_PLC_SaveTo_Solution.Text = "存入方案";
            this.CtrlBtn_PLC_SaveTo_Solution.UseVisualStyleBackColor = true;
            this.CtrlBtn_PLC_SaveTo_Solution.Click += new System.EventHandler(this.CtrlBtn_PLC_SaveTo_Solution_Click);
            // 
            // CtrlGB_MeasurePointAnalyse
            // 
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlDGV_MeasurePoint);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlBtn_MeasureAutomaticAnalyse);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlBtn_MeasureoptimizePath);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureManualPickPoint);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureManualLeiWei);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureDyPnt);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColorPlane);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor1);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color1);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor2);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color2);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor3);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color3);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor4);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color4);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor5);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color5);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlLab_MeasureArea);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlTB_MeasureArea);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlLab_MeasureOutRadius);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlTB_MeasureOutRadius);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlLab_MeasureInRadius);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlTB_MeasureInRadius);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlLab_MeasureOffset);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlTB_MeasureOffset);
            this.CtrlGB_MeasurePointAnalyse.Location = new System.Drawing.Point(4, 304);
            this.CtrlGB_MeasurePointAnalyse.Name = "CtrlGB_MeasurePointAnalyse";
            this.CtrlGB_MeasurePointAnalyse.Size = new System.Drawing.Size(412, 356);
            this.CtrlGB_MeasurePointAnalyse.TabIndex = 3;
            this.CtrlGB_MeasurePointAnalyse.TabStop = false;
            this.CtrlGB_MeasurePointAnalyse.Text = "测量点";
            this.CtrlGB_MeasurePointAnalyse.Enter += new System.EventHandler(this.CtrlGB_MeasurePointAnalyse_Enter);
            // 
            // CtrlDGV_MeasurePoint
            // 
            this.CtrlDGV_MeasurePoint.AllowUserToAddRows = false;
            this.CtrlDGV_MeasurePoint.AllowUserToDeleteRows = false;
            this.CtrlDGV_MeasurePoint.AllowUserToResizeRows = false;
            this.CtrlDGV_MeasurePoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_MeasurePoint.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CtrlDGV_MeasurePoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_MeasurePoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeasurePointSelect,
            this.MeasurePointName,
            this.MeasurePointAngle,
            this.MeasurePointSaftyPlane,
            this.MeasurePointDeviation});
            this.CtrlDGV_MeasurePoint.Location = new System.Drawing.Point(6, 18);
            this.CtrlDGV_MeasurePoint.Name = "CtrlDGV_MeasurePoint";
            this.CtrlDGV_MeasurePoint.RowHeadersVisible = false;
            this.CtrlDGV_MeasurePoint.RowTemplate.Height = 20;
            this.CtrlDGV_MeasurePoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_MeasurePoint.Size = new System.Drawing.Size(290, 330);
            this.CtrlDGV_MeasurePoint.TabIndex = 0;
            this.CtrlDGV_MeasurePoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_MeasurePoint_CellClick);
            this.CtrlDGV_MeasurePoint.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_MeasurePoint_CellDoubleClick);
            this.CtrlDGV_MeasurePoint.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CtrlDGV_MeasurePoint_CellMouseDown);
            this.CtrlDGV_MeasurePoint.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_MeasurePoint_CellValueChanged);
            this.CtrlDGV_MeasurePoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlDGV_MeasurePoint_KeyDown);
            // 
            // MeasurePointSelect
            // 
            this.MeasurePointSelect.FillWeight = 40F;
            this.MeasurePointSelect.HeaderText = "";
            this.MeasurePointSelect.Name = "MeasurePointSelect";
            // 
            // MeasurePointName
            // 
            this.MeasurePointName.HeaderText = "名称";
            this.MeasurePointName.Name = "MeasurePointName";
            this.MeasurePointName.ReadOnly = true;
            this.MeasurePointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointAngle
            // 
            this.MeasurePointAngle.HeaderText = "角度";
            this.MeasurePointAngle.Name = "MeasurePointAngle";
            this.MeasurePointAngle.ReadOnly = true;
            this.MeasurePointAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointSaftyPlane
            // 
            this.MeasurePointSaftyPlane.HeaderText = "SF面";
            this.MeasurePointSaftyPlane.Name = "MeasurePointSaftyPlane";
            this.MeasurePointSaftyPlane.ReadOnly = true;
            this.MeasurePointSaftyPlane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointDeviation
            // 
            this.MeasurePointDeviation.HeaderText = "偏差";
            this.MeasurePointDeviation.Name = "MeasurePointDeviation";
            this.MeasurePointDeviation.ReadOnly = true;
            this.MeasurePointDeviation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlBtn_MeasureAutomaticAnalyse
            // 
            this.CtrlBtn_MeasureAutomaticAnalyse.Location = new System.Drawing.Point(302, 16);
            this.CtrlBtn_MeasureAutomaticAnalyse.Name = "CtrlBtn_MeasureAutomaticAnalyse";
            this.CtrlBtn_MeasureAutomaticAnalyse.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_MeasureAutomaticAnalyse.TabIndex = 1;
            this.CtrlBtn_MeasureAutomaticAnalyse.Text = "自动分析";
            this.CtrlBtn_MeasureAutomaticAnalyse.UseVisualStyleBackColor = true;
            this.CtrlBtn_MeasureAutomaticAnalyse.Click += new System.EventHandler(this.CtrlBtn_MeasureAutomaticAnalyse_Click);
            // 
            // CtrlBtn_MeasureoptimizePath
            // 
            this.CtrlBtn_MeasureoptimizePath.Location = new System.Drawing.Point(302, 42);
            this.CtrlBtn_MeasureoptimizePath.Name = "CtrlBtn_MeasureoptimizePath";
            this.CtrlBtn_MeasureoptimizePath.Size = new System.Drawing.Size(104, 24);
            this.CtrlBtn_MeasureoptimizePath.TabIndex = 2;
            this.CtrlBtn_MeasureoptimizePath.Text = "优化路径";
            this.CtrlBtn_MeasureoptimizePath.UseVisualStyleBackColor = true;
            this.CtrlBtn_MeasureoptimizePath.Click += new System.EventHandler(this.CtrlBtn_MeasureoptimizePath_Click);
            // 
            // CtrlCB_MeasureManualPickPoint
            // 
            this.CtrlCB_MeasureManualPickPoint.AutoSize = true;
            this.CtrlCB_MeasureManualPickPoint.Location = new System.Drawing.Point(304, 70);
            this.CtrlCB_MeasureManualPickPoint.Name = "CtrlCB_MeasureManualPickPoint";
            this.CtrlCB_MeasureManualPickPoint.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureManualPickPoint.TabIndex = 3;
            this.CtrlCB_MeasureManualPickPoint.Text = "手动选点";
            this.CtrlCB_MeasureManualPickPoint.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureManualPickPoint.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureManualPickPoint_CheckedChanged);
            // 
            // CtrlCB_MeasureManualLeiWei
            // 
            this.CtrlCB_MeasureManualLeiWei.AutoSize = true;
            this.CtrlCB_MeasureManualLeiWei.Location = new System.Drawing.Point(304, 90);
            this.CtrlCB_MeasureManualLeiWei.Name = "CtrlCB_MeasureManualLeiWei";
            this.CtrlCB_MeasureManualLeiWei.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureManualLeiWei.TabIndex = 4;
            this.CtrlCB_MeasureManualLeiWei.Text = "肋位分析";
            this.CtrlCB_MeasureManualLeiWei.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_MeasureDyPnt
            // 
            this.CtrlCB_MeasureDyPnt.AutoSize = true;
            this.CtrlCB_MeasureDyPnt.Location = new System.Drawing.Point(304, 110);
            this.CtrlCB_MeasureDyPnt.Name = "CtrlCB_MeasureDyPnt";
            this.CtrlCB_MeasureDyPnt.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureDyPnt.TabIndex = 5;
            this.CtrlCB_MeasureDyPnt.Text = "动态取点";
            this.CtrlCB_MeasureDyPnt.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureDyPnt.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureDyPnt_CheckedChanged);
            // 
            // CtrlCB_MeasureUseColorPlane
            // 
            this.CtrlCB_MeasureUseColorPlane.AutoSize = true;
            this.CtrlCB_MeasureUseColorPlane.Location = new System.Drawing.Point(304, 130);
            this.CtrlCB_MeasureUseColorPlane.Name = "CtrlCB_MeasureUseColorPlane";
            this.CtrlCB_MeasureUseColorPlane.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureUseColorPlane.TabIndex = 6;
            this.CtrlCB_MeasureUseColorPlane.Text = "用颜色面";
            this.CtrlCB_MeasureUseColorPlane.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColorPlane.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColorPlane_CheckedChanged);
            // 
            // CtrlCB_MeasureUseColor1
            // 
            this.CtrlCB_MeasureUseColor1.AutoSize = true;
            this.CtrlCB_MeasureUseColor1.Location = new System.Drawing.Point(310, 154);
            this.CtrlCB_MeasureUseColor1.Name = "CtrlCB_MeasureUseColor1";
            this.CtrlCB_MeasureUseColor1.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor1.TabIndex = 7;
            this.CtrlCB_MeasureUseColor1.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor1.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor1_CheckedChanged);
            // 
            // CtrlPB_Color1
            // 
            this.CtrlPB_Color1.BackColor = System.Drawing.Color.Red;
            this.CtrlPB_Color1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color1.Location = new System.Drawing.Point(334, 152);
            this.CtrlPB_Color1.Name = "CtrlPB_Color1";
            this.CtrlPB_Color1.Size = new System.Drawing.Size(60, 18);
            this.CtrlPB_Color1.TabIndex = 8;
            this.CtrlPB_Color1.TabStop = false;
            this.CtrlPB_Color1.Click += new System.EventHandler(this.CtrlPB_Color1_Click);
            // 
            // CtrlCB_MeasureUseColor2
            // 
            this.CtrlCB_MeasureUseColor2.AutoSize = true;
            this.CtrlCB_MeasureUseColor2.Location = new System.Drawing.Point(310, 174);
            this.CtrlCB_MeasureUseColor2.Name = "CtrlCB_MeasureUseColor2";
            this.CtrlCB_MeasureUseColor2.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor2.TabIndex = 9;
            this.CtrlCB_MeasureUseColor2.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor2.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor2_CheckedChanged);
            // 
            // CtrlPB_Color2
            // 
            this.CtrlPB_Color2.BackColor = System.Drawing.Color.Gray;
            this.CtrlPB_Color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color2.Location = new System.Drawing.Point(334, 172);
            this.CtrlPB_Color2.Name = "CtrlPB_Color2";
            this.CtrlPB_Color2.Size = new System.Drawing.Size(60, 18);
            this.CtrlPB_Color2.TabIndex = 10;
            this.CtrlPB_Color2.TabStop = false;
            this.CtrlPB_Color2.Click += new System.EventHandler(this.CtrlPB_Color2_Click);
            // 
            // CtrlCB_MeasureUseColor3
            // 
            this.CtrlCB_MeasureUseColor3.AutoSize = true;
            this.CtrlCB_MeasureUseColor3.Location = new System.Drawing.Point(310, 194);
            this.CtrlCB_MeasureUseColor3.Name = "CtrlCB_MeasureUseColor3";
            this.CtrlCB_MeasureUseColor3.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor3.TabIndex = 11;
            this.CtrlCB_MeasureUseColor3.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor3.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor3_CheckedChanged);
            // 
            // CtrlPB_Color3
            // 
            this.CtrlPB_Color3.BackColor = System.Drawing.Color.White;
            this.CtrlPB_Color3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color3.Location = new System.Drawing.Point(334, 192);
            this.CtrlPB_Color3.Name = "CtrlPB_Color3";
            this.CtrlPB_Color3.Size = new System.Drawing.Size(60, 18);
            this.CtrlPB_Color3.TabIndex = 12;
            this.CtrlPB_Color3.TabStop = false;
            this.CtrlPB_Color3.Click += new System.EventHandler(this.CtrlPB_Color3_Click);
            // 
            // CtrlCB_MeasureUseColor4
            // 
            this.CtrlCB_MeasureUseColor4.AutoSize = true;
            this.CtrlCB_MeasureUseColor4.Location = new System.Drawing.Point(310, 214);
            this.CtrlCB_MeasureUseColor4.Name = "CtrlCB_MeasureUseColor4";
            this.CtrlCB_MeasureUseColor4.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor4.TabIndex = 13;
            this.CtrlCB_MeasureUseColor4.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor4.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor4_CheckedChanged);
            // 
            // CtrlPB_Color4
            // 
            this.CtrlPB_Color4.BackColor = System.Drawing.Color.LightGray;
            this.CtrlPB_Color4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color4.Location = new System.Drawing.Point(334, 212);
            this.CtrlPB_Color4.Name = "CtrlPB_Color4";
            this.CtrlPB_Color4.Size = new System.Drawing.Size(60, 18);
            this.CtrlPB_Color4.TabIndex = 14;
            this.CtrlPB_Color4.TabStop = false;
            this.CtrlPB_Color4.Click += new System.EventHandler(this.CtrlPB_Color4_Click);
            // 
            // CtrlCB_MeasureUseColor5
            // 
            this.CtrlCB_MeasureUseColor5.AutoSize = true;
            this.CtrlCB_MeasureUseColor5.Location = new System.Drawing.Point(310, 234);
            this.CtrlCB_MeasureUseColor5.Name = "CtrlCB_MeasureUseColor5";
            this.CtrlCB_MeasureUseColor5.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor5.TabIndex = 15;
            this.CtrlCB_MeasureUseColor5.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor5.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor5_CheckedChanged);
            // 
            // CtrlPB_Color5
            // 
            this.CtrlPB_Color5.BackColor = System.Drawing.Color.LightGray;
            this.CtrlPB_Color5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color5.Location = new System.Drawing.Point(334, 232);
            this.CtrlPB_Color5.Name = "CtrlPB_Color5";
            this.CtrlPB_Color5.Size = new System.Drawing.Size(60, 18);
            this.CtrlPB_Color5.TabIndex = 16;
            this.CtrlPB_Color5.TabStop = false;
            this.CtrlPB_Color5.Click += new System.EventHandler(this.CtrlPB_Color5_Click);
            // 
            // CtrlLab_MeasureArea
            // 
            this.CtrlLab_MeasureArea.AutoSize = true;
            this.CtrlLab_MeasureArea.Location = new System.Drawing.Point(302, 262);
            this.CtrlLab_MeasureArea.Name = "CtrlLab_MeasureArea";
            this.CtrlLab_MeasureArea.Size = new System.Drawing.Size(29, 12);
            this.CtrlLab_MeasureArea.TabIndex = 17;
            this.CtrlLab_MeasureArea.Text = "面积";
            // 
            // CtrlTB_MeasureArea
            // 
            this.CtrlTB_MeasureArea.Location = new System.Drawing.Point(350, 258);
            this.CtrlTB_MeasureArea.Name = "CtrlTB_MeasureArea";
            this.CtrlTB_MeasureArea.Size = new System.Drawing.Size(56, 21);
            this.CtrlTB_MeasureArea.TabIndex = 18;
            // 
            // CtrlLab_MeasureOutRadius
            // 
            this.CtrlLab_MeasureOutRadius.AutoSize = true;
            this.CtrlLab_MeasureOutRadius.Location = new System.Drawing.Point(302, 286);
            this.CtrlLab_MeasureOutRadius.Name = "CtrlLab_MeasureOutRadius";
            this.CtrlLab_MeasureOutRadius.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_MeasureOutRadius.TabIndex = 19;
            this.CtrlLab_MeasureOutRadius.Text = "外半径";
            // 
            // CtrlTB_MeasureOutRadius
            // 
            this.CtrlTB_MeasureOutRadius.Location = new System.Drawing.Point(350, 282);
            this.CtrlTB_MeasureOutRadius.Name = "CtrlTB_MeasureOutRadius";
            this.CtrlTB_MeasureOutRadius.Size = new System.Drawing.Size(56, 21);
            this.CtrlTB_MeasureOutRadius.TabIndex = 20;
            // 
            // CtrlLab_MeasureInRadius
            // 
            this.CtrlLab_MeasureInRadius.AutoSize = true;
            this.CtrlLab_MeasureInRadius.Location = new System.Drawing.Point(302, 310);
            this.CtrlLab_MeasureInRadius.Name = "CtrlLab_MeasureInRadius";
            this.CtrlLab_MeasureInRadius.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_MeasureInRadius.TabIndex = 21;
            this.CtrlLab_MeasureInRadius.Text = "内半径";
            // 
            // CtrlTB_MeasureInRadius
            // 
            this.CtrlTB_MeasureInRadius.Location = new System.Drawing.Point(350, 306);
            this.CtrlTB_MeasureInRadius.Name = "CtrlTB_MeasureInRadius";
            this.CtrlTB_MeasureInRadius.Size = new System.Drawing.Size(56, 21);
            this.CtrlTB_MeasureInRadius.TabIndex = 22;
            // 
            // CtrlLab_MeasureOffset
            // 
            this.CtrlLab_MeasureOffset.AutoSize = true;
            this.CtrlLab_MeasureOffset.Location = new System.Drawing.Point(302, 334);
            this.CtrlLab_MeasureOffset.Name = "CtrlLab_MeasureOffset";
            this.CtrlLab_MeasureOffset.Size = new System.Drawing.Size(29, 12);
            this.CtrlLab_MeasureOffset.TabIndex = 23;
            this.CtrlLab_MeasureOffset.Text = "偏移";
            // 
            // CtrlTB_MeasureOffset
            // 
            this.CtrlTB_MeasureOffset.Location = new System.Drawing.Point(350, 330);
            this.CtrlTB_MeasureOffset.Name = "CtrlTB_MeasureOffset";
            this.CtrlTB_MeasureOffset.Size = new System.Drawing.Size(56, 21);
            this.CtrlTB_MeasureOffset.TabIndex = 24;
            // 
            // CtrlGB_AutomaticChucking
            // 
            this.CtrlGB_AutomaticChucking.Controls.Add(this.CtrlCB_AutomaticChucking);
            this.CtrlGB_AutomaticChucking.Controls.Add(this.CtrlBtn_OpenChucking);
            this.CtrlGB_AutomaticChucking.Controls.Add(this.CtrlBtn_CloseChucking);
            this.CtrlGB_AutomaticChucking.Location = new System.Drawing.Point(4, 662);
            this.CtrlGB_AutomaticChucking.Name = "CtrlGB_AutomaticChucking";
            this.CtrlGB_AutomaticChucking.Size = new System.Drawing.Size(412, 48);
            this.CtrlGB_AutomaticChucking.TabIndex = 4;
            this.CtrlGB_AutomaticChucking.TabStop = false;
            this.CtrlGB_AutomaticChucking.Text = "夹具";
            // 
            // CtrlCB_AutomaticChucking
            // 
            this.CtrlCB_AutomaticChucking.AutoSize = true;
            this.CtrlCB_AutomaticChucking.Location = new System.Drawing.Point(8, 22);
            this.CtrlCB_AutomaticChucking.Name = "CtrlCB_AutomaticChucking";
            this.CtrlCB_AutomaticChucking.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_AutomaticChucking.TabIndex = 0;
            this.CtrlCB_AutomaticChucking.Text = "自动夹持";
            this.CtrlCB_AutomaticChucking.UseVisualStyleBackColor = true;
            // 
            // CtrlBtn_OpenChucking
            // 
            this.CtrlBtn_OpenChucking.Location = new System.Drawing.Point(196, 16);
            this.CtrlBtn_OpenChucking.Name = "CtrlBtn_OpenChucking";
            this.CtrlBtn_OpenChucking.Size = new System.Drawing.Size(100, 24);
            this.CtrlBtn_OpenChucking.TabIndex = 1;
            this.CtrlBtn_OpenChucking.Text = "松开夹具";
            this.CtrlBtn_OpenChucking.UseVisualStyleBackColor = true;
            // 
            // CtrlBtn_CloseChucking
            // 
            this.CtrlBtn_CloseChucking.Location = new System.Drawing.Point(306, 16);
            this.CtrlBtn_CloseChucking.Name = "CtrlBtn_CloseChucking";
            this.CtrlBtn_CloseChucking.Size = new System.Drawing.Size(100, 24);
            this.CtrlBtn_CloseChucking.TabIndex = 2;
            this.CtrlBtn_CloseChucking.Text = "锁紧夹具";
            this.CtrlBtn_CloseChucking.UseVisualStyleBackColor = true;
            // 
            // CtrlGB_SplitLine
            // 
            this.CtrlGB_SplitLine.BackColor = System.Drawing.Color.Black;
            this.CtrlGB_SplitLine.Location = new System.Drawing.Point(4, 716);
            this.CtrlGB_SplitLine.Name = "CtrlGB_SplitLine";
            this.CtrlGB_SplitLine.Size = new System.Drawing.Size(412, 1);
            this.CtrlGB_SplitLine.TabIndex = 5;
            this.CtrlGB_SplitLine.TabStop = false;
            // 
            // CtrlBtn_ConfigureSet
            // 
            this.CtrlBtn_ConfigureSet.Location = new System.Drawing.Point(4, 724);
            this.CtrlBtn_ConfigureSet.Name = "CtrlBtn_ConfigureSet";
            this.CtrlBtn_ConfigureSet.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_ConfigureSet.TabIndex = 6;
            this.CtrlBtn_ConfigureSet.Text = "参数设置";
            this.CtrlBtn_ConfigureSet.UseVisualStyleBackColor = true;
            this.CtrlBtn_ConfigureSet.Click += new System.EventHandler(this.CtrlBtn_ConfigureSet_Click);
            // 
            // CtrlBtn_GenerateProgram
            // 
            this.CtrlBtn_GenerateProgram.Location = new System.Drawing.Point(108, 724);
            this.CtrlBtn_GenerateProgram.Name = "CtrlBtn_GenerateProgram";
            this.CtrlBtn_GenerateProgram.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_GenerateProgram.TabIndex = 7;
            this.CtrlBtn_GenerateProgram.Text = "生成程序";
            this.CtrlBtn_GenerateProgram.UseVisualStyleBackColor = true;
            this.CtrlBtn_GenerateProgram.Click += new System.EventHandler(this.CtrlBtn_GenerateProgram_Click);
            // 
            // CtrlBtn_ImitateMeasure
            // 
            this.CtrlBtn_ImitateMeasure.Location = new System.Drawing.Point(212, 724);
            this.CtrlBtn_ImitateMeasure.Name = "CtrlBtn_ImitateMeasure";
            this.CtrlBtn_ImitateMeasure.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_ImitateMeasure.TabIndex = 8;
            this.CtrlBtn_ImitateMeasure.Text = "仿真路径";
            this.CtrlBtn_ImitateMeasure.UseVisualStyleBackColor = true;
            this.CtrlBtn_ImitateMeasure.Click += new System.EventHandler(this.CtrlBtn_ImitateMeasure_Click);
            // 
            // CtrlBtn_Measure
            // 
            this.CtrlBtn_Measure.Location = new System.Drawing.Point(316, 724);
            this.CtrlBtn_Measure.Name = "CtrlBtn_Measure";
            this.CtrlBtn_Measure.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_Measure.TabIndex = 9;
            this.CtrlBtn_Measure.Text = "测量";
            this.CtrlBtn_Measure.UseVisualStyleBackColor = true;
            this.CtrlBtn_Measure.Click += new System.EventHandler(this.CtrlBtn_Measure_Click);
            // 
            // CtrlBtn_GotoSaftyPosi
            // 
            this.CtrlBtn_GotoSaftyPosi.Location = new System.Drawing.Point(4, 756);
            this.CtrlBtn_GotoSaftyPosi.Name = "CtrlBtn_GotoSaftyPosi";
            this.CtrlBtn_GotoSaftyPosi.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_GotoSaftyPosi.TabIndex = 10;
            this.CtrlBtn_GotoSaftyPosi.Text = "安全位置";
            this.CtrlBtn_GotoSaftyPosi.UseVisualStyleBackColor = true;
            this.CtrlBtn_GotoSaftyPosi.Click += new System.EventHandler(this.CtrlBtn_GotoSaftyPosi_Click);
            // 
            // CtrlBtn_OutputDMIS
            // 
            this.CtrlBtn_OutputDMIS.Location = new System.Drawing.Point(212, 756);
            this.CtrlBtn_OutputDMIS.Name = "CtrlBtn_OutputDMIS";
            this.CtrlBtn_OutputDMIS.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_OutputDMIS.TabIndex = 11;
            this.CtrlBtn_OutputDMIS.Text = "输出DMIS";
            this.CtrlBtn_OutputDMIS.UseVisualStyleBackColor = true;
            this.CtrlBtn_OutputDMIS.Click += new System.EventHandler(this.CtrlBtn_OutputDMIS_Click);
            // 
            // CtrlBtn_Report
            // 
            this.CtrlBtn_Report.Location = new System.Drawing.Point(316, 756);
            this.CtrlBtn_Report.Name = "CtrlBtn_Report";
            this.CtrlBtn_Report.Size = new System.Drawing.Size(100, 28);
            this.CtrlBtn_Report.TabIndex = 12;
            this.CtrlBtn_Report.Text = "报告";
            this.CtrlBtn_Report.UseVisualStyleBackColor = true;
            this.CtrlBtn_Report.Click += new System.EventHandler(this.CtrlBtn_Report_Click);
            // 
            // CtrlMenu_PcsPointListOperate
            // 
            this.CtrlMenu_PcsPointListOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CtrlTSMI_SelectAll,
            this.CtrlTSMI_SelectInvert,
            this.CtrlTSMI_ClearSelect,
            this.toolStripSeparator1,
            this.CtrlTSMI_ShowPath,
            this.CtrlTSMI_ClearPath,
            this.CtrlTSMI_ShowPcsPnt,
            this.toolStripSeparator2,
            this.CtrlTSMI_DeletePoint,
            this.CtrlTSMI_ClearNoSelect,
            this.CtrlTSMI_ClearSelectPnt,
            this.CtrlTSMI_ClearPoints});
            this.CtrlMenu_PcsPointListOperate.Name = "CtrlMenu_PcsPointListOperate";
            this.CtrlMenu_PcsPointListOperate.Size = new System.Drawing.Size(149, 236);
            // 
            // CtrlTSMI_SelectAll
            // 
            this.CtrlTSMI_SelectAll.Name = "CtrlTSMI_SelectAll";
            this.CtrlTSMI_SelectAll.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_SelectAll.Text = "全选";
            this.CtrlTSMI_SelectAll.Click += new System.EventHandler(this.CtrlTSMI_SelectAll_Click);
            // 
            // CtrlTSMI_SelectInvert
            // 
            this.CtrlTSMI_SelectInvert.Name = "CtrlTSMI_SelectInvert";
            this.CtrlTSMI_SelectInvert.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_SelectInvert.Text = "反选";
            this.CtrlTSMI_SelectInvert.Click += new System.EventHandler(this.CtrlTSMI_SelectInvert_Click);
            // 
            // CtrlTSMI_ClearSelect
            // 
            this.CtrlTSMI_ClearSelect.Name = "CtrlTSMI_ClearSelect";
            this.CtrlTSMI_ClearSelect.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ClearSelect.Text = "全不选";
            this.CtrlTSMI_ClearSelect.Click += new System.EventHandler(this.CtrlTSMI_ClearSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // CtrlTSMI_ShowPath
            // 
            this.CtrlTSMI_ShowPath.Name = "CtrlTSMI_ShowPath";
            this.CtrlTSMI_ShowPath.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ShowPath.Text = "显示路径";
            this.CtrlTSMI_ShowPath.Click += new System.EventHandler(this.CtrlTSMI_ShowPath_Click);
            // 
            // CtrlTSMI_ClearPath
            // 
            this.CtrlTSMI_ClearPath.Name = "CtrlTSMI_ClearPath";
            this.CtrlTSMI_ClearPath.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ClearPath.Text = "清除路径";
            this.CtrlTSMI_ClearPath.Click += new System.EventHandler(this.CtrlTSMI_ClearPath_Click);
            // 
            // CtrlTSMI_ShowPcsPnt
            // 
            this.CtrlTSMI_ShowPcsPnt.Name = "CtrlTSMI_ShowPcsPnt";
            this.CtrlTSMI_ShowPcsPnt.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ShowPcsPnt.Text = "显示点";
            this.CtrlTSMI_ShowPcsPnt.Click += new System.EventHandler(this.CtrlTSMI_ShowPcsPnt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // CtrlTSMI_DeletePoint
            // 
            this.CtrlTSMI_DeletePoint.Name = "CtrlTSMI_DeletePoint";
            this.CtrlTSMI_DeletePoint.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_DeletePoint.Text = "删除点";
            this.CtrlTSMI_DeletePoint.Click += new System.EventHandler(this.CtrlTSMI_DeletePoint_Click);
            // 
            // CtrlTSMI_ClearNoSelect
            // 
            this.CtrlTSMI_ClearNoSelect.Name = "CtrlTSMI_ClearNoSelect";
            this.CtrlTSMI_ClearNoSelect.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ClearNoSelect.Text = "删除未选点";
            this.CtrlTSMI_ClearNoSelect.Click += new System.EventHandler(this.CtrlTSMI_ClearNoSelect_Click);
            // 
            // CtrlTSMI_ClearSelectPnt
            // 
            this.CtrlTSMI_ClearSelectPnt.Name = "CtrlTSMI_ClearSelectPnt";
            this.CtrlTSMI_ClearSelectPnt.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ClearSelectPnt.Text = "删除已选点";
            this.CtrlTSMI_ClearSelectPnt.Click += new System.EventHandler(this.CtrlTSMI_ClearSelectPnt_Click);
            // 
            // CtrlTSMI_ClearPoints
            // 
            this.CtrlTSMI_ClearPoints.Name = "CtrlTSMI_ClearPoints";
            this.CtrlTSMI_ClearPoints.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_ClearPoints.Text = "清空所有点";
            this.CtrlTSMI_ClearPoints.Click += new System.EventHandler(this.CtrlTSMI_ClearPoints_Click);
            // 
            // CtrlMenu_MeaPointListOperate
            // 
            this.CtrlMenu_MeaPointListOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CtrlTSMI_MeaSelectAll,
            this.CtrlTSMI_MeaSelectInvert,
            this.CtrlTSMI_MeaClearSelect,
            this.CtrlTSMI_SelectDevOver,
            this.CtrlTSMI_SelectNotDevOver,
            this.toolStripSeparator3,
            this.CtrlTSMI_MeaShowPath,
            this.CtrlTSMI_MeaClearPath,
            this.CtrlTSMI_MeaShowPnt,
            this.toolStripSeparator4,
            this.CtrlTSMI_MeaDeletePoint,
            this.CtrlTSMI_MeaClearNoSelect,
            this.CtrlTSMI_MeaClearSelectPnt,
            this.CtrlTSMI_MeaClearPoints});
            this.CtrlMenu_MeaPointListOperate.Name = "CtrlMenu_MeaPointListOperate";
            this.CtrlMenu_MeaPointListOperate.Size = new System.Drawing.Size(149, 280);
            // 
            // CtrlTSMI_MeaSelectAll
            // 
            this.CtrlTSMI_MeaSelectAll.Name = "CtrlTSMI_MeaSelectAll";
            this.CtrlTSMI_MeaSelectAll.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaSelectAll.Text = "全选";
            this.CtrlTSMI_MeaSelectAll.Click += new System.EventHandler(this.CtrlTSMI_MeaSelectAll_Click);
            // 
            // CtrlTSMI_MeaSelectInvert
            // 
            this.CtrlTSMI_MeaSelectInvert.Name = "CtrlTSMI_MeaSelectInvert";
            this.CtrlTSMI_MeaSelectInvert.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaSelectInvert.Text = "反选";
            this.CtrlTSMI_MeaSelectInvert.Click += new System.EventHandler(this.CtrlTSMI_MeaSelectInvert_Click);
            // 
            // CtrlTSMI_MeaClearSelect
            // 
            this.CtrlTSMI_MeaClearSelect.Name = "CtrlTSMI_MeaClearSelect";
            this.CtrlTSMI_MeaClearSelect.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaClearSelect.Text = "全不选";
            this.CtrlTSMI_MeaClearSelect.Click += new System.EventHandler(this.CtrlTSMI_MeaClearSelect_Click);
            // 
            // CtrlTSMI_SelectDevOver
            // 
            this.CtrlTSMI_SelectDevOver.Name = "CtrlTSMI_SelectDevOver";
            this.CtrlTSMI_SelectDevOver.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_SelectDevOver.Text = "选择超差点";
            this.CtrlTSMI_SelectDevOver.Click += new System.EventHandler(this.CtrlTSMI_SelectDevOver_Click);
            // 
            // CtrlTSMI_SelectNotDevOver
            // 
            this.CtrlTSMI_SelectNotDevOver.Name = "CtrlTSMI_SelectNotDevOver";
            this.CtrlTSMI_SelectNotDevOver.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_SelectNotDevOver.Text = "选择未超差点";
            this.CtrlTSMI_SelectNotDevOver.Click += new System.EventHandler(this.CtrlTSMI_SelectNotDevOver_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // CtrlTSMI_MeaShowPath
            // 
            this.CtrlTSMI_MeaShowPath.Name = "CtrlTSMI_MeaShowPath";
            this.CtrlTSMI_MeaShowPath.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaShowPath.Text = "显示路径";
            this.CtrlTSMI_MeaShowPath.Click += new System.EventHandler(this.CtrlTSMI_MeaShowPath_Click);
            // 
            // CtrlTSMI_MeaClearPath
            // 
            this.CtrlTSMI_MeaClearPath.Name = "CtrlTSMI_MeaClearPath";
            this.CtrlTSMI_MeaClearPath.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaClearPath.Text = "清除路径";
            this.CtrlTSMI_MeaClearPath.Click += new System.EventHandler(this.CtrlTSMI_MeaClearPath_Click);
            // 
            // CtrlTSMI_MeaShowPnt
            // 
            this.CtrlTSMI_MeaShowPnt.Name = "CtrlTSMI_MeaShowPnt";
            this.CtrlTSMI_MeaShowPnt.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaShowPnt.Text = "显示点";
            this.CtrlTSMI_MeaShowPnt.Click += new System.EventHandler(this.CtrlTSMI_MeaShowPnt_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // CtrlTSMI_MeaDeletePoint
            // 
            this.CtrlTSMI_MeaDeletePoint.Name = "CtrlTSMI_MeaDeletePoint";
            this.CtrlTSMI_MeaDeletePoint.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaDeletePoint.Text = "删除点";
            this.CtrlTSMI_MeaDeletePoint.Click += new System.EventHandler(this.CtrlTSMI_MeaDeletePoint_Click);
            // 
            // CtrlTSMI_MeaClearNoSelect
            // 
            this.CtrlTSMI_MeaClearNoSelect.Name = "CtrlTSMI_MeaClearNoSelect";
            this.CtrlTSMI_MeaClearNoSelect.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaClearNoSelect.Text = "删除未选点";
            this.CtrlTSMI_MeaClearNoSelect.Click += new System.EventHandler(this.CtrlTSMI_MeaClearNoSelect_Click);
            // 
            // CtrlTSMI_MeaClearSelectPnt
            // 
            this.CtrlTSMI_MeaClearSelectPnt.Name = "CtrlTSMI_MeaClearSelectPnt";
            this.CtrlTSMI_MeaClearSelectPnt.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaClearSelectPnt.Text = "删除已选点";
            this.CtrlTSMI_MeaClearSelectPnt.Click += new System.EventHandler(this.CtrlTSMI_MeaClearSelectPnt_Click);
            // 
            // CtrlTSMI_MeaClearPoints
            // 
            this.CtrlTSMI_MeaClearPoints.Name = "CtrlTSMI_MeaClearPoints";
            this.CtrlTSMI_MeaClearPoints.Size = new System.Drawing.Size(148, 22);
            this.CtrlTSMI_MeaClearPoints.Text = "清空所有点";
            this.CtrlTSMI_MeaClearPoints.Click += new System.EventHandler(this.CtrlTSMI_MeaClearPoints_Click);
            // 
            // Form_EM_ElectordMeasure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 790);
            this.Controls.Add(this.CtrlBtn_Report);
            this.Controls.Add(this.CtrlBtn_OutputDMIS);
            this.Controls.Add(this.CtrlBtn_GotoSaftyPosi);
            this.Controls.Add(this.CtrlBtn_Measure);
            this.Controls.Add(this.CtrlBtn_ImitateMeasure);
            this.Controls.Add(this.CtrlBtn_GenerateProgram);
            this.Controls.Add(this.CtrlBtn_ConfigureSet);
            this.Controls.Add(this.CtrlGB_SplitLine);
            this.Controls.Add(this.CtrlGB_AutomaticChucking);
            this.Controls.Add(this.CtrlGB_MeasurePointAnalyse);
            this.Controls.Add(this.CtrlGB_AutoParas);
            this.Controls.Add(this.CtrlGB_CoordinatePointAnalyse);
            this.Controls.Add(this.CtrlGB_WorkpieceInformation);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form_EM_ElectordMeasure";
            this.ShowIcon = false;
            this.Text = "电极测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EM_ElectordMeasure_FormClosing);
            this.Load += new System.EventHandler(this.Form_EM_ElectordMeasure_Load);
            this.VisibleChanged += new System.EventHandler(this.Form_EM_ElectordMeasure_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_EM_ElectordMeasure_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_EM_ElectordMeasure_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_EM_ElectordMeasure_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_EM_ElectordMeasure_MouseUp);
            this.CtrlGB_WorkpieceInformation.ResumeLayout(false);
            this.CtrlGB_WorkpieceInformation.PerformLayout();
            this.CtrlGB_CoordinatePointAnalyse.ResumeLayout(false);
            this.CtrlGB_CoordinatePointAnalyse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_CoordinatePoint)).EndInit();
            this.CtrlGB_AutoParas.ResumeLayout(false);
            this.CtrlGB_AutoParas.PerformLayout();
            this.CtrlGB_MeasurePointAnalyse.ResumeLayout(false);
            this.CtrlGB_MeasurePointAnalyse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_MeasurePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color5)).EndInit();
            this.CtrlGB_AutomaticChucking.ResumeLayout(false);
            this.CtrlGB_AutomaticChucking.PerformLayout();
            this.CtrlMenu_PcsPointListOperate.ResumeLayout(false);
            this.CtrlMenu_MeaPointListOperate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
