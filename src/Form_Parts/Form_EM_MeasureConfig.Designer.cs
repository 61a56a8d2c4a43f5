namespace ElectordAnalies.Form_Parts
{
    partial class Form_EM_MeasureConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EM_MeasureConfig));
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle5 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle6 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle7 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle8 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle9 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle10 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle11 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle12 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            this.CtrlGB_Path = new System.Windows.Forms.GroupBox();
            this.CtrlBtn_SelectCADPath = new ReDrawBaseControl.CustomButton();
            this.CtrlTB_SelectedCADDirectoryPath = new ReDrawBaseControl.CustomTextBox();
            this.CtrlGB_ResortSet = new System.Windows.Forms.GroupBox();
            this.CtrlRB_SaveExcel = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlDGV_Output = new System.Windows.Forms.DataGridView();
            this.OutputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoordinatePoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CtrlCB_OutputCoordinate = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_OutputModelNo = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_OutputCoordinatePoint = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_Output_Path_Same_Cad_Path = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_OutputCADTableHeader = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlBtn_SelectPicturePath = new ReDrawBaseControl.CustomButton();
            this.CtrlTB_SelectedPictureDirectoryPath = new ReDrawBaseControl.CustomTextBox();
            this.CtrlRB_SavePDF = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlRB_CopyPicture = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlRB_SavePicture = new ReDrawBaseControl.CustomRadioButton();
            this.CtrlLab_DownDev = new System.Windows.Forms.Label();
            this.CtrlTB_DownDev = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_UpDev = new System.Windows.Forms.Label();
            this.CtrlTB_UpDev = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_NormalT = new System.Windows.Forms.Label();
            this.CtrlTB_NormalT = new ReDrawBaseControl.CustomTextBox();
            this.CtrlGB_ChuckingCoordinate = new System.Windows.Forms.GroupBox();
            this.CtrlCB_NewBuild = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlCB_FirstAbutment = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlTB_ChuckingCoordinate = new ReDrawBaseControl.CustomTextBox();
            this.CtrlBtn_Apply = new ReDrawBaseControl.CustomButton();
            this.CtrlBtn_Cancel = new ReDrawBaseControl.CustomButton();
            this.CtrlGB_MeasureParameterSet = new System.Windows.Forms.GroupBox();
            this.CtrlLab_GroupCount = new System.Windows.Forms.Label();
            this.CtrlTB_GroupCount = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_MeasurePointBackDistance = new System.Windows.Forms.Label();
            this.CtrlTB_MeasurePointBackDistance = new ReDrawBaseControl.CustomTextBox();
            this.CtrlLab_CoordinatePointBackDistance = new System.Windows.Forms.Label();
            this.CtrlTB_CoordinatePointBackDistance = new ReDrawBaseControl.CustomTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip_btnToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CtrlBtn_GetSaftyPosi = new ReDrawBaseControl.CustomButton();
            this.CtrlGB_SaftyPosi = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CtrlCB_SaftyPosi_Used = new ReDrawBaseControl.CustomCheckBox();
            this.CtrlTB_SaftyPosZ = new ReDrawBaseControl.CustomTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CtrlTB_SaftyPosX = new ReDrawBaseControl.CustomTextBox();
            this.CtrlTB_SaftyPosY = new ReDrawBaseControl.CustomTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CtrlGB_Path.SuspendLayout();
            this.CtrlGB_ResortSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_Output)).BeginInit();
            this.CtrlGB_ChuckingCoordinate.SuspendLayout();
            this.CtrlGB_MeasureParameterSet.SuspendLayout();
            this.CtrlGB_SaftyPosi.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlGB_Path
            // 
            this.CtrlGB_Path.Controls.Add(this.CtrlBtn_SelectCADPath);
            this.CtrlGB_Path.Controls.Add(this.CtrlTB_SelectedCADDirectoryPath);
            this.CtrlGB_Path.Location = new System.Drawing.Point(16, 8);
            this.CtrlGB_Path.Name = "CtrlGB_Path";
            this.CtrlGB_Path.Size = new System.Drawing.Size(369, 46);
            this.CtrlGB_Path.TabIndex = 0;
            this.CtrlGB_Path.TabStop = false;
            this.CtrlGB_Path.Text = "路径";
            // 
            // CtrlBtn_SelectCADPath
            // 
            this.CtrlBtn_SelectCADPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_SelectCADPath.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_SelectCADPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_SelectCADPath.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_SelectCADPath.Image")));
            this.CtrlBtn_SelectCADPath.Location = new System.Drawing.Point(319, 11);
            this.CtrlBtn_SelectCADPath.Name = "CtrlBtn_SelectCADPath";
            this.CtrlBtn_SelectCADPath.Size = new System.Drawing.Size(32, 32);
            this.CtrlBtn_SelectCADPath.TabIndex = 1;
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_SelectCADPath, "浏览");
            this.CtrlBtn_SelectCADPath.UseVisualStyleBackColor = true;
            this.CtrlBtn_SelectCADPath.Click += new System.EventHandler(this.CtrlBtn_SelectCADPath_Click);
            // 
            // CtrlTB_SelectedCADDirectoryPath
            // 
            this.CtrlTB_SelectedCADDirectoryPath.AllowReturn = false;
            this.CtrlTB_SelectedCADDirectoryPath.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlTB_SelectedCADDirectoryPath.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlTB_SelectedCADDirectoryPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SelectedCADDirectoryPath.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_SelectedCADDirectoryPath.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SelectedCADDirectoryPath.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SelectedCADDirectoryPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SelectedCADDirectoryPath.Location = new System.Drawing.Point(27, 19);
            this.CtrlTB_SelectedCADDirectoryPath.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SelectedCADDirectoryPath.Multiline = true;
            this.CtrlTB_SelectedCADDirectoryPath.Name = "CtrlTB_SelectedCADDirectoryPath";
            this.CtrlTB_SelectedCADDirectoryPath.ReadOnly = true;
            this.CtrlTB_SelectedCADDirectoryPath.Size = new System.Drawing.Size(287, 21);
            this.CtrlTB_SelectedCADDirectoryPath.TabIndex = 0;
            this.CtrlTB_SelectedCADDirectoryPath.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SelectedCADDirectoryPath.WordWrap = false;
            // 
            // CtrlGB_ResortSet
            // 
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlRB_SaveExcel);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlDGV_Output);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlCB_OutputCoordinate);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlCB_OutputModelNo);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlCB_OutputCoordinatePoint);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlCB_Output_Path_Same_Cad_Path);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlCB_OutputCADTableHeader);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlBtn_SelectPicturePath);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlTB_SelectedPictureDirectoryPath);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlRB_SavePDF);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlRB_CopyPicture);
            this.CtrlGB_ResortSet.Controls.Add(this.CtrlRB_SavePicture);
            this.CtrlGB_ResortSet.Location = new System.Drawing.Point(16, 210);
            this.CtrlGB_ResortSet.Name = "CtrlGB_ResortSet";
            this.CtrlGB_ResortSet.Size = new System.Drawing.Size(369, 237);
            this.CtrlGB_ResortSet.TabIndex = 1;
            this.CtrlGB_ResortSet.TabStop = false;
            this.CtrlGB_ResortSet.Text = "报告设置";
            // 
            // CtrlRB_SaveExcel
            // 
            this.CtrlRB_SaveExcel.AutoSize = true;
            this.CtrlRB_SaveExcel.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlRB_SaveExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlRB_SaveExcel.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlRB_SaveExcel.Location = new System.Drawing.Point(187, 19);
            this.CtrlRB_SaveExcel.Name = "CtrlRB_SaveExcel";
            this.CtrlRB_SaveExcel.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SaveExcel.SelImg")));
            this.CtrlRB_SaveExcel.Size = new System.Drawing.Size(77, 16);
            this.CtrlRB_SaveExcel.TabIndex = 14;
            this.CtrlRB_SaveExcel.TabStop = true;
            this.CtrlRB_SaveExcel.Text = "保存Excel";
            this.CtrlRB_SaveExcel.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SaveExcel.UnSelImg")));
            this.CtrlRB_SaveExcel.UseVisualStyleBackColor = true;
            // 
            // CtrlDGV_Output
            // 
            this.CtrlDGV_Output.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlDGV_Output.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_Output.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.CtrlDGV_Output.BackgroundColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlDGV_Output.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_Output.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutputName,
            this.CoordinatePoint});
            this.CtrlDGV_Output.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlDGV_Output.Location = new System.Drawing.Point(22, 144);
            this.CtrlDGV_Output.Name = "CtrlDGV_Output";
            this.CtrlDGV_Output.RowHeadersVisible = false;
            this.CtrlDGV_Output.RowTemplate.Height = 20;
            this.CtrlDGV_Output.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.CtrlDGV_Output.Size = new System.Drawing.Size(341, 87);
            this.CtrlDGV_Output.TabIndex = 13;
            // 
            // OutputName
            // 
            this.OutputName.FillWeight = 80F;
            this.OutputName.HeaderText = "CAD表头";
            this.OutputName.Name = "OutputName";
            this.OutputName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CoordinatePoint
            // 
            this.CoordinatePoint.HeaderText = "信息";
            this.CoordinatePoint.Name = "CoordinatePoint";
            this.CoordinatePoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlCB_OutputCoordinate
            // 
            this.CtrlCB_OutputCoordinate.AutoSize = true;
            this.CtrlCB_OutputCoordinate.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_OutputCoordinate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_OutputCoordinate.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_OutputCoordinate.Location = new System.Drawing.Point(187, 118);
            this.CtrlCB_OutputCoordinate.Name = "CtrlCB_OutputCoordinate";
            this.CtrlCB_OutputCoordinate.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCoordinate.SelImg")));
            this.CtrlCB_OutputCoordinate.Size = new System.Drawing.Size(84, 16);
            this.CtrlCB_OutputCoordinate.TabIndex = 12;
            this.CtrlCB_OutputCoordinate.Text = "输出坐标系";
            this.CtrlCB_OutputCoordinate.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCoordinate.UnSelImg")));
            this.CtrlCB_OutputCoordinate.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_OutputModelNo
            // 
            this.CtrlCB_OutputModelNo.AutoSize = true;
            this.CtrlCB_OutputModelNo.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_OutputModelNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_OutputModelNo.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_OutputModelNo.Location = new System.Drawing.Point(29, 118);
            this.CtrlCB_OutputModelNo.Name = "CtrlCB_OutputModelNo";
            this.CtrlCB_OutputModelNo.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputModelNo.SelImg")));
            this.CtrlCB_OutputModelNo.Size = new System.Drawing.Size(96, 16);
            this.CtrlCB_OutputModelNo.TabIndex = 11;
            this.CtrlCB_OutputModelNo.Text = "输出模号编号";
            this.CtrlCB_OutputModelNo.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputModelNo.UnSelImg")));
            this.CtrlCB_OutputModelNo.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_OutputCoordinatePoint
            // 
            this.CtrlCB_OutputCoordinatePoint.AutoSize = true;
            this.CtrlCB_OutputCoordinatePoint.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_OutputCoordinatePoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_OutputCoordinatePoint.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_OutputCoordinatePoint.Location = new System.Drawing.Point(187, 97);
            this.CtrlCB_OutputCoordinatePoint.Name = "CtrlCB_OutputCoordinatePoint";
            this.CtrlCB_OutputCoordinatePoint.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCoordinatePoint.SelImg")));
            this.CtrlCB_OutputCoordinatePoint.Size = new System.Drawing.Size(96, 16);
            this.CtrlCB_OutputCoordinatePoint.TabIndex = 10;
            this.CtrlCB_OutputCoordinatePoint.Text = "输出坐标系点";
            this.CtrlCB_OutputCoordinatePoint.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCoordinatePoint.UnSelImg")));
            this.CtrlCB_OutputCoordinatePoint.UseVisualStyleBackColor = true;
            // 
            // CtrlCB_Output_Path_Same_Cad_Path
            // 
            this.CtrlCB_Output_Path_Same_Cad_Path.AutoSize = true;
            this.CtrlCB_Output_Path_Same_Cad_Path.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_Output_Path_Same_Cad_Path.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_Output_Path_Same_Cad_Path.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_Output_Path_Same_Cad_Path.Location = new System.Drawing.Point(29, 48);
            this.CtrlCB_Output_Path_Same_Cad_Path.Name = "CtrlCB_Output_Path_Same_Cad_Path";
            this.CtrlCB_Output_Path_Same_Cad_Path.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_Output_Path_Same_Cad_Path.SelImg")));
            this.CtrlCB_Output_Path_Same_Cad_Path.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_Output_Path_Same_Cad_Path.TabIndex = 9;
            this.CtrlCB_Output_Path_Same_Cad_Path.Text = "图形路径";
            this.CtrlCB_Output_Path_Same_Cad_Path.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_Output_Path_Same_Cad_Path.UnSelImg")));
            this.CtrlCB_Output_Path_Same_Cad_Path.UseVisualStyleBackColor = true;
            this.CtrlCB_Output_Path_Same_Cad_Path.CheckedChanged += new System.EventHandler(this.CtrlCB_Output_Path_Same_Cad_Path_CheckedChanged);
            // 
            // CtrlCB_OutputCADTableHeader
            // 
            this.CtrlCB_OutputCADTableHeader.AutoSize = true;
            this.CtrlCB_OutputCADTableHeader.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_OutputCADTableHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_OutputCADTableHeader.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_OutputCADTableHeader.Location = new System.Drawing.Point(29, 97);
            this.CtrlCB_OutputCADTableHeader.Name = "CtrlCB_OutputCADTableHeader";
            this.CtrlCB_OutputCADTableHeader.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCADTableHeader.SelImg")));
            this.CtrlCB_OutputCADTableHeader.Size = new System.Drawing.Size(90, 16);
            this.CtrlCB_OutputCADTableHeader.TabIndex = 9;
            this.CtrlCB_OutputCADTableHeader.Text = "输出CAD表头";
            this.CtrlCB_OutputCADTableHeader.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_OutputCADTableHeader.UnSelImg")));
            this.CtrlCB_OutputCADTableHeader.UseVisualStyleBackColor = true;
            // 
            // CtrlBtn_SelectPicturePath
            // 
            this.CtrlBtn_SelectPicturePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_SelectPicturePath.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_SelectPicturePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_SelectPicturePath.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_SelectPicturePath.Image")));
            this.CtrlBtn_SelectPicturePath.Location = new System.Drawing.Point(319, 62);
            this.CtrlBtn_SelectPicturePath.Name = "CtrlBtn_SelectPicturePath";
            this.CtrlBtn_SelectPicturePath.Size = new System.Drawing.Size(32, 32);
            this.CtrlBtn_SelectPicturePath.TabIndex = 2;
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_SelectPicturePath, "浏览");
            this.CtrlBtn_SelectPicturePath.UseVisualStyleBackColor = true;
            this.CtrlBtn_SelectPicturePath.Click += new System.EventHandler(this.CtrlBtn_SelectPicturePath_Click);
            // 
            // CtrlTB_SelectedPictureDirectoryPath
            // 
            this.CtrlTB_SelectedPictureDirectoryPath.AllowReturn = false;
            this.CtrlTB_SelectedPictureDirectoryPath.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.CtrlTB_SelectedPictureDirectoryPath.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.CtrlTB_SelectedPictureDirectoryPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SelectedPictureDirectoryPath.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_SelectedPictureDirectoryPath.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CtrlTB_SelectedPictureDirectoryPath.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SelectedPictureDirectoryPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SelectedPictureDirectoryPath.Location = new System.Drawing.Point(29, 70);
            this.CtrlTB_SelectedPictureDirectoryPath.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SelectedPictureDirectoryPath.Multiline = true;
            this.CtrlTB_SelectedPictureDirectoryPath.Name = "CtrlTB_SelectedPictureDirectoryPath";
            this.CtrlTB_SelectedPictureDirectoryPath.ReadOnly = true;
            this.CtrlTB_SelectedPictureDirectoryPath.Size = new System.Drawing.Size(290, 21);
            this.CtrlTB_SelectedPictureDirectoryPath.TabIndex = 2;
            this.CtrlTB_SelectedPictureDirectoryPath.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SelectedPictureDirectoryPath.WordWrap = false;
            // 
            // CtrlRB_SavePDF
            // 
            this.CtrlRB_SavePDF.AutoSize = true;
            this.CtrlRB_SavePDF.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlRB_SavePDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlRB_SavePDF.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlRB_SavePDF.Location = new System.Drawing.Point(269, 19);
            this.CtrlRB_SavePDF.Name = "CtrlRB_SavePDF";
            this.CtrlRB_SavePDF.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SavePDF.SelImg")));
            this.CtrlRB_SavePDF.Size = new System.Drawing.Size(65, 16);
            this.CtrlRB_SavePDF.TabIndex = 2;
            this.CtrlRB_SavePDF.TabStop = true;
            this.CtrlRB_SavePDF.Text = "保存PDF";
            this.CtrlRB_SavePDF.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SavePDF.UnSelImg")));
            this.CtrlRB_SavePDF.UseVisualStyleBackColor = true;
            // 
            // CtrlRB_CopyPicture
            // 
            this.CtrlRB_CopyPicture.AutoSize = true;
            this.CtrlRB_CopyPicture.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlRB_CopyPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlRB_CopyPicture.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlRB_CopyPicture.Location = new System.Drawing.Point(107, 19);
            this.CtrlRB_CopyPicture.Name = "CtrlRB_CopyPicture";
            this.CtrlRB_CopyPicture.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_CopyPicture.SelImg")));
            this.CtrlRB_CopyPicture.Size = new System.Drawing.Size(71, 16);
            this.CtrlRB_CopyPicture.TabIndex = 1;
            this.CtrlRB_CopyPicture.TabStop = true;
            this.CtrlRB_CopyPicture.Text = "拷贝图片";
            this.CtrlRB_CopyPicture.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_CopyPicture.UnSelImg")));
            this.CtrlRB_CopyPicture.UseVisualStyleBackColor = true;
            // 
            // CtrlRB_SavePicture
            // 
            this.CtrlRB_SavePicture.AutoSize = true;
            this.CtrlRB_SavePicture.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlRB_SavePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlRB_SavePicture.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlRB_SavePicture.Location = new System.Drawing.Point(29, 19);
            this.CtrlRB_SavePicture.Name = "CtrlRB_SavePicture";
            this.CtrlRB_SavePicture.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SavePicture.SelImg")));
            this.CtrlRB_SavePicture.Size = new System.Drawing.Size(71, 16);
            this.CtrlRB_SavePicture.TabIndex = 0;
            this.CtrlRB_SavePicture.TabStop = true;
            this.CtrlRB_SavePicture.Text = "保存图片";
            this.CtrlRB_SavePicture.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlRB_SavePicture.UnSelImg")));
            this.CtrlRB_SavePicture.UseVisualStyleBackColor = true;
            // 
            // CtrlLab_DownDev
            // 
            this.CtrlLab_DownDev.AutoSize = true;
            this.CtrlLab_DownDev.Location = new System.Drawing.Point(261, 46);
            this.CtrlLab_DownDev.Name = "CtrlLab_DownDev";
            this.CtrlLab_DownDev.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_DownDev.TabIndex = 24;
            this.CtrlLab_DownDev.Text = "下偏差";
            // 
            // CtrlTB_DownDev
            // 
            this.CtrlTB_DownDev.AllowReturn = false;
            this.CtrlTB_DownDev.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.CtrlTB_DownDev.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.CtrlTB_DownDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_DownDev.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_DownDev.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_DownDev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_DownDev.Location = new System.Drawing.Point(305, 42);
            this.CtrlTB_DownDev.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_DownDev.Multiline = true;
            this.CtrlTB_DownDev.Name = "CtrlTB_DownDev";
            this.CtrlTB_DownDev.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_DownDev.TabIndex = 23;
            this.CtrlTB_DownDev.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_DownDev.WordWrap = false;
            // 
            // CtrlLab_UpDev
            // 
            this.CtrlLab_UpDev.AutoSize = true;
            this.CtrlLab_UpDev.Location = new System.Drawing.Point(167, 46);
            this.CtrlLab_UpDev.Name = "CtrlLab_UpDev";
            this.CtrlLab_UpDev.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_UpDev.TabIndex = 22;
            this.CtrlLab_UpDev.Text = "上偏差";
            // 
            // CtrlTB_UpDev
            // 
            this.CtrlTB_UpDev.AllowReturn = false;
            this.CtrlTB_UpDev.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.CtrlTB_UpDev.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.CtrlTB_UpDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_UpDev.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_UpDev.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_UpDev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_UpDev.Location = new System.Drawing.Point(214, 42);
            this.CtrlTB_UpDev.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_UpDev.Multiline = true;
            this.CtrlTB_UpDev.Name = "CtrlTB_UpDev";
            this.CtrlTB_UpDev.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_UpDev.TabIndex = 21;
            this.CtrlTB_UpDev.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_UpDev.WordWrap = false;
            // 
            // CtrlLab_NormalT
            // 
            this.CtrlLab_NormalT.AutoSize = true;
            this.CtrlLab_NormalT.Location = new System.Drawing.Point(58, 46);
            this.CtrlLab_NormalT.Name = "CtrlLab_NormalT";
            this.CtrlLab_NormalT.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_NormalT.TabIndex = 20;
            this.CtrlLab_NormalT.Text = "火花位";
            this.CtrlLab_NormalT.Visible = false;
            // 
            // CtrlTB_NormalT
            // 
            this.CtrlTB_NormalT.AllowReturn = false;
            this.CtrlTB_NormalT.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle5.LineWidth = 1F;
            this.CtrlTB_NormalT.BorderRenderStyle = tTextBoxBorderRenderStyle5;
            this.CtrlTB_NormalT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_NormalT.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_NormalT.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_NormalT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_NormalT.Location = new System.Drawing.Point(99, 42);
            this.CtrlTB_NormalT.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_NormalT.Multiline = true;
            this.CtrlTB_NormalT.Name = "CtrlTB_NormalT";
            this.CtrlTB_NormalT.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_NormalT.TabIndex = 19;
            this.CtrlTB_NormalT.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_NormalT.Visible = false;
            this.CtrlTB_NormalT.WordWrap = false;
            // 
            // CtrlGB_ChuckingCoordinate
            // 
            this.CtrlGB_ChuckingCoordinate.Controls.Add(this.CtrlCB_NewBuild);
            this.CtrlGB_ChuckingCoordinate.Controls.Add(this.CtrlCB_FirstAbutment);
            this.CtrlGB_ChuckingCoordinate.Controls.Add(this.CtrlTB_ChuckingCoordinate);
            this.CtrlGB_ChuckingCoordinate.Location = new System.Drawing.Point(16, 453);
            this.CtrlGB_ChuckingCoordinate.Name = "CtrlGB_ChuckingCoordinate";
            this.CtrlGB_ChuckingCoordinate.Size = new System.Drawing.Size(369, 49);
            this.CtrlGB_ChuckingCoordinate.TabIndex = 1;
            this.CtrlGB_ChuckingCoordinate.TabStop = false;
            this.CtrlGB_ChuckingCoordinate.Text = "夹具坐标系";
            // 
            // CtrlCB_NewBuild
            // 
            this.CtrlCB_NewBuild.AutoSize = true;
            this.CtrlCB_NewBuild.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_NewBuild.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_NewBuild.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_NewBuild.Location = new System.Drawing.Point(180, 21);
            this.CtrlCB_NewBuild.Name = "CtrlCB_NewBuild";
            this.CtrlCB_NewBuild.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_NewBuild.SelImg")));
            this.CtrlCB_NewBuild.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_NewBuild.TabIndex = 15;
            this.CtrlCB_NewBuild.Text = "关联新建";
            this.CtrlCB_NewBuild.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_NewBuild.UnSelImg")));
            this.CtrlCB_NewBuild.UseVisualStyleBackColor = true;
            this.CtrlCB_NewBuild.CheckedChanged += new System.EventHandler(this.CtrlCB_NewBuild_CheckedChanged);
            // 
            // CtrlCB_FirstAbutment
            // 
            this.CtrlCB_FirstAbutment.AutoSize = true;
            this.CtrlCB_FirstAbutment.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_FirstAbutment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_FirstAbutment.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_FirstAbutment.Location = new System.Drawing.Point(276, 21);
            this.CtrlCB_FirstAbutment.Name = "CtrlCB_FirstAbutment";
            this.CtrlCB_FirstAbutment.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_FirstAbutment.SelImg")));
            this.CtrlCB_FirstAbutment.Size = new System.Drawing.Size(72, 16);
            this.CtrlCB_FirstAbutment.TabIndex = 14;
            this.CtrlCB_FirstAbutment.Text = "先测基台";
            this.CtrlCB_FirstAbutment.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_FirstAbutment.UnSelImg")));
            this.CtrlCB_FirstAbutment.UseVisualStyleBackColor = true;
            // 
            // CtrlTB_ChuckingCoordinate
            // 
            this.CtrlTB_ChuckingCoordinate.AllowReturn = false;
            this.CtrlTB_ChuckingCoordinate.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle6.LineWidth = 1F;
            this.CtrlTB_ChuckingCoordinate.BorderRenderStyle = tTextBoxBorderRenderStyle6;
            this.CtrlTB_ChuckingCoordinate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_ChuckingCoordinate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.CtrlTB_ChuckingCoordinate.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_ChuckingCoordinate.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_ChuckingCoordinate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_ChuckingCoordinate.Location = new System.Drawing.Point(25, 19);
            this.CtrlTB_ChuckingCoordinate.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_ChuckingCoordinate.Multiline = true;
            this.CtrlTB_ChuckingCoordinate.Name = "CtrlTB_ChuckingCoordinate";
            this.CtrlTB_ChuckingCoordinate.Size = new System.Drawing.Size(119, 21);
            this.CtrlTB_ChuckingCoordinate.TabIndex = 13;
            this.CtrlTB_ChuckingCoordinate.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_ChuckingCoordinate.WordWrap = false;
            // 
            // CtrlBtn_Apply
            // 
            this.CtrlBtn_Apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_Apply.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_Apply.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_Apply.Image")));
            this.CtrlBtn_Apply.Location = new System.Drawing.Point(285, 523);
            this.CtrlBtn_Apply.Name = "CtrlBtn_Apply";
            this.CtrlBtn_Apply.Size = new System.Drawing.Size(30, 25);
            this.CtrlBtn_Apply.TabIndex = 13;
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Apply, "应用");
            this.CtrlBtn_Apply.UseVisualStyleBackColor = true;
            this.CtrlBtn_Apply.Click += new System.EventHandler(this.CtrlBtn_Apply_Click);
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_Cancel.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_Cancel.Image")));
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(355, 523);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(30, 25);
            this.CtrlBtn_Cancel.TabIndex = 14;
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Cancel, "取消");
            this.CtrlBtn_Cancel.UseVisualStyleBackColor = true;
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlGB_MeasureParameterSet
            // 
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_DownDev);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_GroupCount);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_GroupCount);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_DownDev);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_MeasurePointBackDistance);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_MeasurePointBackDistance);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_UpDev);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_CoordinatePointBackDistance);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_CoordinatePointBackDistance);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_UpDev);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlTB_NormalT);
            this.CtrlGB_MeasureParameterSet.Controls.Add(this.CtrlLab_NormalT);
            this.CtrlGB_MeasureParameterSet.Location = new System.Drawing.Point(16, 60);
            this.CtrlGB_MeasureParameterSet.Name = "CtrlGB_MeasureParameterSet";
            this.CtrlGB_MeasureParameterSet.Size = new System.Drawing.Size(369, 73);
            this.CtrlGB_MeasureParameterSet.TabIndex = 14;
            this.CtrlGB_MeasureParameterSet.TabStop = false;
            this.CtrlGB_MeasureParameterSet.Text = "测量参数";
            // 
            // CtrlLab_GroupCount
            // 
            this.CtrlLab_GroupCount.AutoSize = true;
            this.CtrlLab_GroupCount.Location = new System.Drawing.Point(261, 21);
            this.CtrlLab_GroupCount.Name = "CtrlLab_GroupCount";
            this.CtrlLab_GroupCount.Size = new System.Drawing.Size(41, 12);
            this.CtrlLab_GroupCount.TabIndex = 18;
            this.CtrlLab_GroupCount.Text = "分组数";
            // 
            // CtrlTB_GroupCount
            // 
            this.CtrlTB_GroupCount.AllowReturn = false;
            this.CtrlTB_GroupCount.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle7.LineWidth = 1F;
            this.CtrlTB_GroupCount.BorderRenderStyle = tTextBoxBorderRenderStyle7;
            this.CtrlTB_GroupCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_GroupCount.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_GroupCount.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_GroupCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_GroupCount.Location = new System.Drawing.Point(305, 17);
            this.CtrlTB_GroupCount.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_GroupCount.Multiline = true;
            this.CtrlTB_GroupCount.Name = "CtrlTB_GroupCount";
            this.CtrlTB_GroupCount.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_GroupCount.TabIndex = 17;
            this.CtrlTB_GroupCount.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_GroupCount.WordWrap = false;
            // 
            // CtrlLab_MeasurePointBackDistance
            // 
            this.CtrlLab_MeasurePointBackDistance.AutoSize = true;
            this.CtrlLab_MeasurePointBackDistance.Location = new System.Drawing.Point(146, 21);
            this.CtrlLab_MeasurePointBackDistance.Name = "CtrlLab_MeasurePointBackDistance";
            this.CtrlLab_MeasurePointBackDistance.Size = new System.Drawing.Size(65, 12);
            this.CtrlLab_MeasurePointBackDistance.TabIndex = 16;
            this.CtrlLab_MeasurePointBackDistance.Text = "测量点回退";
            // 
            // CtrlTB_MeasurePointBackDistance
            // 
            this.CtrlTB_MeasurePointBackDistance.AllowReturn = false;
            this.CtrlTB_MeasurePointBackDistance.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle8.LineWidth = 1F;
            this.CtrlTB_MeasurePointBackDistance.BorderRenderStyle = tTextBoxBorderRenderStyle8;
            this.CtrlTB_MeasurePointBackDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_MeasurePointBackDistance.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_MeasurePointBackDistance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_MeasurePointBackDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_MeasurePointBackDistance.Location = new System.Drawing.Point(214, 17);
            this.CtrlTB_MeasurePointBackDistance.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_MeasurePointBackDistance.Multiline = true;
            this.CtrlTB_MeasurePointBackDistance.Name = "CtrlTB_MeasurePointBackDistance";
            this.CtrlTB_MeasurePointBackDistance.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_MeasurePointBackDistance.TabIndex = 15;
            this.CtrlTB_MeasurePointBackDistance.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_MeasurePointBackDistance.WordWrap = false;
            // 
            // CtrlLab_CoordinatePointBackDistance
            // 
            this.CtrlLab_CoordinatePointBackDistance.AutoSize = true;
            this.CtrlLab_CoordinatePointBackDistance.Location = new System.Drawing.Point(22, 21);
            this.CtrlLab_CoordinatePointBackDistance.Name = "CtrlLab_CoordinatePointBackDistance";
            this.CtrlLab_CoordinatePointBackDistance.Size = new System.Drawing.Size(77, 12);
            this.CtrlLab_CoordinatePointBackDistance.TabIndex = 14;
            this.CtrlLab_CoordinatePointBackDistance.Text = "测坐标点回退";
            // 
            // CtrlTB_CoordinatePointBackDistance
            // 
            this.CtrlTB_CoordinatePointBackDistance.AllowReturn = false;
            this.CtrlTB_CoordinatePointBackDistance.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle9.LineWidth = 1F;
            this.CtrlTB_CoordinatePointBackDistance.BorderRenderStyle = tTextBoxBorderRenderStyle9;
            this.CtrlTB_CoordinatePointBackDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_CoordinatePointBackDistance.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_CoordinatePointBackDistance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_CoordinatePointBackDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_CoordinatePointBackDistance.Location = new System.Drawing.Point(99, 17);
            this.CtrlTB_CoordinatePointBackDistance.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_CoordinatePointBackDistance.Multiline = true;
            this.CtrlTB_CoordinatePointBackDistance.Name = "CtrlTB_CoordinatePointBackDistance";
            this.CtrlTB_CoordinatePointBackDistance.Size = new System.Drawing.Size(45, 21);
            this.CtrlTB_CoordinatePointBackDistance.TabIndex = 13;
            this.CtrlTB_CoordinatePointBackDistance.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_CoordinatePointBackDistance.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox1.Location = new System.Drawing.Point(13, 508);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 2);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // CtrlBtn_GetSaftyPosi
            // 
            this.CtrlBtn_GetSaftyPosi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlBtn_GetSaftyPosi.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_GetSaftyPosi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CtrlBtn_GetSaftyPosi.Image = ((System.Drawing.Image)(resources.GetObject("CtrlBtn_GetSaftyPosi.Image")));
            this.CtrlBtn_GetSaftyPosi.Location = new System.Drawing.Point(319, 21);
            this.CtrlBtn_GetSaftyPosi.Name = "CtrlBtn_GetSaftyPosi";
            this.CtrlBtn_GetSaftyPosi.Size = new System.Drawing.Size(32, 32);
            this.CtrlBtn_GetSaftyPosi.TabIndex = 1;
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_GetSaftyPosi, "当前位置");
            this.CtrlBtn_GetSaftyPosi.UseVisualStyleBackColor = true;
            this.CtrlBtn_GetSaftyPosi.Click += new System.EventHandler(this.CtrlBtn_GetSaftyPosi_Click);
            // 
            // CtrlGB_SaftyPosi
            // 
            this.CtrlGB_SaftyPosi.Controls.Add(this.CtrlBtn_GetSaftyPosi);
            this.CtrlGB_SaftyPosi.Controls.Add(this.label3);
            this.CtrlGB_SaftyPosi.Controls.Add(this.CtrlCB_SaftyPosi_Used);
            this.CtrlGB_SaftyPosi.Controls.Add(this.CtrlTB_SaftyPosZ);
            this.CtrlGB_SaftyPosi.Controls.Add(this.label1);
            this.CtrlGB_SaftyPosi.Controls.Add(this.CtrlTB_SaftyPosX);
            this.CtrlGB_SaftyPosi.Controls.Add(this.CtrlTB_SaftyPosY);
            this.CtrlGB_SaftyPosi.Controls.Add(this.label2);
            this.CtrlGB_SaftyPosi.Location = new System.Drawing.Point(16, 139);
            this.CtrlGB_SaftyPosi.Name = "CtrlGB_SaftyPosi";
            this.CtrlGB_SaftyPosi.Size = new System.Drawing.Size(369, 65);
            this.CtrlGB_SaftyPosi.TabIndex = 16;
            this.CtrlGB_SaftyPosi.TabStop = false;
            this.CtrlGB_SaftyPosi.Text = "安全位置(机器坐标系下)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "Z";
            // 
            // CtrlCB_SaftyPosi_Used
            // 
            this.CtrlCB_SaftyPosi_Used.AutoSize = true;
            this.CtrlCB_SaftyPosi_Used.BorderBgColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.CtrlCB_SaftyPosi_Used.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CtrlCB_SaftyPosi_Used.FontColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.CtrlCB_SaftyPosi_Used.Location = new System.Drawing.Point(261, 30);
            this.CtrlCB_SaftyPosi_Used.Name = "CtrlCB_SaftyPosi_Used";
            this.CtrlCB_SaftyPosi_Used.SelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_SaftyPosi_Used.SelImg")));
            this.CtrlCB_SaftyPosi_Used.Size = new System.Drawing.Size(48, 16);
            this.CtrlCB_SaftyPosi_Used.TabIndex = 12;
            this.CtrlCB_SaftyPosi_Used.Text = "使用";
            this.CtrlCB_SaftyPosi_Used.UnSelImg = ((System.Drawing.Image)(resources.GetObject("CtrlCB_SaftyPosi_Used.UnSelImg")));
            this.CtrlCB_SaftyPosi_Used.UseVisualStyleBackColor = true;
            // 
            // CtrlTB_SaftyPosZ
            // 
            this.CtrlTB_SaftyPosZ.AllowReturn = false;
            this.CtrlTB_SaftyPosZ.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle10.LineWidth = 1F;
            this.CtrlTB_SaftyPosZ.BorderRenderStyle = tTextBoxBorderRenderStyle10;
            this.CtrlTB_SaftyPosZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SaftyPosZ.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_SaftyPosZ.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosZ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SaftyPosZ.Location = new System.Drawing.Point(191, 28);
            this.CtrlTB_SaftyPosZ.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosZ.Multiline = true;
            this.CtrlTB_SaftyPosZ.Name = "CtrlTB_SaftyPosZ";
            this.CtrlTB_SaftyPosZ.Size = new System.Drawing.Size(64, 21);
            this.CtrlTB_SaftyPosZ.TabIndex = 23;
            this.CtrlTB_SaftyPosZ.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SaftyPosZ.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "X";
            // 
            // CtrlTB_SaftyPosX
            // 
            this.CtrlTB_SaftyPosX.AllowReturn = false;
            this.CtrlTB_SaftyPosX.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle11.LineWidth = 1F;
            this.CtrlTB_SaftyPosX.BorderRenderStyle = tTextBoxBorderRenderStyle11;
            this.CtrlTB_SaftyPosX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SaftyPosX.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_SaftyPosX.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SaftyPosX.Location = new System.Drawing.Point(27, 28);
            this.CtrlTB_SaftyPosX.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosX.Multiline = true;
            this.CtrlTB_SaftyPosX.Name = "CtrlTB_SaftyPosX";
            this.CtrlTB_SaftyPosX.Size = new System.Drawing.Size(64, 21);
            this.CtrlTB_SaftyPosX.TabIndex = 19;
            this.CtrlTB_SaftyPosX.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SaftyPosX.WordWrap = false;
            // 
            // CtrlTB_SaftyPosY
            // 
            this.CtrlTB_SaftyPosY.AllowReturn = false;
            this.CtrlTB_SaftyPosY.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle12.LineWidth = 1F;
            this.CtrlTB_SaftyPosY.BorderRenderStyle = tTextBoxBorderRenderStyle12;
            this.CtrlTB_SaftyPosY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_SaftyPosY.CheckType = ReDrawBaseControl.model.enumTBType.None;
            this.CtrlTB_SaftyPosY.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_SaftyPosY.Location = new System.Drawing.Point(109, 28);
            this.CtrlTB_SaftyPosY.ModifiableColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.CtrlTB_SaftyPosY.Multiline = true;
            this.CtrlTB_SaftyPosY.Name = "CtrlTB_SaftyPosY";
            this.CtrlTB_SaftyPosY.Size = new System.Drawing.Size(64, 21);
            this.CtrlTB_SaftyPosY.TabIndex = 21;
            this.CtrlTB_SaftyPosY.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_SaftyPosY.WordWrap = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "Y";
            // 
            // Form_EM_MeasureConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(232, 233, 237);
            this.ClientSize = new System.Drawing.Size(415, 553);
            this.Controls.Add(this.CtrlGB_SaftyPosi);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CtrlGB_MeasureParameterSet);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlBtn_Apply);
            this.Controls.Add(this.CtrlGB_ChuckingCoordinate);
            this.Controls.Add(this.CtrlGB_ResortSet);
            this.Controls.Add(this.CtrlGB_Path);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EM_MeasureConfig";
            this.ShowIcon = false;
            this.Text = "测量配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EM_MeasureConfig_FormClosing);
            this.Load += new System.EventHandler(this.Form_EM_MeasureConfig_Load);
            this.VisibleChanged += new System.EventHandler(this.Form_EM_MeasureConfig_VisibleChanged);
            this.CtrlGB_Path.ResumeLayout(false);
            this.CtrlGB_Path.PerformLayout();
            this.CtrlGB_ResortSet.ResumeLayout(false);
            this.CtrlGB_ResortSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_Output)).EndInit();
            this.CtrlGB_ChuckingCoordinate.ResumeLayout(false);
            this.CtrlGB_ChuckingCoordinate.PerformLayout();
            this.CtrlGB_MeasureParameterSet.ResumeLayout(false);
            this.CtrlGB_MeasureParameterSet.PerformLayout();
            this.CtrlGB_SaftyPosi.ResumeLayout(false);
            this.CtrlGB_SaftyPosi.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox CtrlGB_Path;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SelectedCADDirectoryPath;
        private System.Windows.Forms.GroupBox CtrlGB_ResortSet;
        private System.Windows.Forms.GroupBox CtrlGB_ChuckingCoordinate;
        private ReDrawBaseControl.CustomButton CtrlBtn_SelectCADPath;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_OutputCoordinate;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_OutputModelNo;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_OutputCoordinatePoint;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_OutputCADTableHeader;
        private ReDrawBaseControl.CustomButton CtrlBtn_SelectPicturePath;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SelectedPictureDirectoryPath;
        private ReDrawBaseControl.CustomRadioButton CtrlRB_SavePDF;
        private ReDrawBaseControl.CustomRadioButton CtrlRB_CopyPicture;
        private ReDrawBaseControl.CustomRadioButton CtrlRB_SavePicture;
        private ReDrawBaseControl.CustomTextBox CtrlTB_ChuckingCoordinate;
        private ReDrawBaseControl.CustomButton CtrlBtn_Apply;
        private ReDrawBaseControl.CustomButton CtrlBtn_Cancel;
        private System.Windows.Forms.GroupBox CtrlGB_MeasureParameterSet;
        private System.Windows.Forms.Label CtrlLab_GroupCount;
        private ReDrawBaseControl.CustomTextBox CtrlTB_GroupCount;
        private System.Windows.Forms.Label CtrlLab_MeasurePointBackDistance;
        private ReDrawBaseControl.CustomTextBox CtrlTB_MeasurePointBackDistance;
        private System.Windows.Forms.Label CtrlLab_CoordinatePointBackDistance;
        private ReDrawBaseControl.CustomTextBox CtrlTB_CoordinatePointBackDistance;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ToolTip toolTip_btnToolTip;
        private System.Windows.Forms.DataGridView CtrlDGV_Output;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoordinatePoint;
        private ReDrawBaseControl.CustomRadioButton CtrlRB_SaveExcel;
        private System.Windows.Forms.Label CtrlLab_DownDev;
        private ReDrawBaseControl.CustomTextBox CtrlTB_DownDev;
        private System.Windows.Forms.Label CtrlLab_UpDev;
        private ReDrawBaseControl.CustomTextBox CtrlTB_UpDev;
        private System.Windows.Forms.Label CtrlLab_NormalT;
        private ReDrawBaseControl.CustomTextBox CtrlTB_NormalT;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_FirstAbutment;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_NewBuild;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_Output_Path_Same_Cad_Path;
        private System.Windows.Forms.GroupBox CtrlGB_SaftyPosi;
        private ReDrawBaseControl.CustomButton CtrlBtn_GetSaftyPosi;
        private System.Windows.Forms.Label label3;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SaftyPosZ;
        private System.Windows.Forms.Label label1;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SaftyPosX;
        private ReDrawBaseControl.CustomTextBox CtrlTB_SaftyPosY;
        private System.Windows.Forms.Label label2;
        private ReDrawBaseControl.CustomCheckBox CtrlCB_SaftyPosi_Used;
    }
}
