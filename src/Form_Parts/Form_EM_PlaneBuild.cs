/*
 * A dialog that lists picked plane entities in a numbered grid and asks the server interface to
 * analyse them, either as an abutment box (at least five rows) or as a coordinate system (at least
 * three rows). It also holds an apex height and a mesa height taken from picked points, and pushes
 * them to the server only when apex is not below mesa. SetIserverFunction must run before the form
 * is first shown, because the VisibleChanged handler and nearly every button handler call
 * cServerFunction. Each time the form becomes visible it returns to plane selection and clears the
 * grid, the CAD data and both heights. A user close hides the form instead of destroying it, so
 * the same instance is reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inspect_Model;
using Inspect_DAL;
using ReDrawBaseControl;
using ReDrawBaseControl.model;

namespace ElectordAnalies.Form_Parts
{
    public class Form_EM_PlaneBuild : Form
    {
        /// <summary>
        /// Stays null until SetIserverFunction runs; no handler null-checks it.
        /// </summary>
        protected IServerFunction cServerFunction = null;

        /// <summary>
        /// Optional: of all the handlers, only CtrlBtn_AnalysisMesa_Click uses it, and it checks
        /// for null first.
        /// </summary>
        protected Form_EM_ElectordMeasure cOwnerForm = null;

        /// <summary>
        /// Call this before showing the form, since VisibleChanged immediately calls
        /// changeSelectType on the server.
        /// </summary>
        public void SetIserverFunction(IServerFunction server, Form_EM_ElectordMeasure cOwner)
        {
            cServerFunction = server;
            cOwnerForm = cOwner;
        }

        public Form_EM_PlaneBuild()
        {
            InitializeComponent();

            // These two controls are laid out by the designer but this class never makes them
            // visible again.
            this.CtrlBtn_ManulaPnts.Visible = false;
            this.CtrlTB_TheoryHeigh.Visible = false;
        }

        //自己指定的函数
        public Del_SuccessCloseForm fpSuccessCloseForm = null;

        /// <summary>
        /// Called with the R, G and B bytes of the colour swatch; not null-checked, so it must be
        /// assigned before the colour button is clicked.
        /// </summary>
        public Del_DisplayEntityColor fpDisplayEntityColor = null;

        /// <summary>
        /// Invoked only from FormClosing on a user close, after the CAD data is deleted; not
        /// null-checked.
        /// </summary>
        public Del_CloseForm fpCloseForm = null;
        private void Language_Load()
        {
            // The form's Name is the language key, and the tooltip component is passed so button
            // tooltips are translated along with the control texts.
            CPubData.LanguageInterface.SetFormLanguage(Name.ToString(), this, toolTip_btnToolTip, CPubData.bIsWriteXml, true);
        }
        private void Form_EM_PlaneBuild_Load(object sender, EventArgs e)
        {
            Language_Load();
        }

        /// <summary>
        /// The target box is chosen by which one is Enabled, as set by the Apex and Mesa buttons,
        /// and Apex is tested first. For example, with mesa at 5.0 and Apex active, dz 3.0 shows an
        /// error, returns -2 and leaves the box unchanged. With apex at 10 and Mesa active, dz 12
        /// returns -3. It returns 0 when the value is stored, and also when neither box is enabled.
        /// </summary>
        public int AddPickPoint(double dz)
        {
            string sMessage = "";
            if (CtrlTB_Apex.Enabled)
            {
                double dMesadz = CPubData.ToDouble(CtrlTB_Mesa.Text);
                if (dz < dMesadz)
                {
                    sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                          enumToopTipKey.HIGHSTANDARDVALUEDEFECT.ToString(),
                          "顶端值不能小于基台值，请重新拾取");

                    CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                    return -2;
                }
                CtrlTB_Apex.Text = dz.ToString(CPubData.ShowNumber);
            }
            else if (CtrlTB_Mesa.Enabled)
            {
                double dApexdz = CPubData.ToDouble(CtrlTB_Apex.Text);
                if (dz > dApexdz)
                {
                    sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                          enumToopTipKey.HIGHSTANDARDVALUEDEFECT.ToString(),
                          "顶端值不能小于基台值，请重新拾取");

                    CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                    return -3;
                }
                CtrlTB_Mesa.Text = dz.ToString(CPubData.ShowNumber);
            }
            return 0;
        }
        /// <summary>
        /// The new order number is the last row's first cell plus one, not the row count. So with
        /// rows 1, 2, 3, deleting row 2 and adding again gives 4, and numbers never reuse gaps
        /// until the grid is cleared.
        /// </summary>
        public void addPickEntityKey(string sKey)
        {
            int nCount = CtrlDGV_ProList.Rows.Count;
            string sOrder = "1";

            if (nCount > 0)
            {
                sOrder = (CPubData.ToInt(CtrlDGV_ProList.Rows[nCount - 1].Cells[0].Value.ToString()) + 1).ToString();
            }

            int nIndex = CtrlDGV_ProList.Rows.Add();
            this.CtrlDGV_ProList.Rows[nIndex].Cells[0].Value = sOrder;
            this.CtrlDGV_ProList.Rows[nIndex].Cells[1].Value = sKey;
        }

        /// <summary>
        /// The swatch is updated only when the dialog returns OK; cancelling keeps the previous
        /// colour.
        /// </summary>
        private void CtrlPB_Color_Click(object sender, EventArgs e)
        {
            if (this.CtrlColorDia_ColorDialog.ShowDialog() == DialogResult.OK)
            {
                PictureBox cPB = sender as PictureBox;
                cPB.BackColor = this.CtrlColorDia_ColorDialog.Color;
            }
        }
        private void CtrlBtn_AddColor_Click(object sender, EventArgs e)
        {
            Color cColor = this.CtrlPB_Color.BackColor;

            // The colour sent is whatever the swatch currently shows, so the user must pick it
            // beforehand.
            this.fpDisplayEntityColor(cColor.R, cColor.G, cColor.B);
        }

        private void CtrlBtn_ChoosePlane_Click(object sender, EventArgs e)
        {
            cServerFunction.changeSelectType(enumSelectType.Plane);
        }

        /// <summary>
        /// Requires at least five grid rows before calling the server. A result of 0 reports
        /// success with 0 and closes the form. Any other result shows an error and leaves the form
        /// open with its rows intact, so the user can adjust the selection and retry.
        /// </summary>
        private void CtrlBtn_AnalysisAbutmentSize_Click(object sender, EventArgs e)
        {
            //分析底座参数信息，至少需要5面
            int nCount = this.CtrlDGV_ProList.RowCount;
            if (5 > nCount)
            {
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                               enumToopTipKey.THESELECTIONLESSFIVEENTITY.ToString(),
                               "选择的实体太少，请至少选择五个实体面");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                return;
            }
            int nRes = cServerFunction.Electord_AnalzieBox(true, false);

            if (0 == nRes)// 正常退出
            {
                fpSuccessCloseForm(0);
                this.Close();
            }
            else              
            {
                //参数分析错误，请查证选择面是否正常！
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                                 enumToopTipKey.THESELECTIONLESSFIVEENTITY.ToString(),
                                 "参数分析错误，请查证选择面是否正常！");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
            }           
        }

        /// <summary>
        /// Requires at least three rows. The checkbox state is passed to the server, and on success
        /// the value handed to fpSuccessCloseForm is the CtrlTB_MatherDis number when the box is
        /// checked, otherwise 0.0.
        /// </summary>
        private void CtrlBtn_AnalysisPcs_Click(object sender, EventArgs e)
        {
            double dMeasureTablez = 0.0;
            int nRes;
            //分析坐标系，至少需要3面
            int nCount = this.CtrlDGV_ProList.RowCount;
            if (3 > nCount)
            {
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                               enumToopTipKey.THESELECTIONLESSFIVEENTITY.ToString(),
                               "选择的实体太少，请至少选择三个实体面");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                return;
            }
            nRes = cServerFunction.Electord_AnalzieBox(false, this.CtrlCB_Measure_Table.Checked);

            if (0 == nRes)// 正常退出
            {
                if (this.CtrlCB_Measure_Table.Checked)// 测机器台面
                {
                    dMeasureTablez = CPubData.ToDouble(this.CtrlTB_MatherDis.Text);                 
                }

                fpSuccessCloseForm(dMeasureTablez);
                this.Close();
            }
            else             
            {
                //参数分析错误，请查证选择面是否正常！
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                                 enumToopTipKey.THESELECTIONLESSFIVEENTITY.ToString(),
                                 "参数分析错误，请查证选择面是否正常！");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
            }
        }
        //应用
        private void CtrlBtn_Apply_Click(object sender, EventArgs e)
        {
            // Equal values pass the check: apex 10 with mesa 10 is sent, while apex 9 with mesa 10
            // is rejected before the server is called.
            double dTop = CPubData.ToDouble(this.CtrlTB_Apex.Text.ToString());
            double dBotom = CPubData.ToDouble(CtrlTB_Mesa.Text.ToString());

            //顶端值小于台面值
            if (dTop < dBotom)
            {
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                           enumToopTipKey.DATANOTCORRECT.ToString(),
                           "数据不正确:顶部值必须大于台面值");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                return;
            }
            //设置盒子的值
            cServerFunction.Electord_SetBoxData(dTop, dBotom);
        }

        //清空
        private void CtrlBtn_Clear_Click(object sender, EventArgs e)
        {
            // This is the same server call used by ReSet and FormClosing, paired here with
            // emptying the grid so the list and the server stay in step.
            cServerFunction.Electord_DeleteCAD(-1, true);
            this.CtrlDGV_ProList.Rows.Clear();
        }

        //删除
        private void CtrlBtn_Delete_Click(object sender, EventArgs e)
        {
            // Each selected row's current grid Index is sent to the server just before that row is
            // removed. This only lines up if the server keeps its entities in the same order as
            // the grid rows.
            int nSelCount = this.CtrlDGV_ProList.SelectedRows.Count;
            if (nSelCount > 0)
            {
                for (int i = nSelCount - 1; i >= 0; i--)
                {
                    DataGridViewRow cGvr = this.CtrlDGV_ProList.SelectedRows[i];
                    cServerFunction.Electord_DeleteCAD(cGvr.Index, false);
                    this.CtrlDGV_ProList.Rows.Remove(cGvr);
                }
            }
        }

        private void CtrlBtn_Apex_Click(object sender, EventArgs e)
        {
            // Enabling only the apex box makes AddPickPoint write the next picked point's height
            // there.
            cServerFunction.changeSelectType(enumSelectType.picPoint);
            this.CtrlTB_Apex.Enabled = true;
            this.CtrlTB_Mesa.Enabled = false;
        }

        private void CtrlBtn_Mesa_Click(object sender, EventArgs e)
        {
            // Mirror of the Apex button: only the mesa box stays enabled, so picks land in it.
            cServerFunction.changeSelectType(enumSelectType.picPoint);
            this.CtrlTB_Mesa.Enabled = true;
            this.CtrlTB_Apex.Enabled = false;
        }

        private void Form_EM_PlaneBuild_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is hidden, so its fields and delegates
            // survive for the next showing. Other close reasons, such as application shutdown,
            // fall through and close normally without deleting CAD data.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                // 删除模型等数据           
                cServerFunction.Electord_DeleteCAD(-1, true);
                e.Cancel = true;
                this.Visible = false;

                fpCloseForm();
            }
        }

        private void Form_EM_PlaneBuild_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every change of visibility, but acts only when the form appears, so hiding
            // it in FormClosing does not trigger a second reset.
            if (this.Visible)
            {
                cServerFunction.changeSelectType(enumSelectType.Plane);                
                ReSet();
            }
        }
        /// <summary>
        /// The Enabled state of the apex and mesa boxes is not reset, so whichever box was last
        /// chosen still receives picks after the form is shown again.
        /// </summary>
        private void ReSet()
        {
            cServerFunction.Electord_DeleteCAD(-1, true);
            this.CtrlDGV_ProList.Rows.Clear();
            this.CtrlTB_Apex.Text = 0.ToString(CPubData.ShowNumber);

            this.CtrlTB_Mesa.Text = 0.ToString(CPubData.ShowNumber);

            this.CtrlCB_Measure_Table.Checked = false;
        }

        /// <summary>
        /// Applies the same apex-versus-mesa check as the Apply button, then asks the owner form to
        /// analyse with -2 when the machine-table box is checked and -1 otherwise. It then closes
        /// without calling fpSuccessCloseForm.
        /// </summary>
        private void CtrlBtn_AnalysisMesa_Click(object sender, EventArgs e)
        {
            double dTop = CPubData.ToDouble(CtrlTB_Apex.Text.ToString());
            double dBotom = CPubData.ToDouble(CtrlTB_Mesa.Text.ToString());
            //顶端值小于台面值
            if (dTop < dBotom)
            {
                string sMessage = CPubData.LanguageInterface.GetFormToolTip(enumModuleName.inspect_electord_measureform.ToString(),
                           enumToopTipKey.DATANOTCORRECT.ToString(),
                           "数据不正确:顶部值必须大于台面值");
                CPubData.fpShowException(new CExceptionBase(enumExcType.UnKnowException, sMessage, ""));
                return;
            }
            //设置盒子的值
            cServerFunction.Electord_SetBoxData(dTop, dBotom);

            if (null != cOwnerForm)
            {
                if (this.CtrlCB_Measure_Table.Checked)// 测机器台面
                {
                    cOwnerForm.AnalizePcsBottom(-2);
                }
                else
                {
                    cOwnerForm.AnalizePcsBottom(-1);
                }
            }

            this.Close();
        }

        /// <summary>
        /// Holds the tooltip component so that Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox CtrlGB_PlaneColor;
        private CustomButton CtrlBtn_AddColor;
        private PictureBox CtrlPB_Color;
        private Label CtrlLab_Color;
        private DataGridView CtrlDGV_ProList;
        private CustomButton CtrlBtn_AnalysisAbutmentSize;
        private CustomButton CtrlBtn_ChoosePlane;
        private CustomCheckBox CtrlCB_Measure_Table;
        private CustomButton CtrlBtn_Clear;
        private CustomButton CtrlBtn_Delete;
        private GroupBox CtrlGB_CheckMeaSize;
        private CustomButton CtrlBtn_Mesa;
        private CustomTextBox CtrlTB_Mesa;
        private CustomTextBox CtrlTB_Apex;
        private CustomButton CtrlBtn_Apply;
        private CustomButton CtrlBtn_AnalysisPcs;
        private CustomButton CtrlBtn_Apex;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn Project;
        private ColorDialog CtrlColorDia_ColorDialog;
        private CustomButton CtrlBtn_AnalysisMesa;
        public ToolTip toolTip_btnToolTip;
        private Button CtrlBtn_ManulaPnts;
        private CustomTextBox CtrlTB_TheoryHeigh;
        private CustomTextBox CtrlTB_MatherDis;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it wires every click, Load, FormClosing and VisibleChanged handler, and
        /// gives the apex, mesa and CtrlTB_MatherDis boxes an initial text of "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new TTextBoxBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EM_PlaneBuild));
            TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle3 = new TTextBoxBorderRenderStyle();
            TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle4 = new TTextBoxBorderRenderStyle();
            this.CtrlGB_PlaneColor = new GroupBox();
            this.CtrlBtn_ManulaPnts = new Button();
            this.CtrlTB_TheoryHeigh = new CustomTextBox();
            this.CtrlLab_Color = new Label();
            this.CtrlPB_Color = new PictureBox();
            this.CtrlBtn_AddColor = new CustomButton();
            this.CtrlDGV_ProList = new DataGridView();
            this.No = new DataGridViewTextBoxColumn();
            this.Project = new DataGridViewTextBoxColumn();
            this.CtrlBtn_AnalysisAbutmentSize = new CustomButton();
            this.CtrlBtn_ChoosePlane = new CustomButton();
            this.CtrlCB_Measure_Table = new CustomCheckBox();
            this.CtrlBtn_Clear = new CustomButton();
            this.CtrlBtn_Delete = new CustomButton();
            this.CtrlGB_CheckMeaSize = new GroupBox();
            this.CtrlBtn_AnalysisMesa = new CustomButton();
            this.CtrlBtn_Apex = new CustomButton();
            this.CtrlBtn_Apply = new CustomButton();
            this.CtrlTB_Mesa = new CustomTextBox();
            this.CtrlTB_Apex = new CustomTextBox();
            this.CtrlBtn_Mesa = new CustomButton();
            this.CtrlBtn_AnalysisPcs = new CustomButton();
            this.CtrlColorDia_ColorDialog = new ColorDialog();
            this.toolTip_btnToolTip = new ToolTip(this.components);
            this.CtrlTB_MatherDis = new CustomTextBox();
            this.label1 = new Label();
            this.CtrlGB_PlaneColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_ProList)).BeginInit();
            this.CtrlGB_CheckMeaSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlGB_PlaneColor
            // 
            this.CtrlGB_PlaneColor.BackColor = Color.FromArgb(232, 233, 237);
            this.CtrlGB_PlaneColor.Controls.Add(this.CtrlBtn_ManulaPnts);
            this.CtrlGB_PlaneColor.Controls.Add(this.CtrlTB_TheoryHeigh);
            this.CtrlGB_PlaneColor.Controls.Add(this.CtrlLab_Color);
            this.CtrlGB_PlaneColor.Controls.Add(this.CtrlPB_Color);
            this.CtrlGB_PlaneColor.Controls.Add(this.CtrlBtn_AddColor);
            this.CtrlGB_PlaneColor.Location = new Point(2, 1);
            this.CtrlGB_PlaneColor.Name = "CtrlGB_PlaneColor";
            this.CtrlGB_PlaneColor.Size = new Size(280, 43);
            this.CtrlGB_PlaneColor.TabIndex = 3;
            this.CtrlGB_PlaneColor.TabStop = false;
            this.CtrlGB_PlaneColor.Text = "给面着色";
            // 
            // CtrlBtn_ManulaPnts
            // 
            this.CtrlBtn_ManulaPnts.Location = new Point(146, 15);
            this.CtrlBtn_ManulaPnts.Name = "CtrlBtn_ManulaPnts";
            this.CtrlBtn_ManulaPnts.Size = new Size(40, 23);
            this.CtrlBtn_ManulaPnts.TabIndex = 9;
            this.CtrlBtn_ManulaPnts.Text = "Apply";
            this.CtrlBtn_ManulaPnts.UseVisualStyleBackColor = true;
            // 
            // CtrlTB_TheoryHeigh
            // 
            this.CtrlTB_TheoryHeigh.AllowReturn = false;
            this.CtrlTB_TheoryHeigh.BackColor = Color.White;
            tTextBoxBorderRenderStyle1.LineColor = Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.CtrlTB_TheoryHeigh.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.CtrlTB_TheoryHeigh.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlTB_TheoryHeigh.CheckType = default(enumTBType);
            this.CtrlTB_TheoryHeigh.ForeColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_TheoryHeigh.ImeMode = ImeMode.NoControl;
            this.CtrlTB_TheoryHeigh.Location = new Point(10, 16);
            this.CtrlTB_TheoryHeigh.ModifiableColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_TheoryHeigh.Multiline = true;
            this.CtrlTB_TheoryHeigh.Name = "CtrlTB_TheoryHeigh";
            this.CtrlTB_TheoryHeigh.Size = new Size(58, 22);
            this.CtrlTB_TheoryHeigh.TabIndex = 8;
            this.CtrlTB_TheoryHeigh.TextMargin = new Padding(1);
            this.CtrlTB_TheoryHeigh.WordWrap = false;
            // 
            // CtrlLab_Color
            // 
            this.CtrlLab_Color.AutoSize = true;
            this.CtrlLab_Color.Location = new Point(39, 22);
            this.CtrlLab_Color.Name = "CtrlLab_Color";
            this.CtrlLab_Color.Size = new Size(29, 12);
            this.CtrlLab_Color.TabIndex = 7;
            this.CtrlLab_Color.Text = "颜色";
            this.CtrlLab_Color.TextAlign = ContentAlignment.TopCenter;
            // 
            // CtrlPB_Color
            // 
            this.CtrlPB_Color.BackColor = Color.FromArgb(192, 192, 0);
            this.CtrlPB_Color.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlPB_Color.Location = new Point(77, 16);
            this.CtrlPB_Color.Name = "CtrlPB_Color";
            this.CtrlPB_Color.Size = new Size(67, 22);
            this.CtrlPB_Color.TabIndex = 6;
            this.CtrlPB_Color.TabStop = false;
            this.CtrlPB_Color.Click += new EventHandler(this.CtrlPB_Color_Click);
            // 
            // CtrlBtn_AddColor
            // 
            this.CtrlBtn_AddColor.Cursor = Cursors.Hand;
            this.CtrlBtn_AddColor.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_AddColor.FlatStyle = FlatStyle.System;
            this.CtrlBtn_AddColor.Image = ((Image)(resources.GetObject("CtrlBtn_AddColor.Image")));
            this.CtrlBtn_AddColor.Location = new Point(189, 16);
            this.CtrlBtn_AddColor.Name = "CtrlBtn_AddColor";
            this.CtrlBtn_AddColor.Size = new Size(83, 22);
            this.CtrlBtn_AddColor.TabIndex = 5;
            this.CtrlBtn_AddColor.Text = "着色";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_AddColor, "着色");
            this.CtrlBtn_AddColor.UseVisualStyleBackColor = true;
            this.CtrlBtn_AddColor.Click += new EventHandler(this.CtrlBtn_AddColor_Click);
            // 
            // CtrlDGV_ProList
            // 
            this.CtrlDGV_ProList.AllowUserToAddRows = false;
            this.CtrlDGV_ProList.AllowUserToDeleteRows = false;
            this.CtrlDGV_ProList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CtrlDGV_ProList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.CtrlDGV_ProList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.CtrlDGV_ProList.BackgroundColor = SystemColors.Control;
            this.CtrlDGV_ProList.BorderStyle = BorderStyle.None;
            this.CtrlDGV_ProList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlDGV_ProList.Columns.AddRange(new DataGridViewColumn[] {
            this.No,
            this.Project});
            this.CtrlDGV_ProList.Cursor = Cursors.Arrow;
            this.CtrlDGV_ProList.Location = new Point(2, 48);
            this.CtrlDGV_ProList.Name = "CtrlDGV_ProList";
            this.CtrlDGV_ProList.ReadOnly = true;
            this.CtrlDGV_ProList.RowHeadersVisible = false;
            this.CtrlDGV_ProList.RowTemplate.Height = 20;
            this.CtrlDGV_ProList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CtrlDGV_ProList.Size = new Size(186, 200);
            this.CtrlDGV_ProList.TabIndex = 4;
            // 
            // No
            // 
            this.No.FillWeight = 70F;
            this.No.HeaderText = "编号";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Project
            // 
            this.Project.FillWeight = 140F;
            this.Project.HeaderText = "项目";
            this.Project.Name = "Project";
            this.Project.ReadOnly = true;
            this.Project.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlBtn_AnalysisAbutmentSize
            // 
            this.CtrlBtn_AnalysisAbutmentSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_AnalysisAbutmentSize.Cursor = Cursors.Hand;
            this.CtrlBtn_AnalysisAbutmentSize.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_AnalysisAbutmentSize.FlatStyle = FlatStyle.System;
            this.CtrlBtn_AnalysisAbutmentSize.Image = ((Image)(resources.GetObject("CtrlBtn_AnalysisAbutmentSize.Image")));
            this.CtrlBtn_AnalysisAbutmentSize.Location = new Point(191, 69);
            this.CtrlBtn_AnalysisAbutmentSize.Name = "CtrlBtn_AnalysisAbutmentSize";
            this.CtrlBtn_AnalysisAbutmentSize.Size = new Size(85, 50);
            this.CtrlBtn_AnalysisAbutmentSize.TabIndex = 6;
            this.CtrlBtn_AnalysisAbutmentSize.Text = "分析基台范围（至少5面）";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_AnalysisAbutmentSize, "分析基台范围（至少5面）");
            this.CtrlBtn_AnalysisAbutmentSize.UseVisualStyleBackColor = true;
            this.CtrlBtn_AnalysisAbutmentSize.Click += new EventHandler(this.CtrlBtn_AnalysisAbutmentSize_Click);
            // 
            // CtrlBtn_ChoosePlane
            // 
            this.CtrlBtn_ChoosePlane.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_ChoosePlane.Cursor = Cursors.Hand;
            this.CtrlBtn_ChoosePlane.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_ChoosePlane.FlatStyle = FlatStyle.System;
            this.CtrlBtn_ChoosePlane.Image = ((Image)(resources.GetObject("CtrlBtn_ChoosePlane.Image")));
            this.CtrlBtn_ChoosePlane.Location = new Point(191, 49);
            this.CtrlBtn_ChoosePlane.Name = "CtrlBtn_ChoosePlane";
            this.CtrlBtn_ChoosePlane.Size = new Size(85, 20);
            this.CtrlBtn_ChoosePlane.TabIndex = 5;
            this.CtrlBtn_ChoosePlane.Text = "选择面";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_ChoosePlane, "选择面");
            this.CtrlBtn_ChoosePlane.UseVisualStyleBackColor = true;
            this.CtrlBtn_ChoosePlane.Click += new EventHandler(this.CtrlBtn_ChoosePlane_Click);
            // 
            // CtrlCB_Measure_Table
            // 
            this.CtrlCB_Measure_Table.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlCB_Measure_Table.AutoSize = true;
            this.CtrlCB_Measure_Table.BorderBgColor = Color.FromArgb(232, 233, 237);
            this.CtrlCB_Measure_Table.Cursor = Cursors.Hand;
            this.CtrlCB_Measure_Table.FontColor = Color.FromArgb(0, 0, 0);
            this.CtrlCB_Measure_Table.Location = new Point(197, 121);
            this.CtrlCB_Measure_Table.Name = "CtrlCB_Measure_Table";
            this.CtrlCB_Measure_Table.SelImg = ((Image)(resources.GetObject("CtrlCB_Measure_Table.SelImg")));
            this.CtrlCB_Measure_Table.Size = new Size(84, 16);
            this.CtrlCB_Measure_Table.TabIndex = 24;
            this.CtrlCB_Measure_Table.Text = "测机器台面";
            this.CtrlCB_Measure_Table.UnSelImg = ((Image)(resources.GetObject("CtrlCB_Measure_Table.UnSelImg")));
            this.CtrlCB_Measure_Table.UseVisualStyleBackColor = true;
            // 
            // CtrlBtn_Clear
            // 
            this.CtrlBtn_Clear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_Clear.Cursor = Cursors.Hand;
            this.CtrlBtn_Clear.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Clear.FlatStyle = FlatStyle.System;
            this.CtrlBtn_Clear.Image = ((Image)(resources.GetObject("CtrlBtn_Clear.Image")));
            this.CtrlBtn_Clear.Location = new Point(235, 224);
            this.CtrlBtn_Clear.Name = "CtrlBtn_Clear";
            this.CtrlBtn_Clear.Size = new Size(40, 25);
            this.CtrlBtn_Clear.TabIndex = 26;
            this.CtrlBtn_Clear.Text = "清空";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Clear, "清空");
            this.CtrlBtn_Clear.UseVisualStyleBackColor = true;
            this.CtrlBtn_Clear.Click += new EventHandler(this.CtrlBtn_Clear_Click);
            // 
            // CtrlBtn_Delete
            // 
            this.CtrlBtn_Delete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_Delete.Cursor = Cursors.Hand;
            this.CtrlBtn_Delete.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Delete.FlatStyle = FlatStyle.System;
            this.CtrlBtn_Delete.Image = ((Image)(resources.GetObject("CtrlBtn_Delete.Image")));
            this.CtrlBtn_Delete.Location = new Point(191, 224);
            this.CtrlBtn_Delete.Name = "CtrlBtn_Delete";
            this.CtrlBtn_Delete.Size = new Size(40, 25);
            this.CtrlBtn_Delete.TabIndex = 25;
            this.CtrlBtn_Delete.Text = "删除";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Delete, "删除");
            this.CtrlBtn_Delete.UseVisualStyleBackColor = true;
            this.CtrlBtn_Delete.Click += new EventHandler(this.CtrlBtn_Delete_Click);
            // 
            // CtrlGB_CheckMeaSize
            // 
            this.CtrlGB_CheckMeaSize.BackColor = Color.FromArgb(232, 233, 237);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlBtn_AnalysisMesa);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlBtn_Apex);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlBtn_Apply);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlTB_Mesa);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlTB_Apex);
            this.CtrlGB_CheckMeaSize.Controls.Add(this.CtrlBtn_Mesa);
            this.CtrlGB_CheckMeaSize.Location = new Point(2, 254);
            this.CtrlGB_CheckMeaSize.Name = "CtrlGB_CheckMeaSize";
            this.CtrlGB_CheckMeaSize.Size = new Size(280, 66);
            this.CtrlGB_CheckMeaSize.TabIndex = 27;
            this.CtrlGB_CheckMeaSize.TabStop = false;
            this.CtrlGB_CheckMeaSize.Text = "校正测量范围";
            // 
            // CtrlBtn_AnalysisMesa
            // 
            this.CtrlBtn_AnalysisMesa.FlatStyle = FlatStyle.System;
            this.CtrlBtn_AnalysisMesa.Image = ((Image)(resources.GetObject("CtrlBtn_AnalysisMesa.Image")));
            this.CtrlBtn_AnalysisMesa.Location = new Point(189, 15);
            this.CtrlBtn_AnalysisMesa.Name = "CtrlBtn_AnalysisMesa";
            this.CtrlBtn_AnalysisMesa.Size = new Size(83, 22);
            this.CtrlBtn_AnalysisMesa.TabIndex = 28;
            this.CtrlBtn_AnalysisMesa.Text = "分析台面";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_AnalysisMesa, "分析台面");
            this.CtrlBtn_AnalysisMesa.UseVisualStyleBackColor = true;
            this.CtrlBtn_AnalysisMesa.Click += new EventHandler(this.CtrlBtn_AnalysisMesa_Click);
            // 
            // CtrlBtn_Apex
            // 
            this.CtrlBtn_Apex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_Apex.Cursor = Cursors.Hand;
            this.CtrlBtn_Apex.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Apex.FlatStyle = FlatStyle.System;
            this.CtrlBtn_Apex.Image = ((Image)(resources.GetObject("CtrlBtn_Apex.Image")));
            this.CtrlBtn_Apex.Location = new Point(30, 15);
            this.CtrlBtn_Apex.Name = "CtrlBtn_Apex";
            this.CtrlBtn_Apex.Size = new Size(65, 22);
            this.CtrlBtn_Apex.TabIndex = 27;
            this.CtrlBtn_Apex.Text = "顶端";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Apex, "顶端");
            this.CtrlBtn_Apex.UseVisualStyleBackColor = true;
            this.CtrlBtn_Apex.Click += new EventHandler(this.CtrlBtn_Apex_Click);
            // 
            // CtrlBtn_Apply
            // 
            this.CtrlBtn_Apply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_Apply.Cursor = Cursors.Hand;
            this.CtrlBtn_Apply.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Apply.FlatStyle = FlatStyle.System;
            this.CtrlBtn_Apply.Image = ((Image)(resources.GetObject("CtrlBtn_Apply.Image")));
            this.CtrlBtn_Apply.Location = new Point(189, 40);
            this.CtrlBtn_Apply.Name = "CtrlBtn_Apply";
            this.CtrlBtn_Apply.Size = new Size(83, 22);
            this.CtrlBtn_Apply.TabIndex = 26;
            this.CtrlBtn_Apply.Text = "应用";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Apply, "应用");
            this.CtrlBtn_Apply.UseVisualStyleBackColor = true;
            this.CtrlBtn_Apply.Click += new EventHandler(this.CtrlBtn_Apply_Click);
            // 
            // CtrlTB_Mesa
            // 
            this.CtrlTB_Mesa.AllowReturn = false;
            this.CtrlTB_Mesa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlTB_Mesa.BackColor = Color.White;
            tTextBoxBorderRenderStyle2.LineColor = Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.CtrlTB_Mesa.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.CtrlTB_Mesa.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlTB_Mesa.CheckType = default(enumTBType);
            this.CtrlTB_Mesa.ForeColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_Mesa.ImeMode = ImeMode.NoControl;
            this.CtrlTB_Mesa.Location = new Point(109, 40);
            this.CtrlTB_Mesa.ModifiableColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_Mesa.Multiline = true;
            this.CtrlTB_Mesa.Name = "CtrlTB_Mesa";
            this.CtrlTB_Mesa.Size = new Size(67, 22);
            this.CtrlTB_Mesa.TabIndex = 25;
            this.CtrlTB_Mesa.Text = "0";
            this.CtrlTB_Mesa.TextMargin = new Padding(1);
            this.CtrlTB_Mesa.WordWrap = false;
            // 
            // CtrlTB_Apex
            // 
            this.CtrlTB_Apex.AllowReturn = false;
            this.CtrlTB_Apex.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlTB_Apex.BackColor = Color.White;
            tTextBoxBorderRenderStyle3.LineColor = Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle3.LineWidth = 1F;
            this.CtrlTB_Apex.BorderRenderStyle = tTextBoxBorderRenderStyle3;
            this.CtrlTB_Apex.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlTB_Apex.CheckType = default(enumTBType);
            this.CtrlTB_Apex.ForeColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_Apex.ImeMode = ImeMode.NoControl;
            this.CtrlTB_Apex.Location = new Point(109, 15);
            this.CtrlTB_Apex.ModifiableColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_Apex.Multiline = true;
            this.CtrlTB_Apex.Name = "CtrlTB_Apex";
            this.CtrlTB_Apex.Size = new Size(67, 22);
            this.CtrlTB_Apex.TabIndex = 24;
            this.CtrlTB_Apex.Text = "0";
            this.CtrlTB_Apex.TextMargin = new Padding(1);
            this.CtrlTB_Apex.WordWrap = false;
            // 
            // CtrlBtn_Mesa
            // 
            this.CtrlBtn_Mesa.Cursor = Cursors.Hand;
            this.CtrlBtn_Mesa.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_Mesa.FlatStyle = FlatStyle.System;
            this.CtrlBtn_Mesa.Image = ((Image)(resources.GetObject("CtrlBtn_Mesa.Image")));
            this.CtrlBtn_Mesa.Location = new Point(30, 40);
            this.CtrlBtn_Mesa.Name = "CtrlBtn_Mesa";
            this.CtrlBtn_Mesa.Size = new Size(65, 22);
            this.CtrlBtn_Mesa.TabIndex = 6;
            this.CtrlBtn_Mesa.Text = "台面";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_Mesa, "台面");
            this.CtrlBtn_Mesa.UseVisualStyleBackColor = true;
            this.CtrlBtn_Mesa.Click += new EventHandler(this.CtrlBtn_Mesa_Click);
            // 
            // CtrlBtn_AnalysisPcs
            // 
            this.CtrlBtn_AnalysisPcs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CtrlBtn_AnalysisPcs.Cursor = Cursors.Hand;
            this.CtrlBtn_AnalysisPcs.FlatAppearance.BorderSize = 0;
            this.CtrlBtn_AnalysisPcs.FlatStyle = FlatStyle.System;
            this.CtrlBtn_AnalysisPcs.Image = ((Image)(resources.GetObject("CtrlBtn_AnalysisPcs.Image")));
            this.CtrlBtn_AnalysisPcs.Location = new Point(191, 170);
            this.CtrlBtn_AnalysisPcs.Name = "CtrlBtn_AnalysisPcs";
            this.CtrlBtn_AnalysisPcs.Size = new Size(85, 50);
            this.CtrlBtn_AnalysisPcs.TabIndex = 28;
            this.CtrlBtn_AnalysisPcs.Text = "分析坐标系  （至少3面）";
            this.toolTip_btnToolTip.SetToolTip(this.CtrlBtn_AnalysisPcs, "分析坐标系（至少3面）");
            this.CtrlBtn_AnalysisPcs.UseVisualStyleBackColor = true;
            this.CtrlBtn_AnalysisPcs.Click += new EventHandler(this.CtrlBtn_AnalysisPcs_Click);
            // 
            // CtrlTB_MatherDis
            // 
            this.CtrlTB_MatherDis.AllowReturn = false;
            this.CtrlTB_MatherDis.BackColor = Color.White;
            tTextBoxBorderRenderStyle4.LineColor = Color.FromArgb(124, 124, 124);
            tTextBoxBorderRenderStyle4.LineWidth = 1F;
            this.CtrlTB_MatherDis.BorderRenderStyle = tTextBoxBorderRenderStyle4;
            this.CtrlTB_MatherDis.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlTB_MatherDis.CheckType = default(enumTBType);
            this.CtrlTB_MatherDis.ForeColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_MatherDis.ImeMode = ImeMode.NoControl;
            this.CtrlTB_MatherDis.Location = new Point(222, 143);
            this.CtrlTB_MatherDis.ModifiableColor = Color.FromArgb(0, 0, 255);
            this.CtrlTB_MatherDis.Multiline = true;
            this.CtrlTB_MatherDis.Name = "CtrlTB_MatherDis";
            this.CtrlTB_MatherDis.Size = new Size(52, 21);
            this.CtrlTB_MatherDis.TabIndex = 29;
            this.CtrlTB_MatherDis.Text = "0";
            this.CtrlTB_MatherDis.TextMargin = new Padding(1);
            this.CtrlTB_MatherDis.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(193, 147);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "料差";
            // 
            // Form_EM_PlaneBuild
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 233, 237);
            this.ClientSize = new Size(286, 323);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CtrlTB_MatherDis);
            this.Controls.Add(this.CtrlBtn_AnalysisPcs);
            this.Controls.Add(this.CtrlGB_CheckMeaSize);
            this.Controls.Add(this.CtrlBtn_Clear);
            this.Controls.Add(this.CtrlBtn_Delete);
            this.Controls.Add(this.CtrlCB_Measure_Table);
            this.Controls.Add(this.CtrlBtn_AnalysisAbutmentSize);
            this.Controls.Add(this.CtrlBtn_ChoosePlane);
            this.Controls.Add(this.CtrlDGV_ProList);
            this.Controls.Add(this.CtrlGB_PlaneColor);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_EM_PlaneBuild";
            this.ShowIcon = false;
            this.Text = "选择";
            this.FormClosing += new FormClosingEventHandler(this.Form_EM_PlaneBuild_FormClosing);
            this.Load += new EventHandler(this.Form_EM_PlaneBuild_Load);
            this.VisibleChanged += new EventHandler(this.Form_EM_PlaneBuild_VisibleChanged);
            this.CtrlGB_PlaneColor.ResumeLayout(false);
            this.CtrlGB_PlaneColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlPB_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlDGV_ProList)).EndInit();
            this.CtrlGB_CheckMeaSize.ResumeLayout(false);
            this.CtrlGB_CheckMeaSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
