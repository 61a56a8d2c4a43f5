// Stand-in for the host program's Inspect_DAL.IServerFunction: the host's CAD view and CAD system
// as the add-in calls them.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace Inspect_DAL
{
    public delegate int Del_GetModelName(ref string sName, ref string sNo);

    public delegate DialogResult Del_ElectordConfigForm(CProgNodeData cProg, enumOpenType openType, ref bool bIsClear);

    public interface IServerFunction
    {
        // Host and files
        IWin32Window GetOwnerForm();
        CElectordConfig GetElectordConfig();
        int GetModelName(ref string sName, ref string sNo);
        string GetElectordConfigFileFullPath();
        Image CopyPicture();
        void SavePicture(string sFileName);
        void AutoArrangeNote();
        DialogResult ElectordConfigForm(CProgNodeData cProg, enumOpenType openType, out bool bIsClear);
        int ExecuteReportOutput(string sModule, string sCmd);
        void SetToolChange();
        bool AddTabPages(Form form, string sName);
        void DeleteTabPages(Form form, string sName);
        void DisplayControlDragInPanel(int nPanel, bool bShow);
        bool GetDragInPanel(int nPanel);
        void SetBottomToolShowInfo(string sInfo);
        void OpenHardwarePlcConfig(string sPara);

        // CAD and analysis
        int LoadModel(string sBasePath, string sModelName, string sModelNo, bool bUnLoad);
        void ReloadCAD(bool bAutoAnalyse, bool bReAnalyse);
        void ElectordAnaliesInit();
        int AnalizeCoordinatePoints(ref List<CElectordPoint> cList, int nType, bool bShow = false);
        int AnalizeMeasurePoints(int nVerifyLayerFlag, ref List<CElectordPoint> cList);
        int GetResultPoints(ref List<CElectordPoint> cList);
        int GetPickPointInfo(enumElectordPointType eType, ref CElectordPoint cPnt);
        bool FindPntByXYZ(double dx, double dy, double dz, ref CPnt cPnt, ref CVec cVec);
        void GetCADCenterPosition(ref double dx, ref double dy, ref double dz);
        double[] GetSaftyPlaneBox(int nType, bool b = true);
        void GetFixedPcsOffset(ref double[] dOffset, ref bool[] bUsed);
        List<CSaftyPlane> LoadDefaultSaftyPlane(double dOffset);
        void SetSafePlaneToVC(List<CSaftyPlane> cList);
        int SetProbeToVC(string sProbe, string sTip, double p0, double x, double y, double z, double i0, double j0, double k0,
            double i90, double j90, double k90, double dRadius, bool bPrimary);
        void SetParameter(enumElectordParameter eParameter, string sValue);
        int Electord_AnalzieBox(bool bBase, bool bTable);
        void Electord_SetBoxData(double dTop, double dBottom);
        void Electord_DeleteCAD(int nIndex, bool bAll);
        bool VectorIsParallel(double i1, double j1, double k1, double i2, double j2, double k2, double dTol);
        void RefreshNoteSet(CElement cElement, bool b, enumApplyType eType);

        // View and path
        void changeSelectType(enumSelectType eType);
        void ClearPath();
        void ClearGeoPath();
        void SetPathShowMode(int nMode, Color cColor, int nWidth = 1);
        void Path_AddPoint(double dx, double dy, double dz, bool bTGPoint, int nType);
        void Path_Refresh(int nMode = 0);
        void showElectordPointBall(enumElectordPointType eType, List<CElectordPoint> cList);
        void DeletePointMarker(int nType, int nIndex, bool bAll);
        void DisplayPickPointMarker(int nType, double dx, double dy, double dz, double di, double dj, double dk,
            int r, int g, int b);
        void SetPointSelected(enumElectordPointType eType, int nIndex, bool bSelected);
        int DeleteElectordPoint(enumElectordPointType eType, int nIndex, bool bAll);
        void StopFlashBall();
        void SetFlashBall(double dx, double dy, double dz);
        void SetDefaultSelEntityColor();
        void DisplayEntityColor(double dR, double dG, double dB);
        void SetNeedleMode(int nProbe, enumProbeShowMode eMode);
    }

    /// <summary>
    /// The out forms of calls that the code also makes with ref.
    /// </summary>
    public static class CInterfaceOutForms
    {
        public static void GetCADCenterPosition(this IServerFunction cServer, out double dx, out double dy, out double dz)
        {
            dx = dy = dz = 0;
            cServer.GetCADCenterPosition(ref dx, ref dy, ref dz);
        }

        public static int Probe_Get_CaliResult(this IMovePart cMove, string sProbe, string sTip, out double d0, out double d1,
            out double d2, out double d3, out double d4, out double d5, out double d6, out double d7, out double d8,
            out double d9, out double d10)
        {
            d0 = d1 = d2 = d3 = d4 = d5 = d6 = d7 = d8 = d9 = d10 = 0;
            return cMove.Probe_Get_CaliResult(sProbe, sTip, ref d0, ref d1, ref d2, ref d3, ref d4, ref d5, ref d6, ref d7,
                ref d8, ref d9, ref d10);
        }
    }
}

namespace Inspect_DAL.api
{
    // A namespace reaches another assembly only with a type in it.
    internal static class CNamespaceMark
    {
    }
}
