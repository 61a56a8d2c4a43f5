/*
 * Backs the two point grids of the electrode measuring form: measure points (cMeaPntList in
 * CtrlDGV_MeasurePoint) and coordinate points (cPcsPntList in CtrlDGV_CoordinatePoint). Grid row i
 * stands for list item i, and check-box column 0 mirrors each point's bSelected. Cell clicks show
 * a pick marker and status text through cServerFunction. Double-clicks open formModifyPntInfo.
 * Context-menu handlers select, invert, clear or delete rows and then call
 * ColorSelectDataGridViewRow to copy check boxes back into bSelected. The same form also handles
 * Ctrl+left-drag docking into or out of a tab page, choosing the CAD folder, jumping the run index
 * to a named point, and finding axis-aligned reference coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CoordSystem;
using Inspect_BLL;
using Inspect_DAL;
using Inspect_Model;
using ReDrawBaseControl;

namespace ElectordAnalies.Form_Parts
{
    public partial class Form_EM_ElectordMeasure : Form
    {
        #region DataGridViewOperate

        #region MeasurePoint
        /// <summary>
        /// Clicking a measure-grid cell first clears the other grid's row selection, so only one
        /// side shows a highlight. For a data cell it then draws a pick marker at the point's
        /// position and direction and writes the name, XYZ and IJK to the bottom status bar. A
        /// header click (row or column -1) skips the marker but still recolors the rows.
        /// </summary>
        private void CtrlDGV_MeasurePoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This runs on every click, including header clicks, before any new marker is drawn.
            this.cServerFunction.DeletePointMarker(0, 0, true);

            //另一侧取消选中行
            CancelDataGridViewSelectedRows(CtrlDGV_CoordinatePoint);

            // A negative row or column index means a header cell was clicked.
            if (0 <= e.RowIndex && 0 <= e.ColumnIndex)
            {
                // Grid rows are expected to line up with list positions. If the grid has more rows
                // than the list, an INDEX exception is logged and the handler returns before the
                // rows are recolored.
                if (this.cMeaPntList.Count <= e.RowIndex)
                {
                    this.cProgramOperator.AddException(new CExceptionBase(enumExcType.INDEX,
                        "RowIndex>Count",""));
                    return;
                }
                CElectordPoint pTargetPoint = this.cMeaPntList[e.RowIndex];

                // The last three arguments are 255,0,0 here. The coordinate grid passes 255,255,0,
                // so the two lists get different marker colors.
                this.cServerFunction.DisplayPickPointMarker(0, pTargetPoint.cPnt.X,
                            pTargetPoint.cPnt.Y, pTargetPoint.cPnt.Z,
                            pTargetPoint.cVec.I, pTargetPoint.cVec.J, pTargetPoint.cVec.K, 255,0,0);

                string sShow = string.Format("{0} X:{1},Y:{2},Z:{3},I:{4},J:{5},K:{6}", pTargetPoint.sName,
                    pTargetPoint.cPnt.X.ToString(CPubData.ShowNumber), pTargetPoint.cPnt.Y.ToString(CPubData.ShowNumber),
                    pTargetPoint.cPnt.Z.ToString(CPubData.ShowNumber),
                    pTargetPoint.cVec.I.ToString(CPubData.ShowNumber), pTargetPoint.cVec.J.ToString(CPubData.ShowNumber),
                    pTargetPoint.cVec.K.ToString(CPubData.ShowNumber));
                this.cServerFunction.SetBottomToolShowInfo(sShow);
            }

            // Copies every row's check box into bSelected and sets each row's back color to match.
            ColorSelectDataGridViewRow(CtrlDGV_MeasurePoint,this.cMeaPntList);
        }
        /// <summary>
        /// Opens the point editor for a measure point. It only does so while eStep is Idle and
        /// cFormRun is hidden; header cells and rows beyond the list are ignored.
        /// </summary>
        private void CtrlDGV_MeasurePoint_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (enumStep.Idle != this.eStep || this.cFormRun.Visible)
            {
                return;
            }
            if (0 > e.RowIndex || 0 > e.ColumnIndex || e.RowIndex >= this.cMeaPntList.Count)
            {
                return;
            }

            // cMeasuringPnt refers to the list's own object, so changes the editor makes to it are
            // seen by the list.
            this.cMeasuringPnt = this.cMeaPntList[e.RowIndex];

            // ProbeLoad runs before SetParameters. The first argument of SetParameters is 1 for
            // measure points and 0 for coordinate points (see
            // CtrlDGV_CoordinatePoint_CellDoubleClick).
            this.formModifyPntInfo.ProbeLoad(this.cMoveCtl,this.cServerFunction,this);
            this.formModifyPntInfo.SetParameters(1, this.cMeasuringPnt);

            // An editor window that is already open is reused with the new point instead of being
            // shown again.
            if (!this.formModifyPntInfo.Visible)
            {
                this.formModifyPntInfo.Show(this);
            }
        }
        /// <summary>
        /// Keeps a measure point's bSelected and the server-side selection in step with its check
        /// box. The server is told only when the value actually changed. In both cases the edited
        /// row is then highlighted and the grid gets focus.
        /// </summary>
        private void CtrlDGV_MeasurePoint_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (0 <= e.RowIndex && 0 <= e.ColumnIndex)
            {
                if (this.cMeaPntList.Count <= e.RowIndex)
                {
                    this.cProgramOperator.AddException(new CExceptionBase(enumExcType.INDEX,
                        "RowIndex>Count", ""));
                    return;
                }
                
                CElectordPoint pPoint = this.cMeaPntList[e.RowIndex];
                // Column 0 is the check-box column that MeasurePointListToDataGridView fills from
                // bSelected.
                bool bValue = (bool)this.CtrlDGV_MeasurePoint.Rows[e.RowIndex].Cells[0].Value;
                if (bValue != pPoint.bSelected)
                {
                    // A real check change clears the coordinate grid's highlight, as a click does.
                    CancelDataGridViewSelectedRows(CtrlDGV_CoordinatePoint);

                    pPoint.bSelected = bValue;
                    // The grid row index is passed as the server's point index, so this relies on
                    // rows and list positions matching.
                    this.cServerFunction.SetPointSelected(0, e.RowIndex, bValue);
                }

                this.CtrlDGV_MeasurePoint.Rows[e.RowIndex].Selected = true;
                this.CtrlDGV_MeasurePoint.Focus();
            }

            ColorSelectDataGridViewRow(CtrlDGV_MeasurePoint, this.cMeaPntList);
        }
        /// <summary>
        /// 将测量点按选中，未选中和探头分开，并且选中的按探头分开
        /// </summary>
        /// <param name="bShow">是否动态显示出来</param>
        /// <returns></returns>
        private int OrderListByAngle(bool bShow=true)
        {
            // Reorders cMeaPntList in four bands. Selected points with probe "A0B0" come first in
            // their original order. The other selected points follow, grouped by probe name.
            // Unselected points come last in their original order. Each probe group starts with
            // the earliest remaining selected point and then takes every later point with the same
            // probe, in order. Example: A0B0 point Z and selected [P1:A, P2:B, P3:A, P4:C] give
            // [Z, P1, P3, P2, P4], followed by the unselected points.
            List<CElectordPoint> aNoSeArL = new List<CElectordPoint>();
            List<CElectordPoint> aSeArL = new List<CElectordPoint>();
            List<CElectordPoint> aNewArl = new List<CElectordPoint>();

            int nPointCounts = cMeaPntList.Count;
            
            CElectordPoint pPoint = null;
            //将未选中的放进aNoSeArL；将选中和非0度的探头放进aSeArL；将选中的0度探头放进aNewArl；
            for (int nMeaIndex = 0; nMeaIndex < nPointCounts; nMeaIndex++)
            {
                pPoint = this.cMeaPntList[nMeaIndex];

                if (pPoint.bSelected)
                {
                    if ((pPoint.sProbeName == "A0B0"))
                    {
                        aNewArl.Add(pPoint);
                    }
                    else
                    {
                        aSeArL.Add(pPoint);
                    }
                }
                else
                {
                    aNoSeArL.Add(pPoint);
                }
            }
            // With no selected points at all, the list keeps its original order. The old list
            // object is cleared and replaced by aNoSeArL, and the grid is not refreshed even when
            // bShow is true.
            nPointCounts = aSeArL.Count;
            if (0 >= nPointCounts && 0 >= aNewArl.Count)
            {
                cMeaPntList.Clear();
                cMeaPntList = aNoSeArL;
                return 0;
            }

            //求第一个点的索引
            int nMinDegIndex = 0;//最小角的

            //按探头分组，aNewArl为已分组的探头点；aSeArL为未分组的探头点；aNoSeArL为未选中的
            int nPreGroupPointCounts = aNewArl.Count;
            // nPreGroupPointCounts is the index in aNewArl of the last point moved. nMinDegIndex
            // scans aSeArL for a point whose probe matches that last point. When the scan runs off
            // the end, the first remaining point starts the next group. Every pass either moves
            // one point or advances the scan, so the loop ends.
            while (0 < aSeArL.Count)
            {
                if (aSeArL.Count <= nMinDegIndex)//如果最小角探头组已经保存完了，则找下一个组
                {
                    if (0 < aSeArL.Count)
                    {
                        aNewArl.Add(aSeArL[0]);
                        aSeArL.RemoveAt(0);
                        nPreGroupPointCounts = aNewArl.Count-1;
                        nMinDegIndex = 0;
                    }
                }
                else if (aNewArl.Count <= nPreGroupPointCounts)//若保存的点探头组为空，则将最小角探头放进去
                {
                    // This branch is taken only for the first non-A0B0 point. Before it,
                    // nPreGroupPointCounts equals aNewArl.Count. After it, nPreGroupPointCounts is
                    // always Count-1, so the branch cannot match again.
                    aNewArl.Add(aSeArL[nMinDegIndex]);
                    aSeArL.RemoveAt(nMinDegIndex);
                    nPreGroupPointCounts = aNewArl.Count-1;
                }
                else if (aNewArl[nPreGroupPointCounts].sProbeName == aSeArL[nMinDegIndex].sProbeName)//如果最小角探头组不为控，而且与最后一个点的探头组与最小角探头的相同，则存储进同一个组
                {
                    aNewArl.Add(aSeArL[nMinDegIndex]);
                    aSeArL.RemoveAt(nMinDegIndex);
                    nPreGroupPointCounts = aNewArl.Count - 1;
                }
                else
                {
                    nMinDegIndex++;
                }
            }

            // cMeaPntList now refers to a new list object, and the unselected points are appended
            // to it.
            this.cMeaPntList = aNewArl;
            nPointCounts = aNoSeArL.Count;
            for (int nMeaIndex = 0; nMeaIndex < nPointCounts; nMeaIndex++)
            {
                cMeaPntList.Add(aNoSeArL[nMeaIndex]);
            }
            
            if (bShow)
            {
                // Rebuilding the grid also rewrites each point's nIndex to its new row.
                MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);
            }

            return 0;
        }
        #endregion

        #region PointListMeasureControl
        private void CtrlTSMI_MeaSelectAll_Click(object sender, EventArgs e)
        {
            // SelectDataGridViewAllRows only sets the check-box cells. The following
            // ColorSelectDataGridViewRow call is what copies them into bSelected and recolors the
            // rows.
            SelectDataGridViewAllRows(this.CtrlDGV_MeasurePoint);
            ColorSelectDataGridViewRow(CtrlDGV_MeasurePoint, this.cMeaPntList);
        }
        private void CtrlTSMI_MeaSelectInvert_Click(object sender, EventArgs e)
        {
            SelectInvertDataGridViewRows(CtrlDGV_MeasurePoint);
            ColorSelectDataGridViewRow(CtrlDGV_MeasurePoint, this.cMeaPntList);
        }
        private void CtrlTSMI_MeaClearSelect_Click(object sender, EventArgs e)
        {
            ClearSelectDataGridView(CtrlDGV_MeasurePoint, this.cMeaPntList);
            ColorSelectDataGridViewRow(CtrlDGV_MeasurePoint, this.cMeaPntList);
        }
        
        /// <summary>
        /// The current path is cleared before DisplayMeaPath draws it again.
        /// </summary>
        private void CtrlTSMI_MeaShowPath_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
            DisplayMeaPath(false);
        }
        private void CtrlTSMI_MeaClearPath_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
        }
        /// <summary>
        /// Sends the menu command through the grid's Delete-key handler, so the menu item and the
        /// Delete key share one path.
        /// </summary>
        private void CtrlTSMI_MeaDeletePoint_Click(object sender, EventArgs e)
        {
            CtrlDGV_MeasurePoint_KeyDown(sender, new KeyEventArgs(Keys.Delete));
        }

        /// <summary>
        /// Removes unchecked rows together with their list items, rebuilds the grid so nIndex
        /// matches the new rows, and then redraws the path.
        /// </summary>
        private void CtrlTSMI_MeaClearNoSelect_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();

            //删除未选中的点
            DeleteNoSelPoint(CtrlDGV_MeasurePoint,this.cMeaPntList);
            MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);
            DisplayMeaPath(true);
        }
        private void CtrlTSMI_MeaClearSelectPnt_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
            DeleteSelPoint(CtrlDGV_MeasurePoint, this.cMeaPntList);
            MeasurePointListToDataGridView(cMeaPntList, CtrlDGV_MeasurePoint, true);
            DisplayMeaPath(true);
        }
        /// <summary>
        /// Clears every measure point on the server (index -1 with the last argument true). The
        /// local list, the grid rows and the path are cleared only when the server returns 0; any
        /// other result leaves all three unchanged.
        /// </summary>
        private void CtrlTSMI_MeaClearPoints_Click(object sender, EventArgs e)
        {
            if (null != cMeaPntList && null != CtrlDGV_MeasurePoint)
            {
                int nIndex = -1;
                int nResult = this.cServerFunction.DeleteElectordPoint(0, nIndex, true);

                if (0 == nResult)
                {
                    cMeaPntList.Clear();
                    CtrlDGV_MeasurePoint.Rows.Clear();
                    this.cServerFunction.ClearPath();
                }
            }
        }

        /// <summary>
        /// Checks each grid row, using list item i for row i, so that only points whose element
        /// reports an over-limit deviation stay checked. The row colors are not refreshed here;
        /// only check boxes and bSelected change. A wait cursor is shown while the loop runs.
        /// </summary>
        private void CtrlTSMI_SelectDevOver_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            bool bIsDevOver = false;
            double dInDevDegree = 0.0;
            for (int i = 0; i < CtrlDGV_MeasurePoint.Rows.Count; i++)
            {
                CElectordPoint pTargetPoint = this.cMeaPntList[i];
                // FindEleBase is called a second time below. A point with no element is always
                // treated as not over the limit.
                if (null == cWorkSpace.FindEleBase(pTargetPoint.sName))
                {
                    bIsDevOver = false;
                }
                else
                {
                    // GetGeoDevDeg sets bIsDevOver through ref. dInDevDegree is filled but not
                    // read here.
                    this.cWorkSpace.FindEleBase(pTargetPoint.sName).cData.GetGeoDevDeg(ref bIsDevOver, ref dInDevDegree);
                }
                // Selects exactly the points whose element reports an over-limit deviation and
                // clears all others. Both the grid and bSelected are set.
                if (bIsDevOver)
                {
                    pTargetPoint.bSelected = true;
                    CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value = true;
                }
                else
                {
                    CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value = false;
                    pTargetPoint.bSelected = false;
                }
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// The inverse of CtrlTSMI_SelectDevOver_Click. It checks points that are not over the
        /// limit, and that includes points with no element at all, because those leave bIsDevOver
        /// false. The cursor is not changed.
        /// </summary>
        private void CtrlTSMI_SelectNotDevOver_Click(object sender, EventArgs e)
        {
            bool bIsDevOver = false;
            double dInDevDegree = 0.0;
            for (int i = 0; i < this.CtrlDGV_MeasurePoint.Rows.Count; i++)
            {
                CElectordPoint pTargetPoint = this.cMeaPntList[i];
                if (null == cWorkSpace.FindEleBase(pTargetPoint.sName))
                {
                    bIsDevOver = false;
                }
                else
                {
                    this.cWorkSpace.FindEleBase(pTargetPoint.sName).cData.GetGeoDevDeg(ref bIsDevOver, ref dInDevDegree);
                }
                if (bIsDevOver)
                {
                    pTargetPoint.bSelected = false;
                    CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value = false;
                }
                else
                {
                    CtrlDGV_MeasurePoint.Rows[i].Cells[0].Value = true;
                    pTargetPoint.bSelected = true;
                }
            }
        }
        #endregion
        #endregion
        
        #region PointListCoordinateControl
        /// <summary>
        /// A right-click on a coordinate-grid data cell makes that row the only selected one and
        /// opens the point-list menu at the cursor's screen position. Left clicks and header cells
        /// do nothing here.
        /// </summary>
        private void CtrlDGV_CoordinatePoint_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button && -1 < e.RowIndex && -1 < e.ColumnIndex)
            {
                DataGridView dataGridView = sender as DataGridView;

                CancelDataGridViewSelectedRows(dataGridView);
                dataGridView.Rows[e.RowIndex].Selected = true;

                CtrlMenu_PcsPointListOperate.Show(Control.MousePosition.X, Control.MousePosition.Y);

            }
        }
        /// <summary>
        /// The coordinate-grid counterpart of the measure-grid click. Unlike the measure grid, it
        /// also compares the check box with bSelected here and, when they differ, tells the server
        /// using the enumPcsPnt point type. Its marker colors are 255,255,0.
        /// </summary>
        private void CtrlDGV_CoordinatePoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //另一侧复选行
            CancelDataGridViewSelectedRows(this.CtrlDGV_MeasurePoint);

            this.cServerFunction.DeletePointMarker(0,0,true);

            if (0 <= e.RowIndex && 0 <= e.ColumnIndex)
            {
                if (this.cPcsPntList.Count <= e.RowIndex)
                {
                    this.cProgramOperator.AddException(new CExceptionBase(enumExcType.INDEX,
                        "RowIndex>Count", ""));
                    return;
                }
                CElectordPoint pTargetPoint = this.cPcsPntList[e.RowIndex];
                // The cast assumes column 0 holds a bool, as MeasurePointListToDataGridView writes
                // it.
                bool bValue = (bool)this.CtrlDGV_CoordinatePoint.Rows[e.RowIndex].Cells[0].Value;
                if (bValue != pTargetPoint.bSelected)
                {
                    pTargetPoint.bSelected = bValue;
                    this.cServerFunction.SetPointSelected(enumElectordPointType.enumPcsPnt, e.RowIndex, bValue);
                }

                this.cServerFunction.DisplayPickPointMarker(0, pTargetPoint.cPnt.X,
                            pTargetPoint.cPnt.Y, pTargetPoint.cPnt.Z,
                            pTargetPoint.cVec.I,pTargetPoint.cVec.J,pTargetPoint.cVec.K,255,255,0);
                string sShow = string.Format("{0} X:{1},Y:{2},Z:{3},I:{4},J:{5},K:{6}", pTargetPoint.sName,
                    pTargetPoint.cPnt.X.ToString(CPubData.ShowNumber), pTargetPoint.cPnt.Y.ToString(CPubData.ShowNumber),
                    pTargetPoint.cPnt.Z.ToString(CPubData.ShowNumber),
                    pTargetPoint.cVec.I.ToString(CPubData.ShowNumber), pTargetPoint.cVec.J.ToString(CPubData.ShowNumber),
                    pTargetPoint.cVec.K.ToString(CPubData.ShowNumber));
                this.cServerFunction.SetBottomToolShowInfo(sShow);
            }
            ColorSelectDataGridViewRow(CtrlDGV_CoordinatePoint, this.cPcsPntList);
        }
        /// <summary>
        /// Same guards as the measure-grid double-click, but SetParameters receives 0 for a
        /// coordinate point.
        /// </summary>
        private void CtrlDGV_CoordinatePoint_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (enumStep.Idle != this.eStep || this.cFormRun.Visible)
            {
                return;
            }

            if (0 > e.RowIndex || 0 > e.ColumnIndex || e.RowIndex >= this.cPcsPntList.Count)
            {
                return;
            }

            this.cMeasuringPnt = this.cPcsPntList[e.RowIndex];

            this.formModifyPntInfo.ProbeLoad(this.cMoveCtl, this.cServerFunction, this);
            this.formModifyPntInfo.SetParameters(0, this.cMeasuringPnt);

            if (!this.formModifyPntInfo.Visible)
            {
                this.formModifyPntInfo.Show(this);
            }
        }
        private void CtrlTSMI_ShowPath_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
            DisplayPcsPath(false);
        }
        /// <summary>
        /// Deletes only the first selected row and then returns. The point is matched by the name
        /// in column 1, so every list entry with that name is removed, while only one grid row is.
        /// The server is not called.
        /// </summary>
        private void CtrlTSMI_DeletePoint_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < CtrlDGV_CoordinatePoint.Rows.Count; i++)
            {
                if (CtrlDGV_CoordinatePoint.Rows[i].Selected)
                {
                    string sName = CtrlDGV_CoordinatePoint.Rows[i].Cells[1].Value.ToString();
                    CtrlDGV_CoordinatePoint.Rows.RemoveAt(i);
                    // After Remove, j steps back, so an entry with the same name directly after a
                    // removed one is checked too.
                    for (int j = 0; j < this.cPcsPntList.Count; j++)
                    {
                        if (sName == cPcsPntList[j].sName)
                        {
                            cPcsPntList.Remove(cPcsPntList[j]);
                            j--;
                        }
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Same as CtrlTSMI_MeaClearPoints_Click, but for coordinate points (enumPcsPnt). Local
        /// data is cleared only when the server returns 0.
        /// </summary>
        private void CtrlTSMI_ClearPoints_Click(object sender, EventArgs e)
        {
            if (null != cPcsPntList && null != CtrlDGV_CoordinatePoint)
            {
                int nIndex = -1;
                int nResult = this.cServerFunction.DeleteElectordPoint(enumElectordPointType.enumPcsPnt, nIndex, true);

                if (0 == nResult)
                {
                    this.cPcsPntList.Clear();
                    CtrlDGV_CoordinatePoint.Rows.Clear();
                    this.cServerFunction.ClearPath();
                }
            }
        }

        private void CtrlTSMI_SelectAll_Click(object sender, EventArgs e)
        {
            SelectDataGridViewAllRows(this.CtrlDGV_CoordinatePoint);
            ColorSelectDataGridViewRow(this.CtrlDGV_CoordinatePoint,this.cPcsPntList);
        }
        private void CtrlTSMI_SelectInvert_Click(object sender, EventArgs e)
        {
            SelectInvertDataGridViewRows(this.CtrlDGV_CoordinatePoint);
            ColorSelectDataGridViewRow(this.CtrlDGV_CoordinatePoint, this.cPcsPntList);
        }
        private void CtrlTSMI_ClearPath_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
        }
        private void CtrlTSMI_ClearSelect_Click(object sender, EventArgs e)
        {
            ClearSelectDataGridView(this.CtrlDGV_CoordinatePoint,this.cPcsPntList);
            ColorSelectDataGridViewRow(this.CtrlDGV_CoordinatePoint, this.cPcsPntList);
        }
        /// <summary>
        /// Unlike the measure side, the path is drawn before the grid is rebuilt. DisplayPcsPath
        /// therefore runs while the rows have not yet been refilled.
        /// </summary>
        private void CtrlTSMI_ClearNoSelect_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
            //删除未选中的点
            DeleteNoSelPoint(this.CtrlDGV_CoordinatePoint, this.cPcsPntList);
            DisplayPcsPath(false);
            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
        }
        private void CtrlTSMI_ClearSelectPnt_Click(object sender, EventArgs e)
        {
            this.cServerFunction.ClearPath();
            DeleteSelPoint(CtrlDGV_CoordinatePoint, this.cPcsPntList);
            DisplayPcsPath(false);
            MeasurePointListToDataGridView(cPcsPntList, CtrlDGV_CoordinatePoint, true);
        }
        #endregion
        #region PointInfoListDgvDisplay

        /// <summary>
        /// 将测量点表的list内容刷新到该DataGridView侧
        /// </summary>
        /// <param name="pointList">测量点表</param>
        /// <param name="dataGridView">DataGridView内容 -测量点表</param>
        /// <param name="bIsClearOld">和原有的内容是覆盖（True）还是累加（false）</param>
        private void MeasurePointListToDataGridView(List<CElectordPoint> pointList, DataGridView dataGridView,
            bool bIsClearOld=true)
        {
            // With bIsClearOld false, new rows are appended after the existing ones.
            if (bIsClearOld)
            {
                dataGridView.Rows.Clear();
            }

            // Rows are filled only when the grid has exactly five columns: check box, name, probe,
            // safety plane, dT. With any other column count nothing is added, though the rows may
            // already have been cleared.
            if (5 == dataGridView.ColumnCount)
            {
                int nIndex;
                foreach(CElectordPoint pPoint in pointList)
                {         
                    // Null entries get no row. Any rows after one therefore sit one position lower
                    // than their list index.
                    if (pPoint != null)
                    {
                        nIndex = dataGridView.Rows.Add();
                        // Scrolling to each new row leaves the last added row visible. nIndex is
                        // set to the row's position in the grid, which includes any rows kept when
                        // bIsClearOld is false.
                        dataGridView.FirstDisplayedScrollingRowIndex = nIndex;
                        pPoint.nIndex = nIndex;
                        ((DataGridViewCheckBoxCell)dataGridView.Rows[nIndex].Cells[ 0 ]).Value = pPoint.bSelected;
                        ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[ 1 ]).Value = pPoint.sName;
                        ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[ 2 ]).Value = pPoint.sProbeName;
                        ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[ 3 ]).Value = pPoint.sSaftyPlaneName;
                        ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[ 4 ]).Value = pPoint.dT.ToString(CPubData.ShowNumber);
                    }
                }
                // Clears the highlight (CancelDataGridViewSelectedRows does this only when there
                // are two or more rows) and then selects the last row.
                CancelDataGridViewSelectedRows(dataGridView);
                int nCounts = dataGridView.Rows.Count;
                if (0 < nCounts)
                {
                    dataGridView.Rows[nCounts - 1].Selected = true;
                }
            }
        }
        /// <summary>
        /// 将该测量点表的内容刷新到该DataGridView测
        /// </summary>
        /// <param name="point"></param>
        /// <param name="dataGridView"></param>
        /// <param name="bIsClearOld">和原有的内容是覆盖（True）还是累加（false）</param>
        private int MeasurePointListToDataGridView(CElectordPoint point, DataGridView dataGridView,bool bIsClearOld=true)
        {
            // Single-point version of the method above. It returns -1 when the trimmed name or
            // probe name is empty; the grid may already have been cleared by then. It returns 0 in
            // every other case, including a null point or a grid without five columns.
            if (bIsClearOld)
            {
                dataGridView.Rows.Clear();
            }

            if (5 == dataGridView.ColumnCount)
            {
                int nIndex;
                if (point != null)
                {
                    // The names are trimmed first, so a blank name fails the length check below.
                    point.sName = point.sName.Trim();
                    // The trimmed strings are written back into the caller's point object.
                    point.sProbeName = point.sProbeName.Trim();

                    if (0 >= point.sName.Length || 0 >= point.sProbeName.Length)
                    {
                        return -1;
                    }
                    
                    nIndex = dataGridView.Rows.Add();
                    dataGridView.FirstDisplayedScrollingRowIndex = nIndex;
                    point.nIndex = nIndex;
                    ((DataGridViewCheckBoxCell)dataGridView.Rows[nIndex].Cells[0]).Value = point.bSelected;
                    ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[1]).Value = point.sName;
                    ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[2]).Value = point.sProbeName;
                    ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[3]).Value = point.sSaftyPlaneName;
                    ((DataGridViewTextBoxCell)dataGridView.Rows[nIndex].Cells[4]).Value = point.dT.ToString(CPubData.ShowNumber);
                }
                int nCounts = dataGridView.Rows.Count;
                // This loop deselects every row whatever the count, unlike
                // CancelDataGridViewSelectedRows.
                for (int i = 0; i < nCounts; i++)
                {
                    dataGridView.Rows[i].Selected = false;
                }
                // The last row is selected, when there is one.
                if (nCounts > 0)
                {
                    dataGridView.Rows[nCounts - 1].Selected = true;
                }
            }

            return 0;
        }

        /// <summary>
        /// 将dataGridView的已经选中的行取消选中
        /// </summary>
        /// <param name="dataGridView"></param>
        private void CancelDataGridViewSelectedRows(DataGridView dataGridView)
        {
            //另一侧取消选中行
            int nCounts = dataGridView.Rows.Count;
            // Deselects all rows only when the grid has two or more. With exactly one row its
            // selection is left as it is.
            if (1 < nCounts)
            {
                for (int i = 0; i < nCounts; i++)
                {
                    dataGridView.Rows[i].Selected = false;
                }
            }
        }
        #endregion

        #region 
        //选中该列表中的全部选项
        private void SelectDataGridViewAllRows(DataGridView dTargetGrid)
        {
            if (dTargetGrid != null)
            {
                // EndEdit commits any check box the user is still editing, so that edit cannot
                // later overwrite the value set here.
                dTargetGrid.EndEdit();
                int nCounts = dTargetGrid.Rows.Count;
                for (int i = 0; i < nCounts; i++)
                {
                    dTargetGrid.Rows[i].Cells[0].Value = true;
                }
            }
        }
        //反向选中
        private void SelectInvertDataGridViewRows(DataGridView dTargetGrid)
        {
            if (dTargetGrid != null)
            {
                dTargetGrid.EndEdit();
                int nCounts = dTargetGrid.Rows.Count;
                for (int i = 0; i < nCounts; i++)
                {
                    // EditedFormattedValue is read after EndEdit, so the flip works from the
                    // committed state of each check box.
                    dTargetGrid.Rows[i].Cells[0].Value = !(bool)dTargetGrid.Rows[i].Cells[0].EditedFormattedValue;
                }
            }
        }
        //清除选中列表的所有选项
        private void ClearSelectDataGridView(DataGridView dTargetGrid,List<CElectordPoint> aTargetPointList)
        {
            // Unchecks each checked row and clears its point's bSelected, taking list item i for
            // row i. Rows that are already unchecked are not touched.
            if ((null != aTargetPointList) && (null != dTargetGrid))
            {
                dTargetGrid.EndEdit();
                int nCounts = dTargetGrid.Rows.Count;
                CElectordPoint pTargetPoint;
                for (int i = 0; i < nCounts; i++)
                {
                    pTargetPoint = aTargetPointList[i];
                    if ((bool)dTargetGrid.Rows[i].Cells[0].Value)
                    {
                        dTargetGrid.Rows[i].Cells[0].Value = false;
                        pTargetPoint.bSelected = false;
                    }
                }
            }
        }
        /// <summary>
        /// 是选中的表格变色
        /// </summary>
        /// <param name="dTargetGrid"></param>
        /// <param name="aTargetPointList"></param>
        private void ColorSelectDataGridViewRow(DataGridView dTargetGrid, List<CElectordPoint> aTargetPointList)
        {
            // Copies every check box into bSelected. Unchecked rows get an AntiqueWhite back
            // color. Checked rows get the row style's ForeColor as their back color; when no
            // ForeColor has been set on the row, that is Color.Empty, which lets the grid's
            // default back color show.
            if ((null != aTargetPointList) && (null != dTargetGrid))
            {
                int nCounts = dTargetGrid.Rows.Count;
                for (int i = 0; i < nCounts; i++)
                {
                    // A grid with more rows than the list logs an INDEX exception and stops. Rows
                    // before that point have already been updated.
                    if (i >= aTargetPointList.Count)
                    {
                        this.cProgramOperator.AddException(new CExceptionBase(enumExcType.INDEX,
                            "dTargetGrid:RowIndex>Count", ""));
                        return;
                    }
                    CElectordPoint pTargetPoint = aTargetPointList[i];
                    if (!(bool)dTargetGrid.Rows[i].Cells[0].Value)
                    {
                        pTargetPoint.bSelected = false;
                        dTargetGrid.Rows[i].DefaultCellStyle.BackColor = Color.AntiqueWhite;
                    }
                    else
                    {
                        pTargetPoint.bSelected = true;
                        dTargetGrid.Rows[i].DefaultCellStyle.BackColor = dTargetGrid.Rows[i].DefaultCellStyle.ForeColor;
                    }
                }
            }
        }
        //删除未选中的列表点
        private bool DeleteNoSelPoint(DataGridView dTargetGrid,List<CElectordPoint> aTargetPointList)
        {
            // Removes each unchecked row and the list item at the same position. Stepping i back
            // after a removal keeps the row that moved up from being skipped. Example: checks
            // [false, true, false] leave one row. Always returns true.
            if ((null != aTargetPointList) && (null != dTargetGrid))
            {
                dTargetGrid.EndEdit();
                CElectordPoint pTargetPoint;
                for (int i = 0; i < dTargetGrid.Rows.Count; i++)
                {
                    pTargetPoint = aTargetPointList[i];
                    if (!(bool)dTargetGrid.Rows[i].Cells[0].Value)
                    {
                        dTargetGrid.Rows.Remove(dTargetGrid.Rows[i]);
                        aTargetPointList.Remove(aTargetPointList[i]);
                        i--;
                    }
                }
            }
            return true;
        }
        //删除选中列表的点
        private bool DeleteSelPoint(DataGridView dTargetGrid, List<CElectordPoint> aTargetPointList)
        {
            // Same walk as DeleteNoSelPoint, but it removes checked rows instead. Always returns
            // true.
            if ((null != aTargetPointList) && (null != dTargetGrid))
            {
                dTargetGrid.EndEdit();
                CElectordPoint pTargetPoint;
                for (int i = 0; i < dTargetGrid.Rows.Count; i++)
                {
                    pTargetPoint = aTargetPointList[i];
                    if ((bool)dTargetGrid.Rows[i].Cells[0].Value)
                    {
                        dTargetGrid.Rows.Remove(dTargetGrid.Rows[i]);
                        aTargetPointList.Remove(aTargetPointList[i]);
                        i--;
                    }
                }
            }
            return true;
        }
        #endregion

        #region ControlMouseDown
        private void Form_EM_ElectordMeasure_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P runs the Report button's click handler.
            if (e.Control && Keys.P == e.KeyCode)
            {
                this.CtrlBtn_Report.PerformClick();
            }
        }
        private void Form_EM_ElectordMeasure_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl with the left button starts a drag. bChangeFlag makes the next MouseMove set
            // the drag up once.
            if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                bIsMouseDown = true;
                bChangeFlag = true;
            }
        }

        private void Form_EM_ElectordMeasure_MouseUp(object sender, MouseEventArgs e)
        {
            // These two resets happen even when the mouse never moved. Docking is decided only
            // after a real move (bStartMove).
            bIsMouseDown = false;
            this.Opacity = 1;
            if (!bStartMove)
                return;
            // A drag that began from a top-level window (bDragIn) docks into a tab page if it is
            // released over drag-in panel 0. A failed AddTabPages restores the sizable border, and
            // a successful one sets bShowElectordLonly to false. A drag that began from a tab page
            // and is released away from panel 1 is added as a tab page again with no border, and
            // bShowElectordLonly is set to true.
            if (bDragIn)
            {
                this.cServerFunction.DisplayControlDragInPanel(0, false);
                if (this.cServerFunction.GetDragInPanel(0))
                {
                    if (!this.cServerFunction.AddTabPages(this, "Electord"))
                    { this.FormBorderStyle = FormBorderStyle.Sizable; }
                    else
                    { this.FormBorderStyle = FormBorderStyle.None;
                    CPubData.cFormStyle.bShowElectordLonly = false;
                    }
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
            }
            else
            {
                this.cServerFunction.DisplayControlDragInPanel(1, false);
                if (!this.cServerFunction.GetDragInPanel(1))
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    this.cServerFunction.AddTabPages(this, "Electord");
                    CPubData.cFormStyle.bShowElectordLonly = true;
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
            }
            bStartMove = false;
            bChangeFlag = false;
            this.Cursor = Cursors.Default;
        }

        private void Form_EM_ElectordMeasure_MouseMove(object sender, MouseEventArgs e)
        {
            if (bIsMouseDown)
            {
                bStartMove = true;

                // Border width is half the difference between window width and client width. Title
                // height is the rest of the height difference. Example: 816 by 639 with an 800 by
                // 600 client gives a border of 8 and a title height of 31.
                int nBorderWidth = (this.Width - this.ClientRectangle.Width) / 2;
                int nTitleHeight = this.Height - this.ClientRectangle.Height - nBorderWidth;
                Point pScreen;
                this.Cursor = Cursors.SizeAll;
                if (bChangeFlag)
                {
                    // For a top-level window, the offset is measured to the client area's corner.
                    // The border is then removed, so the content stays under the cursor instead of
                    // jumping.
                    if (this.TopLevel == true)
                    {
                        bDragIn = true;
                        this.cServerFunction.DisplayControlDragInPanel(0, true);
                        pScreen = Control.MousePosition;
                        pMouseOffset = new Point(pScreen.X - this.Location.X - nBorderWidth, pScreen.Y - this.Location.Y - nTitleHeight);
                        this.FormBorderStyle = FormBorderStyle.None;
                    }
                    else
                    {
                        // For a form hosted in a tab page, the offset is taken from the client
                        // origin on the screen. The form is then removed from the tab pages and
                        // given a sizable border so it can float.
                        bDragIn = false;
                        this.cServerFunction.DisplayControlDragInPanel(1, true);
                        // The cursor and the form's corner, both on the screen.
                        pScreen = Control.MousePosition;
                        Point pCurrentFormPoint = PointToScreen(Point.Empty);
                        this.AutoSize = false;
                        pMouseOffset = new Point(pScreen.X - pCurrentFormPoint.X, pScreen.Y - pCurrentFormPoint.Y);
                        this.FormBorderStyle = FormBorderStyle.Sizable;
                        this.cServerFunction.DeleteTabPages(this, "Electord");
                    }
                    bChangeFlag = false;
                }

                // The window is half transparent while it moves. MouseUp sets the opacity back to
                // 1.
                this.Opacity = 0.5;
                int nMoveX = Control.MousePosition.X - pMouseOffset.X;
                int nMoveY = Control.MousePosition.Y - pMouseOffset.Y;
                this.Location = new Point(nMoveX, nMoveY);
                // The hand cursor shows when the form is over the drag-in panel it would be
                // dropped on.
                if (this.cServerFunction.GetDragInPanel(bDragIn ? 0 : 1))
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.SizeAll;
                }
            }
        }
        #endregion

        #region

        /// <summary>
        /// The config file is written and the module files reloaded only when the chosen folder
        /// differs from the old sCadPath. A cancelled dialog returns the old path, so nothing
        /// happens.
        /// </summary>
        private void CtrlBtn_SelectCADPath_Click(object sender, EventArgs e)
        {
            string sNewPath = "";
            string sOldPath = this.cConfig.sCadPath;
            this.ShowDialogToSelectDirectory(ref sNewPath);
            if (sOldPath != sNewPath)
            {                
                this.cConfig.WriteConfigFile(this.cServerFunction.GetElectordConfigFileFullPath());
                GetModuleFile();
            }            
        }

        /// <summary>
        /// The dialog is preset to nothing; sSelectedPath starts as the current sCadPath. On OK the
        /// chosen folder replaces it and is also stored in cConfig.sCadPath.
        /// </summary>
        private void ShowDialogToSelectDirectory(ref string sSelectedPath)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择文件夹";
            sSelectedPath = this.cConfig.sCadPath;

            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                sSelectedPath = folderBrowserDialog.SelectedPath;
                this.cConfig.sCadPath = sSelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        
        #endregion

        /// <summary>
        /// 将当前自动运行点索引，匹配到指定名称的点
        /// </summary>
        /// <param name="sName"></param>
        public void LocationPointIndexByName(string sName)
        {
            // Works only while measure points are being run. The first point with a matching name
            // becomes nCurrentRunningIndex. If no name matches, the index falls back to 0, so the
            // run restarts from the first point.
            if (eStep == enumStep.MeaPnt)
            {
                int nTargetIndex = 0;
                for (int i = 0; i < cMeaPntList.Count; i++)
                {
                    if (sName == cMeaPntList[i].sName)
                    {
                        nTargetIndex = i;
                        break;
                    }
                }

                nCurrentRunningIndex = nTargetIndex;
            }
        }

        /// <summary>
        /// 获取手动与自动关联的坐标
        /// </summary>
        private int GetManualAutoPos()
        {
            // Both reference coordinates are reset to 0. A direction that is never found keeps 0.
            this.cManualAutoTheoryPlus.X = 0;
            this.cManualAutoTheoryPlus.Y = 0;
            this.cManualAutoTheoryPlus.Z = 0;
            this.cManualAutoTheoryMinu.X = 0;
            this.cManualAutoTheoryMinu.Y = 0;
            this.cManualAutoTheoryMinu.Z = 0;

            int nCounts = this.cPcsPntList.Count;
            //获取表示是否有相应的坐标轴的变换，若已经获取到，则不在比较
            bool bIsGetPlusZ = false;
            bool bIsGetPlusX = false;
            bool bIsGetPlusY = false;
            bool bIsGetMinuX = false;
            bool bIsGetMinuY = false;
            // A normal counts as lying along an axis when that component is beyond ±0.998.
            // Example: (0.999, 0.02, 0) matches +X and takes the point's X, while (0.95, 0.3, 0)
            // matches nothing. Only the first match for each direction is kept.
            double dAxisLimit = 0.998;

            CElectordPoint pPoint;
            for (int i = 0; i < nCounts; i++)
            {
                pPoint = this.cPcsPntList[i];
                if ((!bIsGetPlusX) && (pPoint.cVec.I > dAxisLimit) && (!bIsGetPlusX))
                {
                    this.cManualAutoTheoryPlus.X = pPoint.cPnt.X;
                    bIsGetPlusX = true;
                }
                if ((!bIsGetMinuX) && (pPoint.cVec.I < -dAxisLimit) && (!bIsGetMinuX))
                {
                    this.cManualAutoTheoryMinu.X = pPoint.cPnt.X;
                    bIsGetMinuX = true;
                }
                if ((!bIsGetPlusY) && (pPoint.cVec.J > dAxisLimit) && (!bIsGetPlusY))
                {
                    this.cManualAutoTheoryPlus.Y = pPoint.cPnt.Y;
                    bIsGetPlusY = true;
                }
                if ((!bIsGetMinuY) && (pPoint.cVec.J < -dAxisLimit) && (!bIsGetMinuY))
                {
                    this.cManualAutoTheoryMinu.Y = pPoint.cPnt.Y;
                    bIsGetMinuY = true;
                }
                if ((!bIsGetPlusZ) && (pPoint.cVec.K > dAxisLimit) && (!bIsGetPlusZ))
                {
                    this.cManualAutoTheoryPlus.Z = pPoint.cPnt.Z;
                    bIsGetPlusZ = true;
                }
            }
            // Returns 0 only when +X, -X, +Y, -Y and +Z have all been found, and -1 otherwise. No
            // -Z direction is looked for.
            if (bIsGetPlusX && bIsGetPlusY && bIsGetPlusZ && bIsGetMinuX && bIsGetMinuY)
            { return 0; }
            else
            {
                return -1;
            }
        }
    }
}
