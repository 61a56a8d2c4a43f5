namespace ElectordAnalies.Form_Parts
{
    partial class Form_EM_MouldMeasure
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.GroupBox CtrlGB_MouldInformation;
        private System.Windows.Forms.GroupBox CtrlGB_CoordinatePointAnalyse;
        private System.Windows.Forms.GroupBox CtrlGB_MeasurePointAnalyse;
        private System.Windows.Forms.GroupBox CtrlGB_MeasureCircle;
        private System.Windows.Forms.DataGridView CtrlDGV_MeasurePoint;
        private ReDrawBaseControl.CustomButton CtrlBtn_MeasureAutomaticAnalyse;
        private ReDrawBaseControl.CustomButton CtrlBtn_MeasureoptimizePath;
        private System.Windows.Forms.GroupBox CtrlGB_PlanePar;
        private System.Windows.Forms.GroupBox CtrlGB_CylinderPar;
        private System.Windows.Forms.Label CtrlLab_Cylinder_V;
        private System.Windows.Forms.Label CtrlLab_Cylinder_U;
        private ReDrawBaseControl.CustomTextBox CtrlTB_Plane_V;
        private ReDrawBaseControl.CustomTextBox CtrlTB_Plane_U;
        private System.Windows.Forms.Label CtrlLab_Plane_V;
        private System.Windows.Forms.Label CtrlLab_Plane_U;
        private ReDrawBaseControl.CustomTextBox CtrlTB_Cylinder_V;
        private ReDrawBaseControl.CustomTextBox CtrlTB_Cylinder_U;
        private System.Windows.Forms.Label CtrlLab_MeasureArea;
        private ReDrawBaseControl.CustomTextBox CtrlTB_MeasureArea;
        private ReDrawBaseControl.CustomButton CtrlBtn_CoordinateAutomaticAnalyse;
        private ReDrawBaseControl.CustomButton CtrlBtn_CoordinateSelectPlaneCoordinate;
        private ReDrawBaseControl.CustomRadioButton CtrlCB_CoordinateManualMode;
        private ReDrawBaseControl.CustomRadioButton CtrlCB_CoordinateAutomaticMode;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_CoordinateAccurateEstablishCoordinate;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_CoordinateManualPickPoint;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ReDrawBaseControl.CustomButton CtrlBtn_Apply;
        private ReDrawBaseControl.CustomButton CtrlBtn_Cancle;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureManualPickPoint;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColorPlane;
        private System.Windows.Forms.PictureBox CtrlPB_Color2;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColor2;
        private System.Windows.Forms.PictureBox CtrlPB_Color1;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColor1;
        private System.Windows.Forms.PictureBox CtrlPB_Color4;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColor4;
        private System.Windows.Forms.PictureBox CtrlPB_Color3;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColor3;
        private System.Windows.Forms.ToolTip toolTip_btnToolTip;
        private ReDrawBaseControl.CustomButton CtrlBtn_WorkpieceLoad;
        private System.Windows.Forms.DataGridView CtrlDGV_CoordinatePoint;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CoordinatePointSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoordinatePointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoordinatePointAngle;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoordinatePointSaftyPlane;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoordinatePointDeviation;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CirclePointSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasureCircleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasureCircleAngle;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasureCircleSFPlane;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasureCircleDeviation;
        private System.Windows.Forms.DataGridViewCheckBoxColumn MeasurePointSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurePointName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurePointAngle;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurePointSFPlane;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurePointDeviation;
        private ReDrawBaseControl.CustomTextBox CtrlTB_OpenFile;
        private ReDrawBaseControl.CustomButton CtrlBtn_OpenFile;
        private System.Windows.Forms.PictureBox CtrlPB_Color5;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_MeasureUseColor5;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EM_MouldMeasure));
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle6 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            this.CtrlGB_MouldInformation = new System.Windows.Forms.GroupBox();
            this.CtrlBtn_OpenFile = new ReDrawBaseControl.CustomButton();
            this.CtrlTB_OpenFile = new ReDrawBaseControl.CustomTextBox();
            this.CtrlBtn_WorkpieceLoad = new ReDrawBaseControl.CustomButton();
            this.CtrlGB_CoordinatePointAnalyse = new System.Windows.Forms.GroupBox();
            this.CtrlDGV_CoordinatePoint = new System.Windows.Forms.DataGridView();
            this.CoordinatePointSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CoordinatePointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointSaftyPlane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePointDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlCB_CoordinateManualPickPoint = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_CoordinateAccurateEstablishCoordinate = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_CoordinateManualMode = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlCB_CoordinateAutomaticMode = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlBtn_CoordinateSelectPlaneCoordinate = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_CoordinateAutomaticAnalyse = new ReDrawBaseControl.CustomButton();
            this.CtrlGB_MeasurePointAnalyse = new System.Windows.Forms.GroupBox();
            this.CtrlPB_Color5 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor5 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color4 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor4 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color3 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor3 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color2 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor2 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlPB_Color1 = new System.Windows.Forms.PictureBox();
            this.CtrlCB_MeasureUseColor1 = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureUseColorPlane = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_MeasureManualPickPoint = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlGB_PlanePar = new System.Windows.Forms.GroupBox();
            this.CtrlTB_MeasureArea = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_MeasureArea = new System.Windows.Forms.Label();
            this.CtrlTB_Plane_V = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTB_Plane_U = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_Plane_V = new System.Windows.Forms.Label();
            this.CtrlLab_Plane_U = new System.Windows.Forms.Label();
            this.CtrlGB_CylinderPar = new System.Windows.Forms.GroupBox();
            this.CtrlTB_Cylinder_V = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTB_Cylinder_U = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_Cylinder_V = new System.Windows.Forms.Label();
            this.CtrlLab_Cylinder_U = new System.Windows.Forms.Label();
            this.CtrlBtn_MeasureoptimizePath = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_MeasureAutomaticAnalyse = new ReDrawBaseControl.CustomButton();
            this.CtrlDGV_MeasurePoint = new System.Windows.Forms.DataGridView();
            this.MeasurePointSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MeasurePointName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointSFPlane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurePointDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlGB_MeasureCircle = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CirclePointSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MeasureCircleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasureCircleAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasureCircleSFPlane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasureCircleDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CtrlBtn_Apply = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_Cancle = new ReDrawBaseControl.CustomButton();
            this.toolTip_btnToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CtrlGB_MouldInformation.SuspendLayout();
            this.CtrlGB_CoordinatePointAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_CoordinatePoint)).BeginInit();
            this.CtrlGB_MeasurePointAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color1)).BeginInit();
            this.CtrlGB_PlanePar.SuspendLayout();
            this.CtrlGB_CylinderPar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_MeasurePoint)).BeginInit();
            this.CtrlGB_MeasureCircle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // CtrlGB_MouldInformation
            // 
            this.CtrlGB_MouldInformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlGB_MouldInformation.Controls.Add(this.CtrlBtn_OpenFile);
            this.CtrlGB_MouldInformation.Controls.Add(this.CtrlTB_OpenFile);
            this.CtrlGB_MouldInformation.Controls.Add(this.CtrlBtn_WorkpieceLoad);
            this.CtrlGB_MouldInformation.Location = new System.Drawing.Point(2, 1);
            this.CtrlGB_MouldInformation.Name = "CtrlGB_MouldInformation";
            this.CtrlGB_MouldInformation.Size = new System.Drawing.Size(355, 39);
            this.CtrlGB_MouldInformation.TabIndex = 0;
            this.CtrlGB_MouldInformation.TabStop = false;
            this.CtrlGB_MouldInformation.Text = "信息";
            // 
            // CtrlBtn_OpenFile
            // 
            this.CtrlBtn_OpenFile.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_OpenFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_OpenFile.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_OpenFile.Image")));
            this.CtrlBtn_OpenFile.Location = new System.Drawing.Point(213, 13);
            this.CtrlBtn_OpenFile.Name = "CtrlBtn_OpenFile";
            this.CtrlBtn_OpenFile.Size = new System.Drawing.Size(61, 21);
            this.CtrlBtn_OpenFile.TabIndex = 9;
            this.CtrlBtn_OpenFile.Text = "打开文件";
            this.CtrlBtn_OpenFile.UseVisualStyleBackColor = true;
            // 
            // CtrlTB_OpenFile
            // 
            this.CtrlTB_OpenFile.AllowReturn = false;
            this.CtrlTB_OpenFile.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlTB_OpenFile.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlTB_OpenFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_OpenFile.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_OpenFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_OpenFile.Location = new System.Drawing.Point(6, 13);
            this.CtrlTB_OpenFile.Multiline = true;
            this.CtrlTB_OpenFile.Name = "CtrlTB_OpenFile";
            this.CtrlTB_OpenFile.ReadOnly = true;
            this.CtrlTB_OpenFile.Size = new System.Drawing.Size(201, 21);
            this.CtrlTB_OpenFile.TabIndex = 8;
            this.CtrlTB_OpenFile.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_OpenFile.WordWrap = false;
            // 
            // CtrlBtn_WorkpieceLoad
            // 
            this.CtrlBtn_WorkpieceLoad.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_WorkpieceLoad.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_WorkpieceLoad.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_WorkpieceLoad.Image")));
            this.CtrlBtn_WorkpieceLoad.Location = new System.Drawing.Point(280, 13);
            this.CtrlBtn_WorkpieceLoad.Name = "CtrlBtn_WorkpieceLoad";
            this.CtrlBtn_WorkpieceLoad.Size = new System.Drawing.Size(61, 21);
            this.CtrlBtn_WorkpieceLoad.TabIndex = 5;
            this.CtrlBtn_WorkpieceLoad.Text = "载入";
            this.CtrlBtn_WorkpieceLoad.UseVisualStyleBackColor = true;
            // 
            // CtrlGB_CoordinatePointAnalyse
            // 
            this.CtrlGB_CoordinatePointAnalyse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlDGV_CoordinatePoint);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateManualPickPoint);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateAccurateEstablishCoordinate);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateManualMode);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlCB_CoordinateAutomaticMode);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlBtn_CoordinateSelectPlaneCoordinate);
            this.CtrlGB_CoordinatePointAnalyse.Controls.Add(this.CtrlBtn_CoordinateAutomaticAnalyse);
            this.CtrlGB_CoordinatePointAnalyse.Location = new System.Drawing.Point(2, 41);
            this.CtrlGB_CoordinatePointAnalyse.Name = "CtrlGB_CoordinatePointAnalyse";
            this.CtrlGB_CoordinatePointAnalyse.Size = new System.Drawing.Size(355, 138);
            this.CtrlGB_CoordinatePointAnalyse.TabIndex = 2;
            this.CtrlGB_CoordinatePointAnalyse.TabStop = false;
            this.CtrlGB_CoordinatePointAnalyse.Text = "坐标系";
            // 
            // CtrlDGV_CoordinatePoint
            // 
            this.CtrlDGV_CoordinatePoint.AllowUserToAddRows = false;
            this.CtrlDGV_CoordinatePoint.AllowUserToDeleteRows = false;
            this.CtrlDGV_CoordinatePoint.AllowUserToResizeRows = false;
            this.CtrlDGV_CoordinatePoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_CoordinatePoint.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CtrlDGV_CoordinatePoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CtrlDGV_CoordinatePoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_CoordinatePoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CoordinatePointSelect,
            this.CoordinatePointName,
            this.CoordinatePointAngle,
            this.CoordinatePointSaftyPlane,
            this.CoordinatePointDeviation});
            this.CtrlDGV_CoordinatePoint.Location = new System.Drawing.Point(4, 14);
            this.CtrlDGV_CoordinatePoint.Name = "CtrlDGV_CoordinatePoint";
            this.CtrlDGV_CoordinatePoint.RowHeadersVisible = false;
            this.CtrlDGV_CoordinatePoint.RowTemplate.Height = 20;
            this.CtrlDGV_CoordinatePoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_CoordinatePoint.Size = new System.Drawing.Size(255, 120);
            this.CtrlDGV_CoordinatePoint.TabIndex = 1;
            // 
            // CoordinatePointSelect
            // 
            this.CoordinatePointSelect.FillWeight = 76.14214F;
            this.CoordinatePointSelect.HeaderText = "";
            this.CoordinatePointSelect.Name = "CoordinatePointSelect";
            // 
            // CoordinatePointName
            // 
            this.CoordinatePointName.FillWeight = 105.9645F;
            this.CoordinatePointName.HeaderText = "名称";
            this.CoordinatePointName.Name = "CoordinatePointName";
            this.CoordinatePointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointAngle
            // 
            this.CoordinatePointAngle.FillWeight = 105.9645F;
            this.CoordinatePointAngle.HeaderText = "角度";
            this.CoordinatePointAngle.Name = "CoordinatePointAngle";
            this.CoordinatePointAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointSaftyPlane
            // 
            this.CoordinatePointSaftyPlane.FillWeight = 105.9645F;
            this.CoordinatePointSaftyPlane.HeaderText = "SF面";
            this.CoordinatePointSaftyPlane.Name = "CoordinatePointSaftyPlane";
            this.CoordinatePointSaftyPlane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePointDeviation
            // 
            this.CoordinatePointDeviation.FillWeight = 105.9645F;
            this.CoordinatePointDeviation.HeaderText = "偏差";
            this.CoordinatePointDeviation.Name = "CoordinatePointDeviation";
            this.CoordinatePointDeviation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlCB_CoordinateManualPickPoint
            // 
            this.CtrlCB_CoordinateManualPickPoint.AutoSize = true;
            this.CtrlCB_CoordinateManualPickPoint.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_CoordinateManualPickPoint.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_CoordinateManualPickPoint.Location = new System.Drawing.Point(274, 73);
            this.CtrlCB_CoordinateManualPickPoint.Name = "CtrlCB_CoordinateManualPickPoint";
            this.CtrlCB_CoordinateManualPickPoint.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateManualPickPoint.SelImg")));
            this.CtrlCB_CoordinateManualPickPoint.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_CoordinateManualPickPoint.TabIndex = 6;
            this.CtrlCB_CoordinateManualPickPoint.Text = "手动选点";
            this.CtrlCB_CoordinateManualPickPoint.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateManualPickPoint.UnSelImg")));
            this.CtrlCB_CoordinateManualPickPoint.UseVisualStyleBackColor = true;
            this.CtrlCB_CoordinateManualPickPoint.CheckedChanged += new System.EventHandler(this.CtrlCB_CoordinateManualPickPoint_CheckedChanged);
            // 
            // CtrlCB_CoordinateAccurateEstablishCoordinate
            // 
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.AutoSize = true;
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Location = new System.Drawing.Point(274, 53);
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Name = "CtrlCB_CoordinateAccurateEstablishCoordinate";
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateAccurateEstablishCoordinate.SelImg")));
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.TabIndex = 5;
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.Text = "精建坐标";
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateAccurateEstablishCoordinate.UnSelImg")));
            this.CtrlCB_CoordinateAccurateEstablishCoordinate.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_CoordinateManualMode
            // 
            this.CtrlCB_CoordinateManualMode.AutoSize = true;
            this.CtrlCB_CoordinateManualMode.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_CoordinateManualMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_CoordinateManualMode.Location = new System.Drawing.Point(274, 113);
            this.CtrlCB_CoordinateManualMode.Name = "CtrlCB_CoordinateManualMode";
            this.CtrlCB_CoordinateManualMode.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateManualMode.SelImg")));
            this.CtrlCB_CoordinateManualMode.Size = new System.Drawing.Size(71, 16);
            this.CtrlCB_CoordinateManualMode.TabIndex = 4;
            this.CtrlCB_CoordinateManualMode.Text = "手动模式";
            this.CtrlCB_CoordinateManualMode.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateManualMode.UnSelImg")));
            this.CtrlCB_CoordinateManualMode.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_CoordinateAutomaticMode
            // 
            this.CtrlCB_CoordinateAutomaticMode.AutoSize = true;
            this.CtrlCB_CoordinateAutomaticMode.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_CoordinateAutomaticMode.Checked = true;
            this.CtrlCB_CoordinateAutomaticMode.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_CoordinateAutomaticMode.Location = new System.Drawing.Point(274, 93);
            this.CtrlCB_CoordinateAutomaticMode.Name = "CtrlCB_CoordinateAutomaticMode";
            this.CtrlCB_CoordinateAutomaticMode.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateAutomaticMode.SelImg")));
            this.CtrlCB_CoordinateAutomaticMode.Size = new System.Drawing.Size(71, 16);
            this.CtrlCB_CoordinateAutomaticMode.TabIndex = 3;
            this.CtrlCB_CoordinateAutomaticMode.TabStop = true;
            this.CtrlCB_CoordinateAutomaticMode.Text = "自动模式";
            this.CtrlCB_CoordinateAutomaticMode.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_CoordinateAutomaticMode.UnSelImg")));
            this.CtrlCB_CoordinateAutomaticMode.UseVisualStyleBackColor = true;
            // 
            // CtrlBtn_CoordinateSelectPlaneCoordinate
            // 
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_CoordinateSelectPlaneCoordinate.Image")));
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Location = new System.Drawing.Point(275, 30);
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Name = "CtrlBtn_CoordinateSelectPlaneCoordinate";
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Size = new System.Drawing.Size(60, 20);
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.TabIndex = 2;
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Text = "选面建立";
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.UseVisualStyleBackColor = true;
            this.CtrlBtn_CoordinateSelectPlaneCoordinate.Click += new System.EventHandler(this.CtrlBtn_CoordinateSelectPlaneCoordinate_Click);
            // 
            // CtrlBtn_CoordinateAutomaticAnalyse
            // 
            this.CtrlBtn_CoordinateAutomaticAnalyse.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_CoordinateAutomaticAnalyse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_CoordinateAutomaticAnalyse.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_CoordinateAutomaticAnalyse.Image")));
            this.CtrlBtn_CoordinateAutomaticAnalyse.Location = new System.Drawing.Point(275, 10);
            this.CtrlBtn_CoordinateAutomaticAnalyse.Name = "CtrlBtn_CoordinateAutomaticAnalyse";
            this.CtrlBtn_CoordinateAutomaticAnalyse.Size = new System.Drawing.Size(60, 20);
            this.CtrlBtn_CoordinateAutomaticAnalyse.TabIndex = 1;
            this.CtrlBtn_CoordinateAutomaticAnalyse.Text = "自动分析";
            this.CtrlBtn_CoordinateAutomaticAnalyse.UseVisualStyleBackColor = true;
            this.CtrlBtn_CoordinateAutomaticAnalyse.Click += new System.EventHandler(this.CtrlBtn_CoordinateAutomaticAnalyse_Click);
            // 
            // CtrlGB_MeasurePointAnalyse
            // 
            this.CtrlGB_MeasurePointAnalyse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color5);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor5);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color4);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor4);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color3);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor3);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color2);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor2);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlPB_Color1);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColor1);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureUseColorPlane);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlCB_MeasureManualPickPoint);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlGB_PlanePar);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlGB_CylinderPar);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlBtn_MeasureoptimizePath);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlBtn_MeasureAutomaticAnalyse);
            this.CtrlGB_MeasurePointAnalyse.Controls.Add(this.CtrlDGV_MeasurePoint);
            this.CtrlGB_MeasurePointAnalyse.Location = new System.Drawing.Point(2, 181);
            this.CtrlGB_MeasurePointAnalyse.Name = "CtrlGB_MeasurePointAnalyse";
            this.CtrlGB_MeasurePointAnalyse.Size = new System.Drawing.Size(355, 342);
            this.CtrlGB_MeasurePointAnalyse.TabIndex = 3;
            this.CtrlGB_MeasurePointAnalyse.TabStop = false;
            this.CtrlGB_MeasurePointAnalyse.Text = "测量测点";
            // 
            // CtrlPB_Color5
            // 
            this.CtrlPB_Color5.BackColor = System.Drawing.Color.LightGray;
            this.CtrlPB_Color5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color5.Location = new System.Drawing.Point(305, 171);
            this.CtrlPB_Color5.Name = "CtrlPB_Color5";
            this.CtrlPB_Color5.Size = new System.Drawing.Size(39, 18);
            this.CtrlPB_Color5.TabIndex = 19;
            this.CtrlPB_Color5.TabStop = false;
            this.CtrlPB_Color5.Click += new System.EventHandler(this.CtrlPB_Color5_Click);
            // 
            // CtrlCB_MeasureUseColor5
            // 
            this.CtrlCB_MeasureUseColor5.AutoSize = true;
            this.CtrlCB_MeasureUseColor5.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColor5.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColor5.Location = new System.Drawing.Point(284, 171);
            this.CtrlCB_MeasureUseColor5.Name = "CtrlCB_MeasureUseColor5";
            this.CtrlCB_MeasureUseColor5.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor5.SelImg")));
            this.CtrlCB_MeasureUseColor5.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor5.TabIndex = 18;
            this.CtrlCB_MeasureUseColor5.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor5.UnSelImg")));
            this.CtrlCB_MeasureUseColor5.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor5.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor5_CheckedChanged);
            // 
            // CtrlPB_Color4
            // 
            this.CtrlPB_Color4.BackColor = System.Drawing.Color.LightGray;
            this.CtrlPB_Color4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color4.Location = new System.Drawing.Point(305, 151);
            this.CtrlPB_Color4.Name = "CtrlPB_Color4";
            this.CtrlPB_Color4.Size = new System.Drawing.Size(39, 18);
            this.CtrlPB_Color4.TabIndex = 17;
            this.CtrlPB_Color4.TabStop = false;
            this.CtrlPB_Color4.Click += new System.EventHandler(this.CtrlPB_Color4_Click);
            // 
            // CtrlCB_MeasureUseColor4
            // 
            this.CtrlCB_MeasureUseColor4.AutoSize = true;
            this.CtrlCB_MeasureUseColor4.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColor4.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColor4.Location = new System.Drawing.Point(284, 151);
            this.CtrlCB_MeasureUseColor4.Name = "CtrlCB_MeasureUseColor4";
            this.CtrlCB_MeasureUseColor4.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor4.SelImg")));
            this.CtrlCB_MeasureUseColor4.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor4.TabIndex = 16;
            this.CtrlCB_MeasureUseColor4.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor4.UnSelImg")));
            this.CtrlCB_MeasureUseColor4.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor4.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor4_CheckedChanged);
            // 
            // CtrlPB_Color3
            // 
            this.CtrlPB_Color3.BackColor = System.Drawing.Color.White;
            this.CtrlPB_Color3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color3.Location = new System.Drawing.Point(305, 131);
            this.CtrlPB_Color3.Name = "CtrlPB_Color3";
            this.CtrlPB_Color3.Size = new System.Drawing.Size(39, 18);
            this.CtrlPB_Color3.TabIndex = 15;
            this.CtrlPB_Color3.TabStop = false;
            this.CtrlPB_Color3.Click += new System.EventHandler(this.CtrlPB_Color3_Click);
            // 
            // CtrlCB_MeasureUseColor3
            // 
            this.CtrlCB_MeasureUseColor3.AutoSize = true;
            this.CtrlCB_MeasureUseColor3.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColor3.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColor3.Location = new System.Drawing.Point(284, 131);
            this.CtrlCB_MeasureUseColor3.Name = "CtrlCB_MeasureUseColor3";
            this.CtrlCB_MeasureUseColor3.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor3.SelImg")));
            this.CtrlCB_MeasureUseColor3.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor3.TabIndex = 14;
            this.CtrlCB_MeasureUseColor3.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor3.UnSelImg")));
            this.CtrlCB_MeasureUseColor3.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor3.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor3_CheckedChanged);
            // 
            // CtrlPB_Color2
            // 
            this.CtrlPB_Color2.BackColor = System.Drawing.Color.Gray;
            this.CtrlPB_Color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color2.Location = new System.Drawing.Point(305, 111);
            this.CtrlPB_Color2.Name = "CtrlPB_Color2";
            this.CtrlPB_Color2.Size = new System.Drawing.Size(39, 18);
            this.CtrlPB_Color2.TabIndex = 13;
            this.CtrlPB_Color2.TabStop = false;
            this.CtrlPB_Color2.Click += new System.EventHandler(this.CtrlPB_Color2_Click);
            // 
            // CtrlCB_MeasureUseColor2
            // 
            this.CtrlCB_MeasureUseColor2.AutoSize = true;
            this.CtrlCB_MeasureUseColor2.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColor2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColor2.Location = new System.Drawing.Point(284, 111);
            this.CtrlCB_MeasureUseColor2.Name = "CtrlCB_MeasureUseColor2";
            this.CtrlCB_MeasureUseColor2.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor2.SelImg")));
            this.CtrlCB_MeasureUseColor2.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor2.TabIndex = 12;
            this.CtrlCB_MeasureUseColor2.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor2.UnSelImg")));
            this.CtrlCB_MeasureUseColor2.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor2.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor2_CheckedChanged);
            // 
            // CtrlPB_Color1
            // 
            this.CtrlPB_Color1.BackColor = System.Drawing.Color.Red;
            this.CtrlPB_Color1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlPB_Color1.Location = new System.Drawing.Point(305, 91);
            this.CtrlPB_Color1.Name = "CtrlPB_Color1";
            this.CtrlPB_Color1.Size = new System.Drawing.Size(39, 18);
            this.CtrlPB_Color1.TabIndex = 11;
            this.CtrlPB_Color1.TabStop = false;
            this.CtrlPB_Color1.Click += new System.EventHandler(this.CtrlPB_Color1_Click);
            // 
            // CtrlCB_MeasureUseColor1
            // 
            this.CtrlCB_MeasureUseColor1.AutoSize = true;
            this.CtrlCB_MeasureUseColor1.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColor1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColor1.Location = new System.Drawing.Point(284, 91);
            this.CtrlCB_MeasureUseColor1.Name = "CtrlCB_MeasureUseColor1";
            this.CtrlCB_MeasureUseColor1.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor1.SelImg")));
            this.CtrlCB_MeasureUseColor1.Size = new System.Drawing.Size(15, 14);
            this.CtrlCB_MeasureUseColor1.TabIndex = 10;
            this.CtrlCB_MeasureUseColor1.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColor1.UnSelImg")));
            this.CtrlCB_MeasureUseColor1.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColor1.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColor1_CheckedChanged);
            // 
            // CtrlCB_MeasureUseColorPlane
            // 
            this.CtrlCB_MeasureUseColorPlane.AutoSize = true;
            this.CtrlCB_MeasureUseColorPlane.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureUseColorPlane.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureUseColorPlane.Location = new System.Drawing.Point(275, 72);
            this.CtrlCB_MeasureUseColorPlane.Name = "CtrlCB_MeasureUseColorPlane";
            this.CtrlCB_MeasureUseColorPlane.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColorPlane.SelImg")));
            this.CtrlCB_MeasureUseColorPlane.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureUseColorPlane.TabIndex = 6;
            this.CtrlCB_MeasureUseColorPlane.Text = "用颜色面";
            this.CtrlCB_MeasureUseColorPlane.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureUseColorPlane.UnSelImg")));
            this.CtrlCB_MeasureUseColorPlane.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureUseColorPlane.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureUseColorPlane_CheckedChanged);
            // 
            // CtrlCB_MeasureManualPickPoint
            // 
            this.CtrlCB_MeasureManualPickPoint.AutoSize = true;
            this.CtrlCB_MeasureManualPickPoint.BorderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlCB_MeasureManualPickPoint.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CtrlCB_MeasureManualPickPoint.Location = new System.Drawing.Point(275, 52);
            this.CtrlCB_MeasureManualPickPoint.Name = "CtrlCB_MeasureManualPickPoint";
            this.CtrlCB_MeasureManualPickPoint.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureManualPickPoint.SelImg")));
            this.CtrlCB_MeasureManualPickPoint.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_MeasureManualPickPoint.TabIndex = 5;
            this.CtrlCB_MeasureManualPickPoint.Text = "手动选点";
            this.CtrlCB_MeasureManualPickPoint.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_MeasureManualPickPoint.UnSelImg")));
            this.CtrlCB_MeasureManualPickPoint.UseVisualStyleBackColor = true;
            this.CtrlCB_MeasureManualPickPoint.CheckedChanged += new System.EventHandler(this.CtrlCB_MeasureManualPickPoint_CheckedChanged);
            // 
            // CtrlGB_PlanePar
            // 
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlTB_MeasureArea);
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlLab_MeasureArea);
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlTB_Plane_V);
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlTB_Plane_U);
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlLab_Plane_V);
            this.CtrlGB_PlanePar.Controls.Add(this.CtrlLab_Plane_U);
            this.CtrlGB_PlanePar.Location = new System.Drawing.Point(264, 191);
            this.CtrlGB_PlanePar.Name = "CtrlGB_PlanePar";
            this.CtrlGB_PlanePar.Size = new System.Drawing.Size(85, 85);
            this.CtrlGB_PlanePar.TabIndex = 3;
            this.CtrlGB_PlanePar.TabStop = false;
            this.CtrlGB_PlanePar.Text = "面参数";
            // 
            // CtrlTB_MeasureArea
            // 
            this.CtrlTB_MeasureArea.AllowReturn = false;
            this.CtrlTB_MeasureArea.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.CtrlTB_MeasureArea.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.CtrlTB_MeasureArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_MeasureArea.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_MeasureArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_MeasureArea.Location = new System.Drawing.Point(31, 60);
            this.CtrlTB_MeasureArea.Multiline = true;
            this.CtrlTB_MeasureArea.Name = "CtrlTB_MeasureArea";
            this.CtrlTB_MeasureArea.Size = new System.Drawing.Size(49, 20);
            this.CtrlTB_MeasureArea.TabIndex = 5;
            this.CtrlTB_MeasureArea.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_MeasureArea.WordWrap = false;
            // 
            // CtrlLab_MeasureArea
            // 
            this.CtrlLab_MeasureArea.AutoSize = true;
            this.CtrlLab_MeasureArea.Location = new System.Drawing.Point(5, 64);
            this.CtrlLab_MeasureArea.Name = "CtrlLab_MeasureArea";
            this.CtrlLab_MeasureArea.Size = new System.Drawing.Size(29, 12);
            this.CtrlLab_MeasureArea.TabIndex = 4;
            this.CtrlLab_MeasureArea.Text = "面积";
            // 
            // CtrlTB_Plane_V
            // 
            this.CtrlTB_Plane_V.AllowReturn = false;
            this.CtrlTB_Plane_V.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.CtrlTB_Plane_V.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.CtrlTB_Plane_V.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_Plane_V.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_Plane_V.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_Plane_V.Location = new System.Drawing.Point(31, 36);
            this.CtrlTB_Plane_V.Multiline = true;
            this.CtrlTB_Plane_V.Name = "CtrlTB_Plane_V";
            this.CtrlTB_Plane_V.Size = new System.Drawing.Size(49, 20);
            this.CtrlTB_Plane_V.TabIndex = 2;
            this.CtrlTB_Plane_V.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_Plane_V.WordWrap = false;
            // 
            // CtrlTB_Plane_U
            // 
            this.CtrlTB_Plane_U.AllowReturn = false;
            this.CtrlTB_Plane_U.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.CtrlTB_Plane_U.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.CtrlTB_Plane_U.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_Plane_U.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_Plane_U.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_Plane_U.Location = new System.Drawing.Point(31, 12);
            this.CtrlTB_Plane_U.Multiline = true;
            this.CtrlTB_Plane_U.Name = "CtrlTB_Plane_U";
            this.CtrlTB_Plane_U.Size = new System.Drawing.Size(49, 20);
            this.CtrlTB_Plane_U.TabIndex = 2;
            this.CtrlTB_Plane_U.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_Plane_U.WordWrap = false;
            // 
            // CtrlLab_Plane_V
            // 
            this.CtrlLab_Plane_V.AutoSize = true;
            this.CtrlLab_Plane_V.Location = new System.Drawing.Point(17, 40);
            this.CtrlLab_Plane_V.Name = "CtrlLab_Plane_V";
            this.CtrlLab_Plane_V.Size = new System.Drawing.Size(11, 12);
            this.CtrlLab_Plane_V.TabIndex = 1;
            this.CtrlLab_Plane_V.Text = "V";
            // 
            // CtrlLab_Plane_U
            // 
            this.CtrlLab_Plane_U.AutoSize = true;
            this.CtrlLab_Plane_U.Location = new System.Drawing.Point(17, 18);
            this.CtrlLab_Plane_U.Name = "CtrlLab_Plane_U";
            this.CtrlLab_Plane_U.Size = new System.Drawing.Size(11, 12);
            this.CtrlLab_Plane_U.TabIndex = 0;
            this.CtrlLab_Plane_U.Text = "U";
            // 
            // CtrlGB_CylinderPar
            // 
            this.CtrlGB_CylinderPar.Controls.Add(this.CtrlTB_Cylinder_V);
            this.CtrlGB_CylinderPar.Controls.Add(this.CtrlTB_Cylinder_U);
            this.CtrlGB_CylinderPar.Controls.Add(this.CtrlLab_Cylinder_V);
            this.CtrlGB_CylinderPar.Controls.Add(this.CtrlLab_Cylinder_U);
            this.CtrlGB_CylinderPar.Location = new System.Drawing.Point(265, 277);
            this.CtrlGB_CylinderPar.Name = "CtrlGB_CylinderPar";
            this.CtrlGB_CylinderPar.Size = new System.Drawing.Size(84, 64);
            this.CtrlGB_CylinderPar.TabIndex = 4;
            this.CtrlGB_CylinderPar.TabStop = false;
            this.CtrlGB_CylinderPar.Text = "柱参数";
            // 
            // CtrlTB_Cylinder_V
            // 
            this.CtrlTB_Cylinder_V.AllowReturn = false;
            this.CtrlTB_Cylinder_V.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.CtrlTB_Cylinder_V.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.CtrlTB_Cylinder_V.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_Cylinder_V.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_Cylinder_V.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_Cylinder_V.Location = new System.Drawing.Point(30, 39);
            this.CtrlTB_Cylinder_V.Multiline = true;
            this.CtrlTB_Cylinder_V.Name = "CtrlTB_Cylinder_V";
            this.CtrlTB_Cylinder_V.Size = new System.Drawing.Size(49, 20);
            this.CtrlTB_Cylinder_V.TabIndex = 3;
            this.CtrlTB_Cylinder_V.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_Cylinder_V.WordWrap = false;
            // 
            // CtrlTB_Cylinder_U
            // 
            this.CtrlTB_Cylinder_U.AllowReturn = false;
            this.CtrlTB_Cylinder_U.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle6.LineWidth = 1F;
            this.CtrlTB_Cylinder_U.BorderRenderStyle = tTextBoxBorderRenderStyle6;
            this.CtrlTB_Cylinder_U.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_Cylinder_U.CheckType = ReDrawBaseControl.model.enumTBType.无判定;
            this.CtrlTB_Cylinder_U.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_Cylinder_U.Location = new System.Drawing.Point(30, 14);
            this.CtrlTB_Cylinder_U.Multiline = true;
            this.CtrlTB_Cylinder_U.Name = "CtrlTB_Cylinder_U";
            this.CtrlTB_Cylinder_U.Size = new System.Drawing.Size(49, 20);
            this.CtrlTB_Cylinder_U.TabIndex = 2;
            this.CtrlTB_Cylinder_U.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_Cylinder_U.WordWrap = false;
            // 
            // CtrlLab_Cylinder_V
            // 
            this.CtrlLab_Cylinder_V.AutoSize = true;
            this.CtrlLab_Cylinder_V.Location = new System.Drawing.Point(17, 41);
            this.CtrlLab_Cylinder_V.Name = "CtrlLab_Cylinder_V";
            this.CtrlLab_Cylinder_V.Size = new System.Drawing.Size(11, 12);
            this.CtrlLab_Cylinder_V.TabIndex = 1;
            this.CtrlLab_Cylinder_V.Text = "V";
            // 
            // CtrlLab_Cylinder_U
            // 
            this.CtrlLab_Cylinder_U.AutoSize = true;
            this.CtrlLab_Cylinder_U.Location = new System.Drawing.Point(17, 17);
            this.CtrlLab_Cylinder_U.Name = "CtrlLab_Cylinder_U";
            this.CtrlLab_Cylinder_U.Size = new System.Drawing.Size(11, 12);
            this.CtrlLab_Cylinder_U.TabIndex = 0;
            this.CtrlLab_Cylinder_U.Text = "U";
            // 
            // CtrlBtn_MeasureoptimizePath
            // 
            this.CtrlBtn_MeasureoptimizePath.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_MeasureoptimizePath.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_MeasureoptimizePath.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_MeasureoptimizePath.Image")));
            this.CtrlBtn_MeasureoptimizePath.Location = new System.Drawing.Point(275, 30);
            this.CtrlBtn_MeasureoptimizePath.Name = "CtrlBtn_MeasureoptimizePath";
            this.CtrlBtn_MeasureoptimizePath.Size = new System.Drawing.Size(60, 20);
            this.CtrlBtn_MeasureoptimizePath.TabIndex = 2;
            this.CtrlBtn_MeasureoptimizePath.Text = "优化路径";
            this.CtrlBtn_MeasureoptimizePath.UseVisualStyleBackColor = true;
            this.CtrlBtn_MeasureoptimizePath.Click += new System.EventHandler(this.CtrlBtn_MeasureoptimizePath_Click);
            // 
            // CtrlBtn_MeasureAutomaticAnalyse
            // 
            this.CtrlBtn_MeasureAutomaticAnalyse.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_MeasureAutomaticAnalyse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CtrlBtn_MeasureAutomaticAnalyse.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_MeasureAutomaticAnalyse.Image")));
            this.CtrlBtn_MeasureAutomaticAnalyse.Location = new System.Drawing.Point(275, 10);
            this.CtrlBtn_MeasureAutomaticAnalyse.Name = "CtrlBtn_MeasureAutomaticAnalyse";
            this.CtrlBtn_MeasureAutomaticAnalyse.Size = new System.Drawing.Size(60, 20);
            this.CtrlBtn_MeasureAutomaticAnalyse.TabIndex = 1;
            this.CtrlBtn_MeasureAutomaticAnalyse.Text = "自动分析";
            this.CtrlBtn_MeasureAutomaticAnalyse.UseVisualStyleBackColor = true;
            this.CtrlBtn_MeasureAutomaticAnalyse.Click += new System.EventHandler(this.CtrlBtn_MeasureAutomaticAnalyse_Click);
            // 
            // CtrlDGV_MeasurePoint
            // 
            this.CtrlDGV_MeasurePoint.AllowUserToAddRows = false;
            this.CtrlDGV_MeasurePoint.AllowUserToDeleteRows = false;
            this.CtrlDGV_MeasurePoint.AllowUserToResizeRows = false;
            this.CtrlDGV_MeasurePoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_MeasurePoint.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CtrlDGV_MeasurePoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CtrlDGV_MeasurePoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_MeasurePoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeasurePointSelect,
            this.MeasurePointName,
            this.MeasurePointAngle,
            this.MeasurePointSFPlane,
            this.MeasurePointDeviation});
            this.CtrlDGV_MeasurePoint.Location = new System.Drawing.Point(4, 14);
            this.CtrlDGV_MeasurePoint.Name = "CtrlDGV_MeasurePoint";
            this.CtrlDGV_MeasurePoint.RowHeadersVisible = false;
            this.CtrlDGV_MeasurePoint.RowTemplate.Height = 20;
            this.CtrlDGV_MeasurePoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_MeasurePoint.Size = new System.Drawing.Size(255, 320);
            this.CtrlDGV_MeasurePoint.TabIndex = 1;
            this.CtrlDGV_MeasurePoint.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_MeasurePoint_CellContentClick);
            // 
            // MeasurePointSelect
            // 
            this.MeasurePointSelect.FillWeight = 76.14214F;
            this.MeasurePointSelect.HeaderText = "";
            this.MeasurePointSelect.Name = "MeasurePointSelect";
            // 
            // MeasurePointName
            // 
            this.MeasurePointName.FillWeight = 105.9645F;
            this.MeasurePointName.HeaderText = "名称";
            this.MeasurePointName.Name = "MeasurePointName";
            this.MeasurePointName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointAngle
            // 
            this.MeasurePointAngle.FillWeight = 105.9645F;
            this.MeasurePointAngle.HeaderText = "角度";
            this.MeasurePointAngle.Name = "MeasurePointAngle";
            this.MeasurePointAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointSFPlane
            // 
            this.MeasurePointSFPlane.FillWeight = 105.9645F;
            this.MeasurePointSFPlane.HeaderText = "SF面";
            this.MeasurePointSFPlane.Name = "MeasurePointSFPlane";
            this.MeasurePointSFPlane.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MeasurePointDeviation
            // 
            this.MeasurePointDeviation.FillWeight = 105.9645F;
            this.MeasurePointDeviation.HeaderText = "偏差";
            this.MeasurePointDeviation.Name = "MeasurePointDeviation";
            this.MeasurePointDeviation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlGB_MeasureCircle
            // 
            this.CtrlGB_MeasureCircle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.CtrlGB_MeasureCircle.Controls.Add(this.dataGridView1);
            this.CtrlGB_MeasureCircle.Location = new System.Drawing.Point(2, 524);
            this.CtrlGB_MeasureCircle.Name = "CtrlGB_MeasureCircle";
            this.CtrlGB_MeasureCircle.Size = new System.Drawing.Size(355, 119);
            this.CtrlGB_MeasureCircle.TabIndex = 4;
            this.CtrlGB_MeasureCircle.TabStop = false;
            this.CtrlGB_MeasureCircle.Text = "圆";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CirclePointSelect,
            this.MeasureCircleName,
            this.MeasureCircleAngle,
            this.MeasureCircleSFPlane,
            this.MeasureCircleDeviation});
            this.dataGridView1.Location = new System.Drawing.Point(4, 14);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.Size = new System.Drawing.Size(255, 100);
            this.dataGridView1.TabIndex = 0;
            // 
            // CirclePointSelect
            // 
            this.CirclePointSelect.FillWeight = 76.14214F;
            this.CirclePointSelect.HeaderText = "";
            this.CirclePointSelect.Name = "CirclePointSelect";
            // 
            // MeasureCircleName
            // 
            this.MeasureCircleName.FillWeight = 105.9645F;
            this.MeasureCircleName.HeaderText = "名称";
            this.MeasureCircleName.Name = "MeasureCircleName";
            // 
            // MeasureCircleAngle
            // 
            this.MeasureCircleAngle.FillWeight = 105.9645F;
            this.MeasureCircleAngle.HeaderText = "角度";
            this.MeasureCircleAngle.Name = "MeasureCircleAngle";
            // 
            // MeasureCircleSFPlane
            // 
            this.MeasureCircleSFPlane.FillWeight = 105.9645F;
            this.MeasureCircleSFPlane.HeaderText = "SF面";
            this.MeasureCircleSFPlane.Name = "MeasureCircleSFPlane";
            // 
            // MeasureCircleDeviation
            // 
            this.MeasureCircleDeviation.FillWeight = 105.9645F;
            this.MeasureCircleDeviation.HeaderText = "偏差";
            this.MeasureCircleDeviation.Name = "MeasureCircleDeviation";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(2, 646);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 1);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // CtrlBtn_Apply
            // 
            this.CtrlBtn_Apply.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_Apply.Image = global::CommonImageResouce.Properties.Resources.FormApply;
            this.CtrlBtn_Apply.Location = new System.Drawing.Point(275, 648);
            this.CtrlBtn_Apply.Name = "CtrlBtn_Apply";
            this.CtrlBtn_Apply.Size = new System.Drawing.Size(30, 30);
            this.CtrlBtn_Apply.TabIndex = 7;
            this.CtrlBtn_Apply.UseVisualStyleBackColor = true;
            this.CtrlBtn_Apply.Click += new System.EventHandler(this.CtrlBtn_Apply_Click);
            // 
            // CtrlBtn_Cancle
            // 
            this.CtrlBtn_Cancle.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Cancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_Cancle.Image = global::CommonImageResouce.Properties.Resources.FormCancel;
            this.CtrlBtn_Cancle.Location = new System.Drawing.Point(323, 648);
            this.CtrlBtn_Cancle.Name = "CtrlBtn_Cancle";
            this.CtrlBtn_Cancle.Size = new System.Drawing.Size(30, 30);
            this.CtrlBtn_Cancle.TabIndex = 7;
            this.CtrlBtn_Cancle.UseVisualStyleBackColor = true;
            this.CtrlBtn_Cancle.Click += new System.EventHandler(this.CtrlBtn_Cancle_Click);
            // 
            // Form_EM_MouldMeasure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.ClientSize = new System.Drawing.Size(365, 680);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CtrlGB_MeasureCircle);
            this.Controls.Add(this.CtrlBtn_Cancle);
            this.Controls.Add(this.CtrlGB_MeasurePointAnalyse);
            this.Controls.Add(this.CtrlGB_CoordinatePointAnalyse);
            this.Controls.Add(this.CtrlBtn_Apply);
            this.Controls.Add(this.CtrlGB_MouldInformation);
            this.MaximizeBox = false;
            this.Name = "Form_EM_MouldMeasure";
            this.ShowIcon = false;
            this.Text = "模具测量";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EM_MouldMeasure_FormClosing);
            this.Load += new System.EventHandler(this.Form_EM_MouldMeasure_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_EM_MouldMeasure_KeyDown);
            this.CtrlGB_MouldInformation.ResumeLayout(false);
            this.CtrlGB_MouldInformation.PerformLayout();
            this.CtrlGB_CoordinatePointAnalyse.ResumeLayout(false);
            this.CtrlGB_CoordinatePointAnalyse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_CoordinatePoint)).EndInit();
            this.CtrlGB_MeasurePointAnalyse.ResumeLayout(false);
            this.CtrlGB_MeasurePointAnalyse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color1)).EndInit();
            this.CtrlGB_PlanePar.ResumeLayout(false);
            this.CtrlGB_PlanePar.PerformLayout();
            this.CtrlGB_CylinderPar.ResumeLayout(false);
            this.CtrlGB_CylinderPar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_MeasurePoint)).EndInit();
            this.CtrlGB_MeasureCircle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
