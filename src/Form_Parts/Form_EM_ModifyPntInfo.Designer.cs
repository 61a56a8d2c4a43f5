namespace ElectordAnalies.Form_Parts
{
    partial class Form_EM_ModifyPntInfo
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            this.CtrlGB_ModifyPara = new System.Windows.Forms.GroupBox();
            this.CtrlBut_Modify = new System.Windows.Forms.Button();
            this.CtrlBut_Preview = new System.Windows.Forms.Button();
            this.CtrlComB_SafePlane = new System.Windows.Forms.ComboBox();
            this.CtrlComB_Probe = new System.Windows.Forms.ComboBox();
            this.CtrlLab_SafePlane = new System.Windows.Forms.Label();
            this.CtrlLab_Probe = new System.Windows.Forms.Label();
            this.CtrlBut_Cancel = new System.Windows.Forms.Button();
            this.CtrlTB_PointName = new ReDrawBaseControl.CustomTextBox();
            this.toolTip_btnToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CtrlGB_ModifyPara.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlGB_ModifyPara
            // 
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlBut_Modify);
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlBut_Preview);
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlComB_SafePlane);
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlComB_Probe);
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlLab_SafePlane);
            this.CtrlGB_ModifyPara.Controls.Add(this.CtrlLab_Probe);
            this.CtrlGB_ModifyPara.Location = new System.Drawing.Point(10, 36);
            this.CtrlGB_ModifyPara.Name = "CtrlGB_ModifyPara";
            this.CtrlGB_ModifyPara.Size = new System.Drawing.Size(224, 102);
            this.CtrlGB_ModifyPara.TabIndex = 1;
            this.CtrlGB_ModifyPara.TabStop = false;
            this.CtrlGB_ModifyPara.Text = "修改参数";
            // 
            // CtrlBut_Modify
            // 
            this.CtrlBut_Modify.Location = new System.Drawing.Point(172, 54);
            this.CtrlBut_Modify.Name = "CtrlBut_Modify";
            this.CtrlBut_Modify.Size = new System.Drawing.Size(46, 21);
            this.CtrlBut_Modify.TabIndex = 24;
            this.CtrlBut_Modify.Text = "修改";
            this.CtrlBut_Modify.UseVisualStyleBackColor = true;
            this.CtrlBut_Modify.Click += new System.EventHandler(this.CtrlBut_Modify_Click);
            // 
            // CtrlBut_Preview
            // 
            this.CtrlBut_Preview.Location = new System.Drawing.Point(172, 23);
            this.CtrlBut_Preview.Name = "CtrlBut_Preview";
            this.CtrlBut_Preview.Size = new System.Drawing.Size(46, 21);
            this.CtrlBut_Preview.TabIndex = 23;
            this.CtrlBut_Preview.Text = "预览";
            this.CtrlBut_Preview.UseVisualStyleBackColor = true;
            this.CtrlBut_Preview.Click += new System.EventHandler(this.CtrlBut_Preview_Click);
            // 
            // CtrlComB_SafePlane
            // 
            this.CtrlComB_SafePlane.DisplayMember = "Value";
            this.CtrlComB_SafePlane.FormattingEnabled = true;
            this.CtrlComB_SafePlane.Location = new System.Drawing.Point(65, 55);
            this.CtrlComB_SafePlane.Name = "CtrlComB_SafePlane";
            this.CtrlComB_SafePlane.Size = new System.Drawing.Size(100, 20);
            this.CtrlComB_SafePlane.TabIndex = 22;
            this.CtrlComB_SafePlane.ValueMember = "Key";
            // 
            // CtrlComB_Probe
            // 
            this.CtrlComB_Probe.DisplayMember = "Value";
            this.CtrlComB_Probe.FormattingEnabled = true;
            this.CtrlComB_Probe.Location = new System.Drawing.Point(65, 24);
            this.CtrlComB_Probe.Name = "CtrlComB_Probe";
            this.CtrlComB_Probe.Size = new System.Drawing.Size(100, 20);
            this.CtrlComB_Probe.TabIndex = 21;
            this.CtrlComB_Probe.ValueMember = "Key";
            // 
            // CtrlLab_SafePlane
            // 
            this.CtrlLab_SafePlane.AutoSize = true;
            this.CtrlLab_SafePlane.Location = new System.Drawing.Point(6, 58);
            this.CtrlLab_SafePlane.Name = "CtrlLab_SafePlane";
            this.CtrlLab_SafePlane.Size = new System.Drawing.Size(53, 12);
            this.CtrlLab_SafePlane.TabIndex = 1;
            this.CtrlLab_SafePlane.Text = "安全平面";
            // 
            // CtrlLab_Probe
            // 
            this.CtrlLab_Probe.AutoSize = true;
            this.CtrlLab_Probe.Location = new System.Drawing.Point(10, 27);
            this.CtrlLab_Probe.Name = "CtrlLab_Probe";
            this.CtrlLab_Probe.Size = new System.Drawing.Size(29, 12);
            this.CtrlLab_Probe.TabIndex = 0;
            this.CtrlLab_Probe.Text = "测头";
            // 
            // CtrlBut_Cancel
            // 
            this.CtrlBut_Cancel.Location = new System.Drawing.Point(88, 148);
            this.CtrlBut_Cancel.Name = "CtrlBut_Cancel";
            this.CtrlBut_Cancel.Size = new System.Drawing.Size(75, 23);
            this.CtrlBut_Cancel.TabIndex = 2;
            this.CtrlBut_Cancel.Text = "取消";
            this.CtrlBut_Cancel.UseVisualStyleBackColor = true;
            this.CtrlBut_Cancel.Click += new System.EventHandler(this.CtrlBut_Cancel_Click);
            // 
            // CtrlTB_PointName
            // 
            this.CtrlTB_PointName.AllowReturn = false;
            this.CtrlTB_PointName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlTB_PointName.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlTB_PointName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlTB_PointName.CheckType = ReDrawBaseControl.model.enumTBType.NONE;
            this.CtrlTB_PointName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlTB_PointName.Location = new System.Drawing.Point(10, 7);
            this.CtrlTB_PointName.Multiline = true;
            this.CtrlTB_PointName.Name = "CtrlTB_PointName";
            this.CtrlTB_PointName.ReadOnly = true;
            this.CtrlTB_PointName.Size = new System.Drawing.Size(224, 23);
            this.CtrlTB_PointName.TabIndex = 0;
            this.CtrlTB_PointName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CtrlTB_PointName.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlTB_PointName.WordWrap = false;
            // 
            // Form_EM_ModifyPntInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 175);
            this.Controls.Add(this.CtrlBut_Cancel);
            this.Controls.Add(this.CtrlGB_ModifyPara);
            this.Controls.Add(this.CtrlTB_PointName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EM_ModifyPntInfo";
            this.ShowIcon = false;
            this.Text = "修改点信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EM_ModifyPntInfo_FormClosing);
            this.CtrlGB_ModifyPara.ResumeLayout(false);
            this.CtrlGB_ModifyPara.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReDrawBaseControl.CustomTextBox CtrlTB_PointName;
        private System.Windows.Forms.GroupBox CtrlGB_ModifyPara;
        private System.Windows.Forms.Label CtrlLab_SafePlane;
        private System.Windows.Forms.Label CtrlLab_Probe;
        private System.Windows.Forms.ComboBox CtrlComB_SafePlane;
        private System.Windows.Forms.ComboBox CtrlComB_Probe;
        private System.Windows.Forms.Button CtrlBut_Modify;
        private System.Windows.Forms.Button CtrlBut_Preview;
        private System.Windows.Forms.Button CtrlBut_Cancel;
        private System.Windows.Forms.ToolTip toolTip_btnToolTip;
    }
}
