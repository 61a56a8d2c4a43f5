/*
 * Shows and edits the plan solution held in cPlnSol: two text boxes hold its folder and name, one
 * grid lists each module with its result count and pass/fail rates, and a second grid lists the
 * results of one module. Opening and closing both build the file path as folder\name.PlnSol;
 * OpenSolution writes a new empty solution when that file is missing and otherwise reads the file
 * and its data into cPlnSol before refilling the module grid. bIsClose links FormClosing and
 * VisibleChanged so the controls are refilled from cPlnSol only on the first showing after a user
 * close. Deleting a row by context menu or Delete key removes the matching modules from
 * cPlnSol.lModulInfo, rebuilds both grids and saves with WriteData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ReDrawBaseControl.model;
using Inspect_Model;
using Inspect_BLL;
using System.IO;
namespace ElectordAnalies.Form_Parts
{
    public partial class Form_Soluction_Config : Form
    {
        public Form_Soluction_Config()
        {
            InitializeComponent();
        }
        public string sPlnSolName { get; set; } = "";
        /// <summary>
        /// Solution model assigned by the caller and shared by every handler; the folder button,
        /// the open button and OpenSolution do nothing with it when it is null.
        /// </summary>
        public CPlnSol cPlnSol { get; set; }
        /// <summary>
        /// Starts true so the first time the form becomes visible the text boxes and grids load
        /// from cPlnSol; FormClosing sets it back to true.
        /// </summary>
        protected bool bIsClose = true;

        private void CtrlBtn_SelectSWPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder already typed; only a confirmed choice updates the
            // text box and the model's path, and the solution name is left as it is.
            string sSelectPath = CtrlTB_SWPath.Text.Trim();
            if (ShowDialogToSelectDirectory(ref sSelectPath))
            {
                CtrlTB_SWPath.Text = sSelectPath;
                if (null != cPlnSol)
                    cPlnSol.sPlnSolPath = sSelectPath;
            }
        }
        private bool ShowDialogToSelectDirectory(ref string sSelectedPath)
        {
            // Returns true and overwrites the ref argument only when the user confirms with OK; on
            // cancel the caller's string is unchanged.
            var folderSelectDialog = new FolderBrowserDialog();
            folderSelectDialog.Description = "请选择文件夹";
            folderSelectDialog.SelectedPath = sSelectedPath;
            if (folderSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sSelectedPath = folderSelectDialog.SelectedPath;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 打开\新建一个Solution工程,并更新到界面上
        /// </summary>
        private int OpenSolution(string sPath, string sFileName)
        {
            // Returns 0 when a new file was written or an existing one was loaded, and -1 when
            // cPlnSol is null or reading fails; every failure path clears both the module list and
            // the plan grid so they stay in step.
            if (null == cPlnSol)
                return -1;
            string sSolName = sFileName;
            // Drops whatever follows the last dot, so "Line1.PlnSol" and "Line1.txt" both give
            // "Line1"; a dot at index 0 is not treated as an extension, so ".PlnSol" stays whole.
            int nIndex = sFileName.LastIndexOf(".");
            if (0 < nIndex)
            {
                sSolName = sFileName.Substring(0, nIndex);
            }
            // When sPath already ends in a backslash, as the open-file branch of the button
            // handler leaves it, the joined path contains a doubled separator.
            string sPathName = sPath + "\\" + sSolName + ".PlnSol";
            // No file at that path means a new solution: it is written out at once and the form
            // starts with no modules.
            if (!File.Exists(sPathName))
            {
                cPlnSol.sPlnSolPath = sPath;
                cPlnSol.sPlnSolName = sSolName;
                cPlnSol.WriteSolFile(sPath, sSolName);
                CtrlDGV_SolCon_PlanView.Rows.Clear();
                cPlnSol.lModulInfo.Clear();
                return 0;
            }
            // A negative result from ReadSolFile falls through to the else branch, which leaves
            // the file as it is and reports the failure.
            if (cPlnSol.ReadSolFile(sPathName) >= 0)
            {
                // Only the folder is taken from the argument here; the name used for the grid's
                // path column is whatever ReadSolFile left in sPlnSolName.
                cPlnSol.sPlnSolPath = sPath;
                // A failed data read discards any partially loaded modules rather than showing
                // them.
                if (!cPlnSol.ReadData())
                {
                    cPlnSol.lModulInfo.Clear();
                    CtrlDGV_SolCon_PlanView.Rows.Clear();
                    return -1;
                }
                SolInfo_DataToForm(cPlnSol.lModulInfo, cPlnSol.sPlnSolPath + "\\" + cPlnSol.sPlnSolName);
            }
            else
            {
                cPlnSol.sPlnSolPath = sPath;
                cPlnSol.sPlnSolName = sSolName;
                CtrlDGV_SolCon_PlanView.Rows.Clear();
                cPlnSol.lModulInfo.Clear();
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 打开方案
        /// </summary>
        private void CtrlBT_SelectSolutionFile_Click(object sender, EventArgs e)
        {
            if (null == cPlnSol)
                return;
            // With a name typed, the typed folder and name go straight to OpenSolution; with no
            // name, an open-file dialog supplies both.
            string sPath = CtrlTB_SWPath.Text.Trim();
            string sFile = CtrlTB_Solution_Name.Text.Trim();
            if (0 >= sFile.Length)
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.InitialDirectory = sPath;
                openFileDlg.AddExtension = true;
                openFileDlg.CheckFileExists = true;
                openFileDlg.Filter = "Data File（*.PlnSol）|*.PlnSol";
                openFileDlg.Title = "请选择文件";

                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sFile = openFileDlg.FileName;
                    sPath = sFile;
                    // Splits the chosen full path at its last backslash, e.g.
                    // "D:\Sol\Line1.PlnSol" gives folder "D:\Sol\" (trailing backslash kept) and
                    // name "Line1.PlnSol"; the extension is stripped later by OpenSolution.
                    int nIndex = sPath.LastIndexOf("\\");
                    if (0 > nIndex)
                        return;
                    CtrlTB_SWPath.Text = sPath.Substring(0, nIndex + 1);
                    CtrlTB_Solution_Name.Text = sPath.Substring(nIndex + 1, sPath.Length - nIndex - 1);
                    sPath = CtrlTB_SWPath.Text.Trim();
                    sFile = CtrlTB_Solution_Name.Text.Trim();
                }
                else
                {
                    return;
                }
            }
            // Creating a new file and loading an existing one both return 0, so the same message
            // follows either case.
            if (OpenSolution(sPath, sFile) < 0)
            {
                System.Windows.Forms.MessageBox.Show("方案数据读取失败!");
                return;
            }
            System.Windows.Forms.MessageBox.Show("方案已创建!");
        }
        /// <summary>
        /// 更新方案视图
        /// </summary>
        private void SolInfo_DataToForm(List<CModulInfo> lModulList, string sPath)
        {
            // Rebuilds the grid from scratch in list order, one row per module, so row index N
            // always matches lModulInfo[N]; the path column repeats sPath on every row.
            CtrlDGV_SolCon_PlanView.Rows.Clear();
            if (lModulList.Count <= 0)
                return;
            for (int nIndex = 0; nIndex < lModulList.Count; ++nIndex)
            {
                int index = CtrlDGV_SolCon_PlanView.Rows.Add();
                // Scrolling to each new row leaves the view on the last module; clearing
                // CurrentCell afterwards leaves no cell focused.
                CtrlDGV_SolCon_PlanView.FirstDisplayedScrollingRowIndex = index;
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[0].Value = lModulList[nIndex].sPartName;
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[1].Value = lModulList[nIndex].sPartPS;
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[2].Value = lModulList[nIndex].sPartTip;
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[3].Value = lModulList[nIndex].lResultDataList.Count.ToString();
                // Rates are printed with two decimals as stored, e.g. 0.5 becomes "0.50"; no
                // scaling is applied here.
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[4].Value = lModulList[nIndex].dOkPercent.ToString("0.00");
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[5].Value = lModulList[nIndex].dNgPercent.ToString("0.00");
                CtrlDGV_SolCon_PlanView.Rows[index].Cells[6].Value = sPath;
            }
            CtrlDGV_SolCon_PlanView.CurrentCell = null;
        }
        /// <summary>
        /// 更新结果界面
        /// </summary>
        private void Result_DataToForm(List<CModulData> lResultList)
        {
            // Cell indexes follow the column order set in the designer: measured, nominal, upper
            // and lower tolerance, status, sender, inspector, time.
            CtrlDGV_SolCon_ResultView.Rows.Clear();
            if (lResultList.Count <= 0)
                return;
            for (int nIndex = 0; nIndex < lResultList.Count; ++nIndex)
            {
                int index = CtrlDGV_SolCon_ResultView.Rows.Add();
                CtrlDGV_SolCon_ResultView.FirstDisplayedScrollingRowIndex = index;
                // Three decimals, e.g. 1.2 becomes "1.200".
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[0].Value = lResultList[nIndex].dSparkAct.ToString("0.000");
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[1].Value = lResultList[nIndex].dSparkNor.ToString("0.000");
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[2].Value = lResultList[nIndex].dUpTol.ToString("0.000");
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[3].Value = lResultList[nIndex].dDnTol.ToString("0.000");
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[4].Value = (true == lResultList[nIndex].bOk) ? "OK" : "NG";
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[5].Value = lResultList[nIndex].sSender;
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[6].Value = lResultList[nIndex].sInspector;
                CtrlDGV_SolCon_ResultView.Rows[index].Cells[7].Value = lResultList[nIndex].sCheckTime;
            }
            CtrlDGV_SolCon_ResultView.CurrentCell = null;
        }
        /// <summary>
        /// form关闭事件
        /// </summary>
        private void Form_Soluction_Config_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are handled; closes caused by shutdown or the owner skip
            // the save and the bIsClose reset.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                string sPath = CtrlTB_SWPath.Text.Trim();
                string sFile = CtrlTB_Solution_Name.Text.Trim();
                string sSolName = sFile;
                int nIndex = sFile.LastIndexOf(".");
                if (0 < nIndex)
                {
                    sSolName = sFile.Substring(0, nIndex);
                }
                string sPathName = sPath + "\\" + sSolName + ".PlnSol";
                // Same path rule as OpenSolution: a missing file is created as an empty solution,
                // otherwise the existing file is read back through OpenSolution.
                if (!File.Exists(sPathName))
                {
                    cPlnSol.sPlnSolPath = sPath;
                    cPlnSol.sPlnSolName = sSolName;
                    cPlnSol.WriteSolFile(sPath, sSolName);
                    CtrlDGV_SolCon_PlanView.Rows.Clear();
                    cPlnSol.lModulInfo.Clear();
                }
                else
                {
                    if (OpenSolution(sPath, sFile) < 0)
                    {
                        MessageBox.Show("方案读取失败!");
                        // Returning here skips both the hide and the bIsClose reset, so the next
                        // showing does not reload the controls.
                        return;
                    }
                }

                Visible = false;
                bIsClose = true;
            }
        }

        private void Form_Soluction_Config_VisibleChanged(object sender, EventArgs e)
        {
            // The event fires on both show and hide; requiring Visible and bIsClose limits the
            // refill to the first showing after a close, and bIsClose is cleared first so later
            // toggles do nothing.
            if (Visible && bIsClose)
            {
                bIsClose = false;
                if (null != cPlnSol)
                {
                    CtrlTB_SWPath.Text = cPlnSol.sPlnSolPath;
                    CtrlTB_Solution_Name.Text = cPlnSol.sPlnSolName;

                    SolInfo_DataToForm(cPlnSol.lModulInfo, cPlnSol.sPlnSolPath + "\\" + cPlnSol.sPlnSolName);
                    // Result grid starts on the first module; with no modules it keeps its
                    // previous rows.
                    if (cPlnSol.lModulInfo.Count > 0)
                    {
                        Result_DataToForm(cPlnSol.lModulInfo[0].lResultDataList);
                    }
                }
            }
        }

        private void CtrlDGV_SolCon_PlanView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Relies on row index matching lModulInfo order, as SolInfo_DataToForm builds it;
            // header cells (index -1) and rows past the list are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && cPlnSol.lModulInfo.Count > e.RowIndex)
            {
                Result_DataToForm(cPlnSol.lModulInfo[e.RowIndex].lResultDataList);
            }
        }

        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected row is handled; the handler returns after it.
            if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show(this, "是否删除当前行?", "确定提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                return;
            for (int index = 0; index < CtrlDGV_SolCon_PlanView.Rows.Count; ++index)
            {
                if (CtrlDGV_SolCon_PlanView.Rows[index].Selected)
                {
                    string sPartName = CtrlDGV_SolCon_PlanView.Rows[index].Cells[0].Value.ToString();
                    CtrlDGV_SolCon_PlanView.Rows.RemoveAt(index);
                    // Every module with the same part name is removed, so duplicates of that name
                    // all go.
                    for (int i = 0; i < cPlnSol.lModulInfo.Count; ++i)
                    {
                        if (sPartName == cPlnSol.lModulInfo[i].sPartName)
                        {
                            cPlnSol.lModulInfo.Remove(cPlnSol.lModulInfo[i]);
                            // Steps back after a removal because later items shift down, e.g. with
                            // [A,B,B] removing B at i=1 leaves [A,B] and the second B is then
                            // checked at i=1.
                            --i;
                        }
                    }
                    // The grid is rebuilt from the list rather than trusting the RemoveAt above,
                    // then the first module's results are shown and the change is saved.
                    SolInfo_DataToForm(cPlnSol.lModulInfo, cPlnSol.sPlnSolPath + "\\" + cPlnSol.sPlnSolName);
                    if (cPlnSol.lModulInfo.Count > 0)
                    {
                        Result_DataToForm(cPlnSol.lModulInfo[0].lResultDataList);
                    }
                    cPlnSol.WriteData();
                    return;
                }
            }
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show(this, "是否清除所有数据?", "确定提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                return;
            // Empties both grids and the module list, then saves the now empty data.
            CtrlDGV_SolCon_PlanView.Rows.Clear();
            CtrlDGV_SolCon_ResultView.Rows.Clear();
            cPlnSol.lModulInfo.Clear();
            cPlnSol.WriteData();
        }

        private void CtrlDGV_SolCon_PlanView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-click on a data cell selects that whole row (rows select fully) and opens the
            // menu at the screen cursor position; header clicks have index -1 and are ignored.
            if (MouseButtons.Right == e.Button &&
                -1 < e.RowIndex && -1 < e.ColumnIndex)
            {
                (sender as DataGridView).Rows[e.RowIndex].Selected = true;
                CtrlCM_SolCon_Menum.Show(MousePosition.X, MousePosition.Y);
            }
        }

        private void CtrlDGV_SolCon_PlanView_KeyDown(object sender, KeyEventArgs e)
        {
            // Same removal as the context-menu delete, but without a confirmation prompt.
            if (e.KeyCode == Keys.Delete)
            {
                for (int index = 0; index < CtrlDGV_SolCon_PlanView.Rows.Count; ++index)
                {
                    if (CtrlDGV_SolCon_PlanView.Rows[index].Selected)
                    {
                        string sPartName = CtrlDGV_SolCon_PlanView.Rows[index].Cells[0].Value.ToString();
                        CtrlDGV_SolCon_PlanView.Rows.RemoveAt(index);
                        for (int i = 0; i < cPlnSol.lModulInfo.Count; ++i)
                        {
                            if (sPartName == cPlnSol.lModulInfo[i].sPartName)
                            {
                                cPlnSol.lModulInfo.Remove(cPlnSol.lModulInfo[i]);
                                --i;
                            }
                        }
                        SolInfo_DataToForm(cPlnSol.lModulInfo, cPlnSol.sPlnSolPath + "\\" + cPlnSol.sPlnSolName);
                        if (cPlnSol.lModulInfo.Count > 0)
                        {
                            Result_DataToForm(cPlnSol.lModulInfo[0].lResultDataList);
                        }
                        cPlnSol.WriteData();
                        return;
                    }
                }
            }
        }
    }
}
