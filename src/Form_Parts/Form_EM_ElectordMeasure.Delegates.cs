using CodeData;
using System.Windows.Forms;

namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// 电极测量
    /// </summary>
    public partial class Form_EM_ElectordMeasure : Form
    {
        /// <summary>
        /// 委托控件使能
        /// </summary>
        /// <param name="bISEnabled">可用状态</param>
        private delegate void Del_ChangControlEnable(bool bISEnabled);
        /// <summary>
        /// 添加组
        /// </summary>
        /// <param name="sGroupName"></param>
        private delegate void Del_AddGroup(string sGroupName);
        /// <summary>
        /// 整列
        /// </summary>
        private delegate void Del_ArrangeNote();
        /// <summary>
        /// 输出报表
        /// </summary>
        private delegate void Del_OutputReport();
        /// <summary>
        /// 刷新数据表格 根据名称
        /// </summary>
        private delegate void Del_RefreshDataGridViewInfoByName();
        /// <summary>
        /// 更新更新界面
        /// </summary>
        /// <param name="nType">类型</param>
        /// <param name="nIndex">序列下标</param>
        /// <param name="cPnt">电极点</param>
        /// <param name="cGeoPnt">测量点</param>
        /// <param name="nStep">当前步骤 0 PreOrg 1 FnlOrg 2 Pnt 3 VrrRot</param>
        private delegate void Del_UpdateForm(int nType, int nIndex, Inspect_Model.CElectordPoint cPnt, ElementCalculate.Elements.CPoint cGeoPnt, int nStep);
        /// <summary>
        /// 设置运行模式
        /// </summary>
        /// <param name="mode">模式</param>
        private delegate void Del_SetRunMode(Inspect_Model.enumMoveMode mode);
        /// <summary>
        /// 指示球位置
        /// </summary>
        /// <param name="dx">x偏差</param>
        /// <param name="dy">y偏差</param>
        /// <param name="dz">z偏移</param>
        private delegate void Del_ShowBall(double dx, double dy, double dz);
        /// <summary>
        /// 添加测量结点
        /// </summary>
        /// <param name="bFirstNode">是否为第一个结点</param>
        /// <param name="bLastNode">是否为最后一个结点</param>
        private delegate int Del_AddReportNode(bool bFirstNode, bool bLastNode);
    }

}
