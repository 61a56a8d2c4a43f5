/*
 * Collects one line of text from the user: the caller presets sInputData, Load copies it into the
 * box, and Apply writes the trimmed result back with DialogResult.OK, while Cancel only sets
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_InputText : Form
    {
        /// <summary>
        /// Read by the caller after the dialog ends; it stays empty until preset or applied.
        /// </summary>
        public string sInputData { get; set; } = "";
        public Form_InputText()
        {
            InitializeComponent();
            // Shows the text the caller presets.
            Load += (s, e) => CtrlBtn_IT_TB_InputData.Text = sInputData;
        }
        /// <summary>
        /// 设置当前窗里的标题
        /// </summary>
        /// <param name="sTitle"></param>
        public void SetFormTitle(string sTitle)
        {
            this.Text = sTitle;
        }

        private void CtrlBtn_IT_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void CtrlBtn_IT_Apply_Click(object sender, EventArgs e)
        {
            // Trimming turns "  AB " into "AB"; sInputData changes only here, so after Cancel it
            // keeps the preset value.
            this.sInputData = this.CtrlBtn_IT_TB_InputData.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Form_InputText_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Visible = false;
            }
        }
    }
}
