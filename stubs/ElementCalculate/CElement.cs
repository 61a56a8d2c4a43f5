// Stand-in for the host's feature elements (ElementCalculate): the element base, its creation
// data, and Build(), which fits the feature to the touched points or constructs it from other
// features. Fits are done in machine coordinates; results are kept in the active system.
using System;
using System.Collections.Generic;
using CoordSystem;
using ElementCalculate.Elements;
using Inspect_Model;

namespace ElementCalculate
{
    public class CElementPara
    {
        public string sName = "";
        public enumEleType eType;
        public bool bDisplay = true;
    }

    public class CNoteData
    {
        public enumNoteOutMode eOutMode = enumNoteOutMode.Default;
    }

    public class CElementList : List<CElement>
    {
        public void Add(CElementList cList)
        {
            AddRange(cList);
        }
    }

    public class CAttPlaneData
    {
        public enumAttachVectorMode eMode = enumAttachVectorMode.ACT;
        // The plane to attach to, in machine coordinates; null until SetDataByGeo.
        internal double[] dPnt, dVec;

        /// <summary>
        /// Attaches to the actual plane of cPlane, whose values are in the active system of cPcs.
        /// </summary>
        public int SetDataByGeo(CPcs cPcs, CPlaneData cPlane)
        {
            double x = cPlane.X.dActualValue, y = cPlane.Y.dActualValue, z = cPlane.Z.dActualValue;
            double i = cPlane.I.dActualValue, j = cPlane.J.dActualValue, k = cPlane.K.dActualValue;
            cPcs.cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref x, ref y, ref z);
            cPcs.cPcsManageData.cActPcs.Trans_IJK_To_Orige(ref i, ref j, ref k);
            dVec = CGeoMath.Unit(CGeoMath.V(i, j, k));
            dPnt = null == dVec ? null : CGeoMath.V(x, y, z);
            return null == dVec ? -1 : 0;
        }

        internal CAttPlaneData Copy()
        {
            return (CAttPlaneData)MemberwiseClone();
        }
    }

    public class CConsData
    {
        public enumConsMode eConsMode;
        public enumUseMode eUseMode;
        public CAttPlaneData cAttPlaneData = new CAttPlaneData();
        internal CElementList cRelList = new CElementList();

        public void SetRelElements(CElementList cList)
        {
            cRelList = new CElementList();
            cRelList.AddRange(cList);
        }

        public void ClearRelElements()
        {
            cRelList.Clear();
        }

        public void AddRelElements(CElement cElement)
        {
            cRelList.Add(cElement);
        }

        internal CConsData Copy()
        {
            CConsData cCopy = (CConsData)MemberwiseClone();
            cCopy.cAttPlaneData = cAttPlaneData.Copy();
            cCopy.SetRelElements(cRelList);
            return cCopy;
        }
    }

    public class CSaftPlaneData
    {
        public string sSaftPlaneName = "";
        public CPnt cPnt = new CPnt();
        public CVec cVec = new CVec();
        public enumSaftPlaneUsingMode eUsingMode;

        internal CSaftPlaneData Copy()
        {
            return (CSaftPlaneData)MemberwiseClone();
        }
    }

    public class CCreateManualTouch
    {
        public enumCreateMode eMode;
        public int nPntNum;
        public bool bManualPath;
        public List<CPartData> cPartDataList = new List<CPartData>();
        public CSaftPlaneData cSaftPlaneData = new CSaftPlaneData();

        internal CCreateManualTouch Copy()
        {
            CCreateManualTouch cCopy = (CCreateManualTouch)MemberwiseClone();
            cCopy.cPartDataList = new List<CPartData>(cPartDataList);
            cCopy.cSaftPlaneData = cSaftPlaneData.Copy();
            return cCopy;
        }
    }

    public class CCreateData
    {
        // Set by the first Cons(): the element is constructed, not touched.
        internal CConsData cCons;
        internal CCreateManualTouch cTouch = new CCreateManualTouch();
        // The touches (probe centre and vector, machine coordinates) of a touched point.
        public CMeaPointList cMeaPointList = new CMeaPointList();

        public CConsData Cons()
        {
            if (null == cCons)
            {
                cCons = new CConsData();
            }
            return cCons;
        }

        public CCreateManualTouch AutoTouch()
        {
            return cTouch;
        }
    }

    public class CElement
    {
        public CElementPara cPara = new CElementPara();
        public CCreateData cCreateData = new CCreateData();
        public CNoteData cNoteData = new CNoteData();
        public CNormalGeometory cData;

        /// <summary>
        /// Computes the actual geometry; 0 = ok.
        /// </summary>
        public virtual int Build()
        {
            if (null == cCreateData.cCons)
            {
                return -1;
            }
            return BuildCons(cCreateData.cCons, CPublicHolder.cPcsManage.cPcsManageData.cActPcs);
        }

        public void CopyTo(CElement cTarget)
        {
            cTarget.cPara.sName = cPara.sName;
            cTarget.cPara.eType = cPara.eType;
            cTarget.cPara.bDisplay = cPara.bDisplay;
            cTarget.cNoteData.eOutMode = cNoteData.eOutMode;
            cData.CopyTo(cTarget.cData);
            cTarget.cCreateData = new CCreateData();
            cTarget.cCreateData.cCons = null == cCreateData.cCons ? null : cCreateData.cCons.Copy();
            cTarget.cCreateData.cTouch = cCreateData.cTouch.Copy();
            cTarget.cCreateData.cMeaPointList = cCreateData.cMeaPointList.Copy();
        }

        protected virtual int BuildCons(CConsData cCons, CCoordSystem cSys)
        {
            CElementList cRel = cCons.cRelList;
            List<double[]> cPnts = RelPoints(cRel), cVecs = RelVectors(cRel);
            double[] c, d;
            double[][] e;
            double[] w;
            switch (cCons.eConsMode)
            {
                case enumConsMode.N_POINT_POINT:
                    {
                        if (cPnts.Count < 1)
                        {
                            return -1;
                        }
                        d = CGeoMath.Unit(CGeoMath.Mean(cVecs)) ?? CGeoMath.V(0, 0, 1);
                        SetResult(CGeoMath.Mean(cPnts), d, 0, cSys);
                        return 0;
                    }
                case enumConsMode.N_POINT_PLANE:
                    {
                        if (cPnts.Count < 3)
                        {
                            return -1;
                        }
                        CGeoMath.Scatter(cPnts, out c, out e, out w);
                        // Points on one line leave the plane open.
                        if (w[1] < 1e-12 * (w[2] + 1e-300) || w[2] < 1e-20)
                        {
                            return -1;
                        }
                        d = e[0];
                        // The normal points the way the touches came from.
                        if (CGeoMath.Dot(d, CGeoMath.Mean(cVecs)) < 0)
                        {
                            d = CGeoMath.Mul(d, -1);
                        }
                        // Flatness: spread of the points across the plane.
                        double dMin = double.MaxValue, dMax = double.MinValue;
                        foreach (double[] p in cPnts)
                        {
                            double t = CGeoMath.Dot(CGeoMath.Sub(p, c), d);
                            dMin = Math.Min(dMin, t);
                            dMax = Math.Max(dMax, t);
                        }
                        SetResult(c, d, dMax - dMin, cSys);
                        return 0;
                    }
                case enumConsMode.N_POINT_LINE:
                    {
                        if (cPnts.Count < 2)
                        {
                            return -1;
                        }
                        CAttPlaneData cAtt = cCons.cAttPlaneData;
                        if (null != cAtt.dVec)
                        {
                            for (int n = 0; n < cPnts.Count; n++)
                            {
                                cPnts[n] = CGeoMath.Sub(cPnts[n], CGeoMath.Mul(cAtt.dVec, CGeoMath.Dot(CGeoMath.Sub(cPnts[n], cAtt.dPnt), cAtt.dVec)));
                            }
                        }
                        CGeoMath.Scatter(cPnts, out c, out e, out w);
                        if (w[2] < 1e-20)
                        {
                            return -1;
                        }
                        d = e[2];
                        // The line runs from the first point towards the last.
                        if (CGeoMath.Dot(d, CGeoMath.Sub(cPnts[cPnts.Count - 1], cPnts[0])) < 0)
                        {
                            d = CGeoMath.Mul(d, -1);
                        }
                        // Straightness: twice the largest distance from the line; length: the span.
                        double dDist = 0, dMin = double.MaxValue, dMax = double.MinValue;
                        foreach (double[] p in cPnts)
                        {
                            double[] r = CGeoMath.Sub(p, c);
                            double t = CGeoMath.Dot(r, d);
                            dDist = Math.Max(dDist, CGeoMath.Len(CGeoMath.Sub(r, CGeoMath.Mul(d, t))));
                            dMin = Math.Min(dMin, t);
                            dMax = Math.Max(dMax, t);
                        }
                        SetResult(c, d, 2 * dDist, cSys);
                        CLineData cLine = cData as CLineData;
                        if (null != cLine)
                        {
                            cLine.cLength.dActualValue = dMax - dMin;
                        }
                        return 0;
                    }
                case enumConsMode.LINE_MID:
                case enumConsMode.LINE_INTERSECT:
                    {
                        if (2 != cRel.Count)
                        {
                            return -1;
                        }
                        CNormalGeometory g1 = cRel[0].cData, g2 = cRel[1].cData;
                        double[] pAct, vAct, pNor, vNor;
                        bool bMid = enumConsMode.LINE_MID == cCons.eConsMode;
                        // Both the actual and the nominal result come from the two lines.
                        if (!TwoLines(bMid, g1.OrgPnt(), g1.OrgVec(), g2.OrgPnt(), g2.OrgVec(), out pAct, out vAct)
                            || !TwoLines(bMid, g1.NorPnt(), g1.NorVec(), g2.NorPnt(), g2.NorVec(), out pNor, out vNor))
                        {
                            return -1;
                        }
                        SetResult(pAct, vAct, 0, cSys);
                        cData.SetNominal(pNor, vNor);
                        CSpecialGeometory cSpecial = cData as CSpecialGeometory;
                        if (null != cSpecial)
                        {
                            cSpecial.cDataCell.SetData(cPara.sName, pNor[0], pNor[1], pNor[2], vNor[0], vNor[1], vNor[2], true);
                        }
                        return 0;
                    }
            }
            return -1;
        }

        /// <summary>
        /// The mid line of two lines, or the point where they meet (the middle of their closest
        /// points, with the normal of both as its vector).
        /// </summary>
        static bool TwoLines(bool bMid, double[] p1, double[] d1, double[] p2, double[] d2, out double[] p, out double[] v)
        {
            p = null;
            v = null;
            d1 = CGeoMath.Unit(d1);
            d2 = CGeoMath.Unit(d2);
            if (null == d1 || null == d2)
            {
                return false;
            }
            if (CGeoMath.Dot(d1, d2) < 0)
            {
                d2 = CGeoMath.Mul(d2, -1);
            }
            double[] w0 = CGeoMath.Sub(p1, p2);
            if (bMid)
            {
                double[] q = CGeoMath.Add(p2, CGeoMath.Mul(d2, CGeoMath.Dot(w0, d2)));
                p = CGeoMath.Mul(CGeoMath.Add(p1, q), 0.5);
                v = CGeoMath.Unit(CGeoMath.Add(d1, d2));
                return true;
            }
            double b = CGeoMath.Dot(d1, d2);
            double dDen = 1 - b * b;
            v = CGeoMath.Unit(CGeoMath.Cross(d1, d2));
            if (dDen < 1e-12 || null == v)
            {
                return false;
            }
            double dd = CGeoMath.Dot(d1, w0), de = CGeoMath.Dot(d2, w0);
            double s = (b * de - dd) / dDen;
            double t = (de - b * dd) / dDen;
            p = CGeoMath.Mul(CGeoMath.Add(CGeoMath.Add(p1, CGeoMath.Mul(d1, s)), CGeoMath.Add(p2, CGeoMath.Mul(d2, t))), 0.5);
            return true;
        }

        internal static List<double[]> RelPoints(CElementList cRel)
        {
            List<double[]> cList = new List<double[]>();
            foreach (CElement cEle in cRel)
            {
                cList.Add(cEle.cData.OrgPnt());
            }
            return cList;
        }

        internal static List<double[]> RelVectors(CElementList cRel)
        {
            List<double[]> cList = new List<double[]>();
            foreach (CElement cEle in cRel)
            {
                cList.Add(cEle.cData.OrgVec());
            }
            return cList;
        }

        /// <summary>
        /// Stores the actual result (machine coordinates) in the active system, and its form error.
        /// </summary>
        internal void SetResult(double[] p, double[] v, double dF, CCoordSystem cSys)
        {
            cData.SetActual(p, v, cSys);
            cData.F.dActualValue = dF;
            CSpecialGeometory cSpecial = cData as CSpecialGeometory;
            if (null != cSpecial)
            {
                cSpecial.cDataCell.SetData(cPara.sName, p[0], p[1], p[2], v[0], v[1], v[2], false);
            }
        }
    }
}
