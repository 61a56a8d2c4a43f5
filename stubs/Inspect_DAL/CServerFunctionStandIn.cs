// Stand-in for the host program's CAD view and CAD system (IServerFunction). The "model" is a plain
// text file, one point a line: "B x y z i j k" a base (coordinate) point, "M x y z i j k" a
// measuring point. Faces picked for the plane-build dialog are keyed "FACE1", "FACE2"...: one face
// per distinct vector of the model's points, in file order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace Inspect_DAL
{
    public class CServerFunctionStandIn : IServerFunction
    {
        // Relays to the add-in's manager, set by the host.
        public Func<CElectordConfig> fpGetElectordConfig;
        public Func<string> fpGetElectordConfigFileFullPath;
        public Del_GetModelName fpGetModelName;
        public Del_ElectordConfigForm fpElectordConfigForm;
        public Func<string, int> fpExecuteReportOutput;

        public IWin32Window cOwnerForm;
        // Point name prefixes: the add-in's, read from its config file when a model loads.
        public string sPcsPerfix = "PCS";
        public string sMeaPerfix = "MEA";
        public string sProbeTip = "A0B0";
        public double dPcsBackDistance = 2;
        public double dMeaBackDistance = 2;
        // Safety point distance along the vector when no safety plane is known.
        public double dSaftyDistance = 10;
        public double[] dFixedPcsOffset = new double[3];
        public bool[] bFixedPcsOffset = new bool[3];
        // Entity keys picked in the view for the plane-build dialog.
        public List<string> cPickedEntityKeys = new List<string>();
        // What the view was last given.
        public List<double[]> cPathPoints = new List<double[]>();
        public enumSelectType eSelectType;
        public string sStatusText = "";

        private List<CElectordPoint> cBasePnts = new List<CElectordPoint>();
        private List<CElectordPoint> cMeaPnts = new List<CElectordPoint>();
        private List<CVec> cFaces = new List<CVec>();
        private List<CSaftyPlane> cSaftyPlanes = new List<CSaftyPlane>();
        private List<CElectordPoint> cPendingPcs = new List<CElectordPoint>();
        private List<CElectordPoint> cPendingModified = new List<CElectordPoint>();
        private List<CElectordPoint> cResultPnts = new List<CElectordPoint>();
        private bool bBoxSet;
        private double dBoxTop;
        private double dBoxBottom;
        private int nMeaIndex;

        #region Host and files
        public IWin32Window GetOwnerForm()
        {
            return cOwnerForm;
        }

        public CElectordConfig GetElectordConfig()
        {
            return fpGetElectordConfig();
        }

        public int GetModelName(ref string sName, ref string sNo)
        {
            return fpGetModelName(ref sName, ref sNo);
        }

        public string GetElectordConfigFileFullPath()
        {
            return fpGetElectordConfigFileFullPath();
        }

        public DialogResult ElectordConfigForm(CProgNodeData cProg, enumOpenType openType, out bool bIsClear)
        {
            bIsClear = false;
            return fpElectordConfigForm(cProg, openType, ref bIsClear);
        }

        public int ExecuteReportOutput(string sModule, string sCmd)
        {
            return fpExecuteReportOutput(sCmd);
        }

        public Image CopyPicture()
        {
            Bitmap cBmp = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(cBmp))
            {
                g.Clear(Color.White);
            }
            return cBmp;
        }

        public void SavePicture(string sFileName)
        {
            using (Image cImage = CopyPicture())
            using (FileStream fs = new FileStream(sFileName, FileMode.Create))
            {
                cImage.Save(fs, ImageFormat.Png);
            }
        }

        public void AutoArrangeNote()
        {
        }

        public void SetToolChange()
        {
        }

        public bool AddTabPages(Form form, string sName)
        {
            // No tab panel here: the window stays on its own.
            return false;
        }

        public void DeleteTabPages(Form form, string sName)
        {
        }

        public void DisplayControlDragInPanel(int nPanel, bool bShow)
        {
        }

        public bool GetDragInPanel(int nPanel)
        {
            return false;
        }

        public void SetBottomToolShowInfo(string sInfo)
        {
            sStatusText = sInfo;
        }

        public void OpenHardwarePlcConfig(string sPara)
        {
        }
        #endregion

        #region CAD and analysis
        public int LoadModel(string sBasePath, string sModelName, string sModelNo, bool bUnLoad)
        {
            string sFile = sBasePath + "\\" + sModelName + "\\" + sModelNo;
            if (!File.Exists(sFile))
            {
                return -1;
            }
            if (fpGetElectordConfigFileFullPath != null)
            {
                CIniFile cIni = new CIniFile(fpGetElectordConfigFileFullPath());
                sPcsPerfix = cIni.ReadIniFile("ElectordAnalies", "sPcsPerfix", sPcsPerfix);
                sMeaPerfix = cIni.ReadIniFile("ElectordAnalies", "sMeaPerfix", sMeaPerfix);
            }
            cBasePnts.Clear();
            cMeaPnts.Clear();
            cFaces.Clear();
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                string[] s = sLine.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                double[] d = new double[6];
                if (s.Length < 7 || (s[0] != "B" && s[0] != "M"))
                {
                    continue;
                }
                bool bOk = true;
                for (int i = 0; i < 6; i++)
                {
                    bOk &= double.TryParse(s[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out d[i]);
                }
                CVec cVec = new CVec(d[3], d[4], d[5], true);
                if (!bOk || !cVec.IsValid())
                {
                    continue;
                }
                CElectordPoint p = new CElectordPoint(d[0], d[1], d[2], cVec.I, cVec.J, cVec.K);
                (s[0] == "B" ? cBasePnts : cMeaPnts).Add(p);
                if (FaceIndex(cVec) < 0)
                {
                    cFaces.Add(cVec);
                }
            }
            cPickedEntityKeys.Clear();
            cPendingPcs.Clear();
            cPendingModified.Clear();
            cResultPnts.Clear();
            bBoxSet = false;
            nMeaIndex = 0;
            return 0;
        }

        public void ReloadCAD(bool bAutoAnalyse, bool bReAnalyse)
        {
        }

        public void ElectordAnaliesInit()
        {
        }

        /// <summary>
        /// nType -1/-2: the model's base points (within the box when one is set); 0: the given
        /// list with the points picked since, re-analysed.
        /// </summary>
        public int AnalizeCoordinatePoints(ref List<CElectordPoint> cList, int nType, bool bShow = false)
        {
            if (cList == null)
            {
                cList = new List<CElectordPoint>();
            }
            if (nType < 0)
            {
                cList.Clear();
                foreach (CElectordPoint p in cBasePnts)
                {
                    if (!bBoxSet || (p.cPnt.Z >= dBoxBottom - 1e-6 && p.cPnt.Z <= dBoxTop + 1e-6))
                    {
                        CElectordPoint cNew = p.Copy();
                        cNew.bSelected = true;
                        cList.Add(cNew);
                    }
                }
            }
            foreach (CElectordPoint p in cPendingModified)
            {
                if (p.nIndex >= 0 && p.nIndex < cList.Count)
                {
                    cList[p.nIndex] = p;
                }
            }
            cList.AddRange(cPendingPcs);
            cPendingModified.Clear();
            cPendingPcs.Clear();
            for (int i = 0; i < cList.Count; i++)
            {
                cList[i].sName = PcsName(cList[i].cVec, i + 1);
                CompletePcs(cList[i]);
            }
            return cList.Count > 0 ? 0 : -1;
        }

        public int AnalizeMeasurePoints(int nVerifyLayerFlag, ref List<CElectordPoint> cList)
        {
            if (cList == null)
            {
                cList = new List<CElectordPoint>();
            }
            cList.Clear();
            for (int i = 0; i < cMeaPnts.Count; i++)
            {
                CElectordPoint p = cMeaPnts[i].Copy();
                p.sName = sMeaPerfix + (i + 1);
                p.bSelected = true;
                Complete(p, dMeaBackDistance);
                cList.Add(p);
            }
            nMeaIndex = cList.Count;
            return cList.Count > 0 ? 0 : -1;
        }

        public int GetResultPoints(ref List<CElectordPoint> cList)
        {
            if (cResultPnts.Count == 0)
            {
                return -1;
            }
            if (cList == null)
            {
                cList = new List<CElectordPoint>();
            }
            cList.Clear();
            for (int i = 0; i < cResultPnts.Count; i++)
            {
                CElectordPoint p = cResultPnts[i].Copy();
                p.sName = PcsName(p.cVec, i + 1);
                p.bSelected = true;
                CompletePcs(p);
                cList.Add(p);
            }
            return 0;
        }

        /// <summary>
        /// Fills name, probe, safety plane, back and safety point of a picked point; a point
        /// without a vector takes the nearest model point's. Base and hand-touched picks are added
        /// to the next coordinate analysis, an edited one (All) replaces its row there.
        /// </summary>
        public int GetPickPointInfo(enumElectordPointType eType, ref CElectordPoint cPnt)
        {
            if (!cPnt.cVec.IsValid())
            {
                CElectordPoint cNear = Nearest(cPnt.cPnt.X, cPnt.cPnt.Y, cPnt.cPnt.Z);
                if (cNear == null)
                {
                    return -1;
                }
                cPnt.cVec = new CVec(cNear.cVec.I, cNear.cVec.J, cNear.cVec.K);
            }
            cPnt.cVec.Normalize();
            bool bMeasure = eType == enumElectordPointType.Measure || eType == enumElectordPointType.MeasurePoint
                || eType == enumElectordPointType.MeaPnt || eType == enumElectordPointType.FeaturePoint;
            if (bMeasure)
            {
                int n = TrailingNumber(cPnt.sName);
                if (cPnt.sName.Length == 0)
                {
                    n = nMeaIndex + 1;
                    cPnt.sName = sMeaPerfix + n;
                    cPnt.bSelected = true;
                }
                nMeaIndex = Math.Max(nMeaIndex, n);
                Complete(cPnt, dMeaBackDistance);
                return 0;
            }
            if (cPnt.sName.Length == 0)
            {
                cPnt.sName = PcsName(cPnt.cVec, cPendingPcs.Count + 1);
            }
            CompletePcs(cPnt);
            if (eType == enumElectordPointType.Base || eType == enumElectordPointType.ePickPoint)
            {
                cPnt.bSelected = true;
                cPendingPcs.Add(cPnt.Copy());
            }
            else if (eType == enumElectordPointType.All)
            {
                cPendingModified.Add(cPnt.Copy());
            }
            return 0;
        }

        public bool FindPntByXYZ(double dx, double dy, double dz, ref CPnt cPnt, ref CVec cVec)
        {
            CElectordPoint cNear = Nearest(dx, dy, dz);
            if (cNear == null)
            {
                return false;
            }
            cNear.cPnt.CopyTo(cPnt);
            cNear.cVec.CopyTo(cVec);
            return true;
        }

        public void GetCADCenterPosition(ref double dx, ref double dy, ref double dz)
        {
            double[] d = Box();
            dx = (d[0] + d[3]) / 2;
            dy = (d[1] + d[4]) / 2;
            dz = (d[2] + d[5]) / 2;
        }

        /// <summary>
        /// The box of the model's points: min X, min Y, max Z (the top), max X, max Y, min Z.
        /// </summary>
        public double[] GetSaftyPlaneBox(int nType, bool b = true)
        {
            double[] d = Box();
            return new double[] { d[0], d[1], d[5], d[3], d[4], d[2] };
        }

        public void GetFixedPcsOffset(ref double[] dOffset, ref bool[] bUsed)
        {
            for (int i = 0; i < 3; i++)
            {
                dOffset[i] = dFixedPcsOffset[i];
                bUsed[i] = bFixedPcsOffset[i];
            }
        }

        /// <summary>
        /// One plane, normal +Z, dOffset above the model's top.
        /// </summary>
        public List<CSaftyPlane> LoadDefaultSaftyPlane(double dOffset)
        {
            double[] d = Box();
            CSaftyPlane cPlane = new CSaftyPlane();
            cPlane.sName = "SaftyPlane1";
            cPlane.cPnt = new CPnt((d[0] + d[3]) / 2, (d[1] + d[4]) / 2, d[5] + dOffset);
            cPlane.cVec = new CVec(0, 0, 1);
            return new List<CSaftyPlane> { cPlane };
        }

        public void SetSafePlaneToVC(List<CSaftyPlane> cList)
        {
            cSaftyPlanes = new List<CSaftyPlane>(cList);
        }

        public int SetProbeToVC(string sProbe, string sTip, double p0, double x, double y, double z, double i0, double j0,
            double k0, double i90, double j90, double k90, double dRadius, bool bPrimary)
        {
            return 0;
        }

        public void SetParameter(enumElectordParameter eParameter, string sValue)
        {
            if (eParameter == enumElectordParameter.Out_CoordinatePointBackDis)
            {
                dPcsBackDistance = CPubData.ToDouble(sValue);
            }
            else if (eParameter == enumElectordParameter.Out_MeasurePointBackDis)
            {
                dMeaBackDistance = CPubData.ToDouble(sValue);
            }
        }

        /// <summary>
        /// The base points lying on the picked faces become the result points.
        /// </summary>
        public int Electord_AnalzieBox(bool bBase, bool bTable)
        {
            cResultPnts.Clear();
            foreach (CElectordPoint p in cBasePnts)
            {
                if (cPickedEntityKeys.Contains("FACE" + (FaceIndex(p.cVec) + 1)))
                {
                    cResultPnts.Add(p);
                }
            }
            return cResultPnts.Count > 0 ? 0 : -1;
        }

        public void Electord_SetBoxData(double dTop, double dBottom)
        {
            dBoxTop = dTop;
            dBoxBottom = dBottom;
            bBoxSet = true;
        }

        public void Electord_DeleteCAD(int nIndex, bool bAll)
        {
            if (bAll)
            {
                cPickedEntityKeys.Clear();
            }
            else if (nIndex >= 0 && nIndex < cPickedEntityKeys.Count)
            {
                cPickedEntityKeys.RemoveAt(nIndex);
            }
        }

        /// <summary>
        /// True when the unit vectors differ by at most dTol, either way round.
        /// </summary>
        public bool VectorIsParallel(double i1, double j1, double k1, double i2, double j2, double k2, double dTol)
        {
            CVec a = new CVec(i1, j1, k1, true);
            CVec b = new CVec(i2, j2, k2, true);
            if (!a.IsValid() || !b.IsValid())
            {
                return false;
            }
            double dSame = Math.Sqrt(Math.Pow(a.I - b.I, 2) + Math.Pow(a.J - b.J, 2) + Math.Pow(a.K - b.K, 2));
            double dOpposite = Math.Sqrt(Math.Pow(a.I + b.I, 2) + Math.Pow(a.J + b.J, 2) + Math.Pow(a.K + b.K, 2));
            return Math.Min(dSame, dOpposite) <= dTol;
        }

        public void RefreshNoteSet(CElement cElement, bool b, enumApplyType eType)
        {
        }
        #endregion

        #region View and path
        public void changeSelectType(enumSelectType eType)
        {
            eSelectType = eType;
        }

        public void ClearPath()
        {
            cPathPoints.Clear();
        }

        public void ClearGeoPath()
        {
        }

        public void SetPathShowMode(int nMode, Color cColor, int nWidth = 1)
        {
        }

        public void Path_AddPoint(double dx, double dy, double dz, bool bTGPoint, int nType)
        {
            cPathPoints.Add(new double[] { dx, dy, dz });
        }

        public void Path_Refresh(int nMode = 0)
        {
        }

        public void showElectordPointBall(enumElectordPointType eType, List<CElectordPoint> cList)
        {
        }

        public void DeletePointMarker(int nType, int nIndex, bool bAll)
        {
        }

        public void DisplayPickPointMarker(int nType, double dx, double dy, double dz, double di, double dj, double dk,
            int r, int g, int b)
        {
        }

        public void SetPointSelected(enumElectordPointType eType, int nIndex, bool bSelected)
        {
        }

        public int DeleteElectordPoint(enumElectordPointType eType, int nIndex, bool bAll)
        {
            return 0;
        }

        public void StopFlashBall()
        {
        }

        public void SetFlashBall(double dx, double dy, double dz)
        {
        }

        public void SetDefaultSelEntityColor()
        {
        }

        public void DisplayEntityColor(double dR, double dG, double dB)
        {
        }

        public void SetNeedleMode(int nProbe, enumProbeShowMode eMode)
        {
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Probe tip, back point along the vector, safety plane and the back point moved onto it.
        /// </summary>
        private void Complete(CElectordPoint p, double dBack)
        {
            if (p.sProbeName.Length == 0)
            {
                p.sProbeName = sProbeTip;
            }
            CSaftyPlane cPlane = cSaftyPlanes.Find(s => s.sName == p.sSaftyPlaneName);
            if (cPlane == null && cSaftyPlanes.Count > 0)
            {
                cPlane = cSaftyPlanes[0];
                p.sSaftyPlaneName = cPlane.sName;
            }
            p.cBackPoint = new CPnt(p.cPnt.X + dBack * p.cVec.I, p.cPnt.Y + dBack * p.cVec.J, p.cPnt.Z + dBack * p.cVec.K);
            CPnt cSafty = p.cBackPoint.Copy();
            if (cPlane == null || !cPlane.GetPlanePnt(ref cSafty))
            {
                cSafty = new CPnt(p.cBackPoint.X + dSaftyDistance * p.cVec.I, p.cBackPoint.Y + dSaftyDistance * p.cVec.J,
                    p.cBackPoint.Z + dSaftyDistance * p.cVec.K);
            }
            p.cSaftyPoint = cSafty;
        }

        /// <summary>
        /// A coordinate point is approached and left through its safety point.
        /// </summary>
        private void CompletePcs(CElectordPoint p)
        {
            Complete(p, dPcsBackDistance);
            if (p.eState == enumPointState.Idle)
            {
                p.eState = enumPointState.Safty;
            }
        }

        /// <summary>
        /// Prefix, main axis of the vector and number, e.g. "PCSZ+1", "PCSX-3".
        /// </summary>
        private string PcsName(CVec v, int n)
        {
            string sAxis = "";
            double a = Math.Max(Math.Abs(v.I), Math.Max(Math.Abs(v.J), Math.Abs(v.K)));
            if (a > 0.9)
            {
                double d = Math.Abs(v.I) == a ? v.I : (Math.Abs(v.J) == a ? v.J : v.K);
                sAxis = (Math.Abs(v.I) == a ? "X" : (Math.Abs(v.J) == a ? "Y" : "Z")) + (d > 0 ? "+" : "-");
            }
            return sPcsPerfix + sAxis + n;
        }

        private static int TrailingNumber(string s)
        {
            int i = s.Length;
            while (i > 0 && char.IsDigit(s[i - 1]))
            {
                i--;
            }
            int n = 0;
            int.TryParse(s.Substring(i), out n);
            return n;
        }

        private int FaceIndex(CVec v)
        {
            return cFaces.FindIndex(f => f.I * v.I + f.J * v.J + f.K * v.K > 1 - 1e-6);
        }

        private CElectordPoint Nearest(double dx, double dy, double dz)
        {
            CElectordPoint cNear = null;
            double dMin = double.MaxValue;
            foreach (CElectordPoint p in cBasePnts.Concat(cMeaPnts))
            {
                double d = Math.Pow(p.cPnt.X - dx, 2) + Math.Pow(p.cPnt.Y - dy, 2) + Math.Pow(p.cPnt.Z - dz, 2);
                if (d < dMin)
                {
                    dMin = d;
                    cNear = p;
                }
            }
            return cNear;
        }

        /// <summary>
        /// min X, min Y, min Z, max X, max Y, max Z of the model's points (zeros without a model).
        /// </summary>
        private double[] Box()
        {
            double[] d = new double[6];
            bool bFirst = true;
            foreach (CElectordPoint p in cBasePnts.Concat(cMeaPnts))
            {
                double[] v = { p.cPnt.X, p.cPnt.Y, p.cPnt.Z };
                for (int i = 0; i < 3; i++)
                {
                    d[i] = bFirst ? v[i] : Math.Min(d[i], v[i]);
                    d[i + 3] = bFirst ? v[i] : Math.Max(d[i + 3], v[i]);
                }
                bFirst = false;
            }
            return d;
        }
        #endregion
    }
}
