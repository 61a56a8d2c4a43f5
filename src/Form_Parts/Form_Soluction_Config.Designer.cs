namespace ElectordAnalies.Form_Parts
{
    partial class Form_Soluction_Config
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Soluction_Config));
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CtrlGB_SolutionPath = new System.Windows.Forms.GroupBox();
            this.CtrlBT_SelectSolutionFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CtrlBtn_SelectSWPath = new ReDrawBaseControl.CustomButton();
            this.CtrlTB_Solution_Name = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTB_SWPath = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTC_Control = new System.Windows.Forms.TabControl();
            this.CtrlTP_SolCon_PlanInfo = new System.Windows.Forms.TabPage();
            this.CtrlDGV_SolCon_PlanView = new System.Windows.Forms.DataGridView();
            this.CtrlDGV_SolCon_PlanView_PartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_PS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_Tip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_Times = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_OK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_NG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_PlanView_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlTP_SolCon_Result = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CtrlTB_SolCon_Result_PartTip = new ReDrawBaseControl.CustomTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CtrlTB_SolCon_Result_PartPS = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTB_SolCon_Result_PartName = new ReDrawBaseControl.CustomTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CtrlDGV_SolCon_ResultView = new System.Windows.Forms.DataGridView();
            this.CtrlDGV_SolCon_ResultView_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_Nor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_UpTol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_DnTol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_Ass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_Requirer_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_Checker_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlDGV_SolCon_ResultView_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlCM_SolCon_Menum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CtrlGB_SolutionPath.SuspendLayout();
            this.CtrlTC_Control.SuspendLayout();
            this.CtrlTP_SolCon_PlanInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_SolCon_PlanView)).BeginInit();
            this.CtrlTP_SolCon_Result.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_SolCon_ResultView)).BeginInit();
            this.CtrlCM_SolCon_Menum.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlGB_SolutionPath
            // 
            this.CtrlGB_SolutionPath.Controls.Add(this.CtrlBT_SelectSolutionFile);
            this.CtrlGB_SolutionPath.Controls.Add(this.label2);
            this.CtrlGB_SolutionPath.Controls.Add(this.label1);
            this.CtrlGB_SolutionPath.Controls.Add(this.CtrlBtn_SelectSWPath);
            this.CtrlGB_SolutionPath.Controls.Add(this.CtrlTB_Solution_Name);
            this.CtrlGB_SolutionPath.Controls.Add(this.CtrlTB_SWPath);
            this.CtrlGB_SolutionPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.CtrlGB_SolutionPath.Location = new System.Drawing.Point(0, 0);
            this.CtrlGB_SolutionPath.Name = "CtrlGB_SolutionPath";
            this.CtrlGB_SolutionPath.Size = new System.Drawing.Size(767, 52);
            this.CtrlGB_SolutionPath.TabIndex = 1;
            this.CtrlGB_SolutionPath.TabStop = false;
            this.CtrlGB_SolutionPath.Text = "目录名称";
            // 
            // CtrlBT_SelectSolutionFile
            // 
            this.CtrlBT_SelectSolutionFile.Location = new System.Drawing.Point(634, 19);
            this.CtrlBT_SelectSolutionFile.Name = "CtrlBT_SelectSolutionFile";
            this.CtrlBT_SelectSolutionFile.Size = new System.Drawing.Size(116, 23);
            this.CtrlBT_SelectSolutionFile.TabIndex = 4;
            this.CtrlBT_SelectSolutionFile.Text = "打开方案";
            this.CtrlBT_SelectSolutionFile.UseVisualStyleBackColor = true;
            this.CtrlBT_SelectSolutionFile.Click += new System.EventHandler(this.CtrlBT_SelectSolutionFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(414, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "方案名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "存储路径";
            // 
            // CtrlBtn_SelectSWPath
            // 
            this.CtrlBtn_SelectSWPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_SelectSWPath.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_SelectSWPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_SelectSWPath.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_SelectSWPath.Image")));
            this.CtrlBtn_SelectSWPath.Location = new System.Drawing.Point(359, 12);
            this.CtrlBtn_SelectSWPath.Name = "CtrlBtn_SelectSWPath";
            this.CtrlBtn_SelectSWPath.Size = new System.Drawing.Size(32, 32);
            this.CtrlBtn_SelectSWPath.TabIndex = 1;
            this.CtrlBtn_SelectSWPath.UseVisualStyleBackColor = true;
            this.CtrlBtn_SelectSWPath.Click += new System.EventHandler(this.CtrlBtn_SelectSWPath_Click);
            // 
            // CtrlTB_Solution_Name
            // 
            this.CtrlTB_Solution_Name.AllowReturn = false;
            this.CtrlTB_Solution_Name.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlTB_Solution_Name.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlTB_Solution_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_Solution_Name.CheckType = ReDrawBaseControl.model.enumTBType.EMAIL_ADRESS;
            this.CtrlTB_Solution_Name.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_Solution_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_Solution_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_Solution_Name.Location = new System.Drawing.Point(473, 20);
            this.CtrlTB_Solution_Name.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_Solution_Name.Multiline = true;
            this.CtrlTB_Solution_Name.Name = "CtrlTB_Solution_Name";
            this.CtrlTB_Solution_Name.Size = new System.Drawing.Size(150, 21);
            this.CtrlTB_Solution_Name.TabIndex = 0;
            this.CtrlTB_Solution_Name.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_Solution_Name.WordWrap = false;
            // 
            // CtrlTB_SWPath
            // 
            this.CtrlTB_SWPath.AllowReturn = false;
            this.CtrlTB_SWPath.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.CtrlTB_SWPath.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.CtrlTB_SWPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SWPath.CheckType = ReDrawBaseControl.model.enumTBType.EMAIL_ADRESS;
            this.CtrlTB_SWPath.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SWPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SWPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SWPath.Location = new System.Drawing.Point(67, 20);
            this.CtrlTB_SWPath.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SWPath.Multiline = true;
            this.CtrlTB_SWPath.Name = "CtrlTB_SWPath";
            this.CtrlTB_SWPath.Size = new System.Drawing.Size(287, 21);
            this.CtrlTB_SWPath.TabIndex = 0;
            this.CtrlTB_SWPath.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SWPath.WordWrap = false;
            // 
            // CtrlTC_Control
            // 
            this.CtrlTC_Control.Controls.Add(this.CtrlTP_SolCon_PlanInfo);
            this.CtrlTC_Control.Controls.Add(this.CtrlTP_SolCon_Result);
            this.CtrlTC_Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtrlTC_Control.Location = new System.Drawing.Point(0, 52);
            this.CtrlTC_Control.Name = "CtrlTC_Control";
            this.CtrlTC_Control.SelectedIndex = 0;
            this.CtrlTC_Control.Size = new System.Drawing.Size(767, 398);
            this.CtrlTC_Control.TabIndex = 2;
            // 
            // CtrlTP_SolCon_PlanInfo
            // 
            this.CtrlTP_SolCon_PlanInfo.Controls.Add(this.CtrlDGV_SolCon_PlanView);
            this.CtrlTP_SolCon_PlanInfo.Location = new System.Drawing.Point(4, 22);
            this.CtrlTP_SolCon_PlanInfo.Name = "CtrlTP_SolCon_PlanInfo";
            this.CtrlTP_SolCon_PlanInfo.Padding = new System.Windows.Forms.Padding(3);
            this.CtrlTP_SolCon_PlanInfo.Size = new System.Drawing.Size(759, 372);
            this.CtrlTP_SolCon_PlanInfo.TabIndex = 0;
            this.CtrlTP_SolCon_PlanInfo.Text = "方案信息";
            this.CtrlTP_SolCon_PlanInfo.UseVisualStyleBackColor = true;
            // 
            // CtrlDGV_SolCon_PlanView
            // 
            this.CtrlDGV_SolCon_PlanView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CtrlDGV_SolCon_PlanView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CtrlDGV_SolCon_PlanView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_SolCon_PlanView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CtrlDGV_SolCon_PlanView_PartName,
            this.CtrlDGV_SolCon_PlanView_PS,
            this.CtrlDGV_SolCon_PlanView_Tip,
            this.CtrlDGV_SolCon_PlanView_Times,
            this.CtrlDGV_SolCon_PlanView_OK,
            this.CtrlDGV_SolCon_PlanView_NG,
            this.CtrlDGV_SolCon_PlanView_Path});
            this.CtrlDGV_SolCon_PlanView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtrlDGV_SolCon_PlanView.Location = new System.Drawing.Point(3, 3);
            this.CtrlDGV_SolCon_PlanView.Name = "CtrlDGV_SolCon_PlanView";
            this.CtrlDGV_SolCon_PlanView.RowHeadersVisible = false;
            this.CtrlDGV_SolCon_PlanView.RowTemplate.Height = 23;
            this.CtrlDGV_SolCon_PlanView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_SolCon_PlanView.Size = new System.Drawing.Size(753, 366);
            this.CtrlDGV_SolCon_PlanView.TabIndex = 0;
            this.CtrlDGV_SolCon_PlanView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlDGV_SolCon_PlanView_CellContentDoubleClick);
            this.CtrlDGV_SolCon_PlanView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CtrlDGV_SolCon_PlanView_CellMouseDown);
            this.CtrlDGV_SolCon_PlanView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlDGV_SolCon_PlanView_KeyDown);
            // 
            // CtrlDGV_SolCon_PlanView_PartName
            // 
            this.CtrlDGV_SolCon_PlanView_PartName.HeaderText = "零件名称";
            this.CtrlDGV_SolCon_PlanView_PartName.Name = "CtrlDGV_SolCon_PlanView_PartName";
            this.CtrlDGV_SolCon_PlanView_PartName.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_PartName.Width = 150;
            // 
            // CtrlDGV_SolCon_PlanView_PS
            // 
            this.CtrlDGV_SolCon_PlanView_PS.HeaderText = "PS";
            this.CtrlDGV_SolCon_PlanView_PS.Name = "CtrlDGV_SolCon_PlanView_PS";
            this.CtrlDGV_SolCon_PlanView_PS.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_PS.Width = 150;
            // 
            // CtrlDGV_SolCon_PlanView_Tip
            // 
            this.CtrlDGV_SolCon_PlanView_Tip.HeaderText = "零件备注";
            this.CtrlDGV_SolCon_PlanView_Tip.Name = "CtrlDGV_SolCon_PlanView_Tip";
            this.CtrlDGV_SolCon_PlanView_Tip.Width = 150;
            // 
            // CtrlDGV_SolCon_PlanView_Times
            // 
            this.CtrlDGV_SolCon_PlanView_Times.HeaderText = "测量数";
            this.CtrlDGV_SolCon_PlanView_Times.Name = "CtrlDGV_SolCon_PlanView_Times";
            this.CtrlDGV_SolCon_PlanView_Times.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_Times.Width = 80;
            // 
            // CtrlDGV_SolCon_PlanView_OK
            // 
            this.CtrlDGV_SolCon_PlanView_OK.HeaderText = "合格率";
            this.CtrlDGV_SolCon_PlanView_OK.Name = "CtrlDGV_SolCon_PlanView_OK";
            this.CtrlDGV_SolCon_PlanView_OK.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_OK.Width = 80;
            // 
            // CtrlDGV_SolCon_PlanView_NG
            // 
            this.CtrlDGV_SolCon_PlanView_NG.HeaderText = "不合格率";
            this.CtrlDGV_SolCon_PlanView_NG.Name = "CtrlDGV_SolCon_PlanView_NG";
            this.CtrlDGV_SolCon_PlanView_NG.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_NG.Width = 80;
            // 
            // CtrlDGV_SolCon_PlanView_Path
            // 
            this.CtrlDGV_SolCon_PlanView_Path.HeaderText = "路径";
            this.CtrlDGV_SolCon_PlanView_Path.Name = "CtrlDGV_SolCon_PlanView_Path";
            this.CtrlDGV_SolCon_PlanView_Path.ReadOnly = true;
            this.CtrlDGV_SolCon_PlanView_Path.Width = 300;
            // 
            // CtrlTP_SolCon_Result
            // 
            this.CtrlTP_SolCon_Result.BackColor = System.Drawing.SystemColors.Control;
            this.CtrlTP_SolCon_Result.Controls.Add(this.groupBox1);
            this.CtrlTP_SolCon_Result.Controls.Add(this.CtrlDGV_SolCon_ResultView);
            this.CtrlTP_SolCon_Result.Location = new System.Drawing.Point(4, 22);
            this.CtrlTP_SolCon_Result.Name = "CtrlTP_SolCon_Result";
            this.CtrlTP_SolCon_Result.Padding = new System.Windows.Forms.Padding(3);
            this.CtrlTP_SolCon_Result.Size = new System.Drawing.Size(759, 372);
            this.CtrlTP_SolCon_Result.TabIndex = 1;
            this.CtrlTP_SolCon_Result.Text = "结果信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CtrlTB_SolCon_Result_PartTip);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CtrlTB_SolCon_Result_PartPS);
            this.groupBox1.Controls.Add(this.CtrlTB_SolCon_Result_PartName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(753, 47);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // CtrlTB_SolCon_Result_PartTip
            // 
            this.CtrlTB_SolCon_Result_PartTip.AllowReturn = false;
            this.CtrlTB_SolCon_Result_PartTip.BackColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.CtrlTB_SolCon_Result_PartTip.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.CtrlTB_SolCon_Result_PartTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SolCon_Result_PartTip.CheckType = ReDrawBaseControl.model.enumTBType.EMAIL_ADRESS;
            this.CtrlTB_SolCon_Result_PartTip.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SolCon_Result_PartTip.Enabled = false;
            this.CtrlTB_SolCon_Result_PartTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SolCon_Result_PartTip.Location = new System.Drawing.Point(542, 15);
            this.CtrlTB_SolCon_Result_PartTip.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartTip.Multiline = true;
            this.CtrlTB_SolCon_Result_PartTip.Name = "CtrlTB_SolCon_Result_PartTip";
            this.CtrlTB_SolCon_Result_PartTip.ReadOnly = true;
            this.CtrlTB_SolCon_Result_PartTip.Size = new System.Drawing.Size(194, 21);
            this.CtrlTB_SolCon_Result_PartTip.TabIndex = 0;
            this.CtrlTB_SolCon_Result_PartTip.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SolCon_Result_PartTip.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "零件名称";
            // 
            // CtrlTB_SolCon_Result_PartPS
            // 
            this.CtrlTB_SolCon_Result_PartPS.AllowReturn = false;
            this.CtrlTB_SolCon_Result_PartPS.BackColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.CtrlTB_SolCon_Result_PartPS.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.CtrlTB_SolCon_Result_PartPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SolCon_Result_PartPS.CheckType = ReDrawBaseControl.model.enumTBType.EMAIL_ADRESS;
            this.CtrlTB_SolCon_Result_PartPS.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SolCon_Result_PartPS.Enabled = false;
            this.CtrlTB_SolCon_Result_PartPS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartPS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SolCon_Result_PartPS.Location = new System.Drawing.Point(284, 15);
            this.CtrlTB_SolCon_Result_PartPS.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartPS.Multiline = true;
            this.CtrlTB_SolCon_Result_PartPS.Name = "CtrlTB_SolCon_Result_PartPS";
            this.CtrlTB_SolCon_Result_PartPS.ReadOnly = true;
            this.CtrlTB_SolCon_Result_PartPS.Size = new System.Drawing.Size(194, 21);
            this.CtrlTB_SolCon_Result_PartPS.TabIndex = 0;
            this.CtrlTB_SolCon_Result_PartPS.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SolCon_Result_PartPS.WordWrap = false;
            // 
            // CtrlTB_SolCon_Result_PartName
            // 
            this.CtrlTB_SolCon_Result_PartName.AllowReturn = false;
            this.CtrlTB_SolCon_Result_PartName.BackColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.CtrlTB_SolCon_Result_PartName.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.CtrlTB_SolCon_Result_PartName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SolCon_Result_PartName.CheckType = ReDrawBaseControl.model.enumTBType.EMAIL_ADRESS;
            this.CtrlTB_SolCon_Result_PartName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SolCon_Result_PartName.Enabled = false;
            this.CtrlTB_SolCon_Result_PartName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SolCon_Result_PartName.Location = new System.Drawing.Point(60, 15);
            this.CtrlTB_SolCon_Result_PartName.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlTB_SolCon_Result_PartName.Multiline = true;
            this.CtrlTB_SolCon_Result_PartName.Name = "CtrlTB_SolCon_Result_PartName";
            this.CtrlTB_SolCon_Result_PartName.ReadOnly = true;
            this.CtrlTB_SolCon_Result_PartName.Size = new System.Drawing.Size(194, 21);
            this.CtrlTB_SolCon_Result_PartName.TabIndex = 0;
            this.CtrlTB_SolCon_Result_PartName.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SolCon_Result_PartName.WordWrap = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(261, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "PS";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(484, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "零件备注";
            // 
            // CtrlDGV_SolCon_ResultView
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.CtrlDGV_SolCon_ResultView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.CtrlDGV_SolCon_ResultView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CtrlDGV_SolCon_ResultView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.CtrlDGV_SolCon_ResultView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_SolCon_ResultView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CtrlDGV_SolCon_ResultView_Value,
            this.CtrlDGV_SolCon_ResultView_Nor,
            this.CtrlDGV_SolCon_ResultView_UpTol,
            this.CtrlDGV_SolCon_ResultView_DnTol,
            this.CtrlDGV_SolCon_ResultView_Ass,
            this.CtrlDGV_SolCon_ResultView_Requirer_Name,
            this.CtrlDGV_SolCon_ResultView_Checker_Name,
            this.CtrlDGV_SolCon_ResultView_Time});
            this.CtrlDGV_SolCon_ResultView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CtrlDGV_SolCon_ResultView.Location = new System.Drawing.Point(3, 45);
            this.CtrlDGV_SolCon_ResultView.Name = "CtrlDGV_SolCon_ResultView";
            this.CtrlDGV_SolCon_ResultView.RowHeadersVisible = false;
            this.CtrlDGV_SolCon_ResultView.RowTemplate.Height = 23;
            this.CtrlDGV_SolCon_ResultView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_SolCon_ResultView.Size = new System.Drawing.Size(753, 324);
            this.CtrlDGV_SolCon_ResultView.TabIndex = 0;
            // 
            // CtrlDGV_SolCon_ResultView_Value
            // 
            this.CtrlDGV_SolCon_ResultView_Value.HeaderText = "实测";
            this.CtrlDGV_SolCon_ResultView_Value.Name = "CtrlDGV_SolCon_ResultView_Value";
            this.CtrlDGV_SolCon_ResultView_Value.ReadOnly = true;
            this.CtrlDGV_SolCon_ResultView_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CtrlDGV_SolCon_ResultView_Value.Width = 150;
            // 
            // CtrlDGV_SolCon_ResultView_Nor
            // 
            this.CtrlDGV_SolCon_ResultView_Nor.HeaderText = "理论";
            this.CtrlDGV_SolCon_ResultView_Nor.Name = "CtrlDGV_SolCon_ResultView_Nor";
            this.CtrlDGV_SolCon_ResultView_Nor.ReadOnly = true;
            // 
            // CtrlDGV_SolCon_ResultView_UpTol
            // 
            this.CtrlDGV_SolCon_ResultView_UpTol.HeaderText = "上差";
            this.CtrlDGV_SolCon_ResultView_UpTol.Name = "CtrlDGV_SolCon_ResultView_UpTol";
            this.CtrlDGV_SolCon_ResultView_UpTol.ReadOnly = true;
            // 
            // CtrlDGV_SolCon_ResultView_DnTol
            // 
            this.CtrlDGV_SolCon_ResultView_DnTol.HeaderText = "下差";
            this.CtrlDGV_SolCon_ResultView_DnTol.Name = "CtrlDGV_SolCon_ResultView_DnTol";
            this.CtrlDGV_SolCon_ResultView_DnTol.ReadOnly = true;
            // 
            // CtrlDGV_SolCon_ResultView_Ass
            // 
            this.CtrlDGV_SolCon_ResultView_Ass.HeaderText = "状态";
            this.CtrlDGV_SolCon_ResultView_Ass.Name = "CtrlDGV_SolCon_ResultView_Ass";
            this.CtrlDGV_SolCon_ResultView_Ass.ReadOnly = true;
            this.CtrlDGV_SolCon_ResultView_Ass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlDGV_SolCon_ResultView_Requirer_Name
            // 
            this.CtrlDGV_SolCon_ResultView_Requirer_Name.HeaderText = "送检人";
            this.CtrlDGV_SolCon_ResultView_Requirer_Name.Name = "CtrlDGV_SolCon_ResultView_Requirer_Name";
            this.CtrlDGV_SolCon_ResultView_Requirer_Name.ReadOnly = true;
            // 
            // CtrlDGV_SolCon_ResultView_Checker_Name
            // 
            this.CtrlDGV_SolCon_ResultView_Checker_Name.HeaderText = "检验人";
            this.CtrlDGV_SolCon_ResultView_Checker_Name.Name = "CtrlDGV_SolCon_ResultView_Checker_Name";
            this.CtrlDGV_SolCon_ResultView_Checker_Name.ReadOnly = true;
            // 
            // CtrlDGV_SolCon_ResultView_Time
            // 
            this.CtrlDGV_SolCon_ResultView_Time.HeaderText = "测定时间";
            this.CtrlDGV_SolCon_ResultView_Time.Name = "CtrlDGV_SolCon_ResultView_Time";
            this.CtrlDGV_SolCon_ResultView_Time.ReadOnly = true;
            this.CtrlDGV_SolCon_ResultView_Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CtrlDGV_SolCon_ResultView_Time.Width = 150;
            // 
            // CtrlCM_SolCon_Menum
            // 
            this.CtrlCM_SolCon_Menum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.CtrlCM_SolCon_Menum.Name = "CtrlCM_SolCon_Menum";
            this.CtrlCM_SolCon_Menum.Size = new System.Drawing.Size(137, 48);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.deleteRowToolStripMenuItem.Text = "删除当前行";
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.clearToolStripMenuItem.Text = "清空";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // Form_Soluction_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 450);
            this.Controls.Add(this.CtrlTC_Control);
            this.Controls.Add(this.CtrlGB_SolutionPath);
            this.Name = "Form_Soluction_Config";
            this.Text = "解决方案";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Soluction_Config_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Form_Soluction_Config_VisibleChanged);
            this.CtrlGB_SolutionPath.ResumeLayout(false);
            this.CtrlGB_SolutionPath.PerformLayout();
            this.CtrlTC_Control.ResumeLayout(false);
            this.CtrlTP_SolCon_PlanInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_SolCon_PlanView)).EndInit();
            this.CtrlTP_SolCon_Result.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_SolCon_ResultView)).EndInit();
            this.CtrlCM_SolCon_Menum.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox CtrlGB_SolutionPath;
        private ReDrawBaseControl.CustomButton CtrlBtn_SelectSWPath;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SWPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ReDrawBaseControl.CustomTextBox CtrlTB_Solution_Name;
        private System.Windows.Forms.Button CtrlBT_SelectSolutionFile;
        private System.Windows.Forms.TabControl CtrlTC_Control;
        private System.Windows.Forms.TabPage CtrlTP_SolCon_PlanInfo;
        private System.Windows.Forms.DataGridView CtrlDGV_SolCon_PlanView;
        private System.Windows.Forms.TabPage CtrlTP_SolCon_Result;
        private System.Windows.Forms.DataGridView CtrlDGV_SolCon_ResultView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_PartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_PS;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_Tip;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_Times;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_OK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_NG;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_PlanView_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Nor;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_UpTol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_DnTol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Ass;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Requirer_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Checker_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn CtrlDGV_SolCon_ResultView_Time;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SolCon_Result_PartPS;
        private System.Windows.Forms.Label label4;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SolCon_Result_PartTip;
        private System.Windows.Forms.Label label5;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SolCon_Result_PartName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip CtrlCM_SolCon_Menum;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
    }
}
