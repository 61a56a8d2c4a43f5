namespace ElectordAnalies.Form_Parts
{
    partial class Form_InputText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ReDrawBaseControl.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new ReDrawBaseControl.TTextBoxBorderRenderStyle();
            this.CtrlBtn_IT_TB_InputData = new ReDrawBaseControl.CustomTextBox();
            this.CtrlBtn_IT_Apply = new System.Windows.Forms.Button();
            this.CtrlBtn_IT_Cancle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CtrlBtn_IT_TB_InputData
            // 
            this.CtrlBtn_IT_TB_InputData.AllowReturn = false;
            this.CtrlBtn_IT_TB_InputData.BackColor = System.Drawing.Color.White;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlBtn_IT_TB_InputData.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlBtn_IT_TB_InputData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlBtn_IT_TB_InputData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.CtrlBtn_IT_TB_InputData.CheckType = ReDrawBaseControl.model.enumTBType.字符串;
            this.CtrlBtn_IT_TB_InputData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlBtn_IT_TB_InputData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CtrlBtn_IT_TB_InputData.Location = new System.Drawing.Point(26, 23);
            this.CtrlBtn_IT_TB_InputData.ModifiableColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.CtrlBtn_IT_TB_InputData.Multiline = true;
            this.CtrlBtn_IT_TB_InputData.Name = "CtrlBtn_IT_TB_InputData";
            this.CtrlBtn_IT_TB_InputData.Size = new System.Drawing.Size(337, 21);
            this.CtrlBtn_IT_TB_InputData.TabIndex = 0;
            this.CtrlBtn_IT_TB_InputData.TextMargin = new System.Windows.Forms.Padding(1);
            this.CtrlBtn_IT_TB_InputData.WordWrap = false;
            // 
            // CtrlBtn_IT_Apply
            // 
            this.CtrlBtn_IT_Apply.Location = new System.Drawing.Point(224, 57);
            this.CtrlBtn_IT_Apply.Name = "CtrlBtn_IT_Apply";
            this.CtrlBtn_IT_Apply.Size = new System.Drawing.Size(139, 33);
            this.CtrlBtn_IT_Apply.TabIndex = 1;
            this.CtrlBtn_IT_Apply.Text = "确定";
            this.CtrlBtn_IT_Apply.UseVisualStyleBackColor = true;
            this.CtrlBtn_IT_Apply.Click += new System.EventHandler(this.CtrlBtn_IT_Apply_Click);
            // 
            // CtrlBtn_IT_Cancle
            // 
            this.CtrlBtn_IT_Cancle.Location = new System.Drawing.Point(26, 57);
            this.CtrlBtn_IT_Cancle.Name = "CtrlBtn_IT_Cancle";
            this.CtrlBtn_IT_Cancle.Size = new System.Drawing.Size(139, 33);
            this.CtrlBtn_IT_Cancle.TabIndex = 1;
            this.CtrlBtn_IT_Cancle.Text = "取消";
            this.CtrlBtn_IT_Cancle.UseVisualStyleBackColor = true;
            this.CtrlBtn_IT_Cancle.Click += new System.EventHandler(this.CtrlBtn_IT_Cancle_Click);
            // 
            // Form_InputText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 102);
            this.Controls.Add(this.CtrlBtn_IT_Cancle);
            this.Controls.Add(this.CtrlBtn_IT_Apply);
            this.Controls.Add(this.CtrlBtn_IT_TB_InputData);
            this.Name = "Form_InputText";
            this.Text = "输入数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_InputText_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReDrawBaseControl.CustomTextBox CtrlBtn_IT_TB_InputData;
        private System.Windows.Forms.Button CtrlBtn_IT_Apply;
        private System.Windows.Forms.Button CtrlBtn_IT_Cancle;
    }
}
