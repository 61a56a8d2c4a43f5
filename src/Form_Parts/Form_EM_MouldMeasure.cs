/*
 * Code-behind for the mould measurement window laid out in the designer partial. It loads
 * localized text on Load, keeps the colour checkboxes and colour swatch boxes enabled in step with
 * the "use colour plane" option, and hides the window instead of closing it. Closing by the title
 * bar, the cancel button or Escape all end with the form hidden, so the same instance and what was
 * typed into it remain for the next showing. Enabling works on two levels: the plane checkbox
 * gates colour checkboxes 1–4, and each colour checkbox gates its own swatch.
 */
using System;
using System.Windows.Forms;
using Inspect_Model;
using Inspect_BLL;
using Inspect_DAL;
using Language_Interface;
using ReDrawBaseControl;
using ElementCalculate;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_MouldMeasure : Form
    {
        /// <summary>
        /// Hands the form's name, the form itself and the shared tooltip to the language interface
        /// so captions and tooltip texts are replaced; CPubData.bIsWriteXml and the final true are
        /// passed through unchanged.
        /// </summary>
        private void Language_Load()
        {
            CPubData.LanguageInterface.SetFormLanguage(this.Name.ToString(), this, toolTip_btnToolTip, CPubData.bIsWriteXml, true);
        }
        public Form_EM_MouldMeasure()
        {
            // Must run first: it creates every control field the handlers below read, and it wires
            // those handlers to their events.
            InitializeComponent();
        }

        private void Form_EM_MouldMeasure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-initiated close is turned into a hide; other reasons, such as
            // application exit or Windows shutting down, pass through and the form really closes.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
        /// <summary>
        /// Runs on Load rather than in the constructor, so localization happens when the form is
        /// first shown, after all controls exist; hiding keeps the handle, so it is not repeated on
        /// later showings.
        /// </summary>
        private void Form_EM_MouldMeasure_Load(object sender, EventArgs e)
        {
            this.Language_Load();
        }
        private void CtrlBtn_Cancle_Click(object sender, EventArgs e)
        {
            // Same result as the close box: the window is hidden and keeps its state.
            this.Visible = false;
        }
        private void CtrlBtn_Apply_Click(object sender, EventArgs e)
        { 
        }

        private void CtrlBtn_CoordinateAutomaticAnalyse_Click(object sender, EventArgs e)
        {
        }

        private void CtrlBtn_CoordinateSelectPlaneCoordinate_Click(object sender, EventArgs e)
        {
        }

        private void CtrlCB_CoordinateManualPickPoint_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CtrlDGV_CoordinatePoint_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void CtrlBtn_MeasureAutomaticAnalyse_Click(object sender, EventArgs e)
        {
        }

        private void CtrlBtn_MeasureoptimizePath_Click(object sender, EventArgs e)
        {
        }

        private void CtrlCB_MeasureManualPickPoint_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CtrlDGV_MeasurePoint_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        } 

        #region 测量颜色设置
        /// <summary>
        /// 用颜色面复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColorPlane_CheckedChanged(object sender, EventArgs e)
        {
            // Plane off disables colour checkboxes 1–4 and swatches 1–4. Plane on re-enables the
            // checkboxes and enables each swatch only where its checkbox is still checked.
            // Example: colour 2 checked and colour 3 unchecked; untick then tick the plane option,
            // and swatch 2 ends up enabled while swatch 3 stays disabled.
            bool bISUsed = CtrlCB_MeasureUseColorPlane.Checked;
            this.CtrlCB_MeasureUseColor1.Enabled = bISUsed;
            this.CtrlCB_MeasureUseColor2.Enabled = bISUsed;
            this.CtrlCB_MeasureUseColor3.Enabled = bISUsed;
            this.CtrlCB_MeasureUseColor4.Enabled = bISUsed;
            if (bISUsed && CtrlCB_MeasureUseColor1.Checked)
            {
                this.CtrlPB_Color1.Enabled = true;
            }
            else
            {
                this.CtrlPB_Color1.Enabled = false;
            }
            if (bISUsed && CtrlCB_MeasureUseColor2.Checked)
            {
                this.CtrlPB_Color2.Enabled = true;
            }
            else
            {
                this.CtrlPB_Color2.Enabled = false;
            }
            if (bISUsed && CtrlCB_MeasureUseColor3.Checked)
            {
                this.CtrlPB_Color3.Enabled = true;
            }
            else
            {
                this.CtrlPB_Color3.Enabled = false;
            }
            if (bISUsed && CtrlCB_MeasureUseColor4.Checked)
            {
                this.CtrlPB_Color4.Enabled = true;
            }
            else
            {
                this.CtrlPB_Color4.Enabled = false;
            }
        }
        /// <summary>
        /// 颜色1复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColor1_CheckedChanged(object sender, EventArgs e)
        {
            // Looks only at its own checkbox, not at the plane option; that matches the plane
            // handler as long as this checkbox stays disabled while the plane option is off.
            bool bIsUsed = this.CtrlCB_MeasureUseColor1.Checked;
            this.CtrlPB_Color1.Enabled = bIsUsed;
        }
        /// <summary>
        /// 颜色1点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPB_Color1_Click(object sender, EventArgs e)
        {
            // Requires both the plane option and colour 1 to be on, the same two conditions under
            // which the plane handler enables this swatch.
            if (this.CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (this.CtrlCB_MeasureUseColor1.Checked)
                {
                   
                }
            }
        }
        /// <summary>
        /// 颜色2复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColor2_CheckedChanged(object sender, EventArgs e)
        {
            bool bIsUsed = this.CtrlCB_MeasureUseColor2.Checked;
            this.CtrlPB_Color2.Enabled = bIsUsed;

        }
        /// <summary>
        /// 颜色2点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPB_Color2_Click(object sender, EventArgs e)
        {
            // Same double check as colour 1, for colour 2.
            if (this.CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (this.CtrlCB_MeasureUseColor2.Checked)
                {
                   
                }
            }
        }
        /// <summary>
        /// 颜色3复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColor3_CheckedChanged(object sender, EventArgs e)
        {
            bool bIsUsed = this.CtrlCB_MeasureUseColor3.Checked;
            this.CtrlPB_Color3.Enabled = bIsUsed;
        }
        /// <summary>
        /// 颜色3点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPB_Color3_Click(object sender, EventArgs e)
        {
            if (this.CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (this.CtrlCB_MeasureUseColor3.Checked)
                {
                   
                }
            }
        }
        /// <summary>
        /// 颜色4复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColor4_CheckedChanged(object sender, EventArgs e)
        {
            bool bIsUsed = this.CtrlCB_MeasureUseColor4.Checked;
            this.CtrlPB_Color4.Enabled = bIsUsed;
        }
        /// <summary>
        /// 颜色4点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPB_Color4_Click(object sender, EventArgs e)
        {
            if (this.CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (this.CtrlCB_MeasureUseColor4.Checked)
                {
                  
                }
            }
        }
        /// <summary>
        /// 颜色5复选框修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlCB_MeasureUseColor5_CheckedChanged(object sender, EventArgs e)
        {
            // Colour 5's checkbox is outside the set the plane handler toggles, so this handler
            // alone decides whether swatch 5 is enabled.
            bool bIsUsed = this.CtrlCB_MeasureUseColor5.Checked;
            this.CtrlPB_Color5.Enabled = bIsUsed;
        }
        /// <summary>
        /// 颜色5点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPB_Color5_Click(object sender, EventArgs e)
        {
            if (this.CtrlCB_MeasureUseColorPlane.Checked)
            {
                if (this.CtrlCB_MeasureUseColor5.Checked)
                {
                   
                }
            }
        }
        #endregion
        private void Form_EM_MouldMeasure_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is not set, so this fires only while the form itself, not a child
            // control, has focus. Close then reaches FormClosing as a user close, and the form is
            // hidden.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
