// Stand-in for the host's feature kinds (ElementCalculate.Elements): point, line, plane and the
// rectangle (enumEleType 11), and the factory that makes them by type name.
using System;
using System.Collections.Generic;
using CoordSystem;
using Inspect_Model;

namespace ElementCalculate.Elements
{
    public class CPoint : CElement
    {
        public CPoint()
        {
            cPara.eType = enumEleType.POINT;
            cData = new CPointData();
        }

        /// <summary>
        /// A touched point: the surface point is the probe centre moved back by the probe radius
        /// along the touch vector; F is its deviation along the nominal vector. A point not yet
        /// touched builds with no actual values.
        /// </summary>
        public override int Build()
        {
            if (null != cCreateData.cCons)
            {
                return base.Build();
            }
            CMeaPointList cList = cCreateData.cMeaPointList;
            if (0 == cList.Count)
            {
                return 0;
            }
            List<double[]> cPnts = new List<double[]>(), cVecs = new List<double[]>();
            for (int n = 0; n < cList.Count; n++)
            {
                double[] v = CGeoMath.Unit(CGeoMath.V(cList[n].I, cList[n].J, cList[n].K));
                if (null == v)
                {
                    return -1;
                }
                cPnts.Add(CGeoMath.Sub(CGeoMath.V(cList[n].X, cList[n].Y, cList[n].Z), CGeoMath.Mul(v, CPubData.ProbeRadius)));
                cVecs.Add(v);
            }
            double[] p = CGeoMath.Mean(cPnts);
            double[] d = CGeoMath.Unit(CGeoMath.Mean(cVecs)) ?? cVecs[0];
            SetResult(p, d, 0, CPublicHolder.cPcsManage.cPcsManageData.cActPcs);
            ((CPointData)cData).cDataCell.SetData(cPara.sName, cData.X.dNormalValue, cData.Y.dNormalValue, cData.Z.dNormalValue,
                cData.I.dNormalValue, cData.J.dNormalValue, cData.K.dNormalValue, true);
            cData.EvalDeviation();
            return 0;
        }

        /// <summary>
        /// Expresses the actual point in the active system of cPcs and evaluates F again there.
        /// </summary>
        public int EvaluateOutput(CPcs cPcs)
        {
            cData.SetActual(cData.OrgPnt(), cData.OrgVec(), cPcs.cPcsManageData.cActPcs);
            if (null == cCreateData.cCons)
            {
                cData.EvalDeviation();
            }
            return 0;
        }
    }

    public class CLine : CElement
    {
        public CLine()
        {
            cPara.eType = enumEleType.LINE;
            cData = new CLineData();
        }
    }

    public class CPlane : CElement
    {
        public CPlane()
        {
            cPara.eType = enumEleType.PLANE;
            cData = new CPlaneData();
        }
    }

    /// <summary>
    /// A rectangle from side touches: its centre (in the attached plane when one is set) and
    /// normal. Needs touches on four sides, two of them on one side.
    /// </summary>
    public class CRectangle : CElement
    {
        public CRectangle()
        {
            cPara.eType = (enumEleType)11;
            cData = new CPointData();
        }

        protected override int BuildCons(CConsData cCons, CCoordSystem cSys)
        {
            List<double[]> cPnts = RelPoints(cCons.cRelList), cVecs = RelVectors(cCons.cRelList);
            // Group the touches by side (touch vectors within about 45 degrees).
            List<List<int>> cGroups = new List<List<int>>();
            List<double[]> cGroupVecs = new List<double[]>();
            for (int n = 0; n < cPnts.Count; n++)
            {
                double[] v = CGeoMath.Unit(cVecs[n]);
                if (null == v)
                {
                    return -1;
                }
                int g = cGroupVecs.FindIndex(u => CGeoMath.Dot(u, v) > 0.7);
                if (g < 0)
                {
                    cGroups.Add(new List<int>());
                    cGroupVecs.Add(v);
                    g = cGroups.Count - 1;
                }
                cGroups[g].Add(n);
            }
            int a = cGroups.FindIndex(l => l.Count >= 2);
            if (a < 0)
            {
                return -1;
            }
            int c = cGroupVecs.FindIndex(u => CGeoMath.Dot(u, cGroupVecs[a]) < -0.7);
            int b = cGroupVecs.FindIndex(u => Math.Abs(CGeoMath.Dot(u, cGroupVecs[a])) <= 0.7);
            int d = b < 0 ? -1 : cGroupVecs.FindIndex(u => CGeoMath.Dot(u, cGroupVecs[b]) < -0.7);
            if (c < 0 || d < 0)
            {
                return -1;
            }
            CAttPlaneData cAtt = cCons.cAttPlaneData;
            double[] n0 = null != cAtt.dVec ? cAtt.dVec : CGeoMath.Unit(CGeoMath.Cross(cGroupVecs[a], cGroupVecs[b]));
            // Side a runs from its first touch to its last; a1 is its normal in the plane.
            List<int> cSide = cGroups[a];
            double[] u0 = CGeoMath.Unit(CGeoMath.Perp(CGeoMath.Sub(cPnts[cSide[cSide.Count - 1]], cPnts[cSide[0]]), n0));
            if (null == u0)
            {
                return -1;
            }
            double[] a1 = CGeoMath.Cross(n0, u0);
            if (CGeoMath.Dot(a1, cGroupVecs[a]) < 0)
            {
                a1 = CGeoMath.Mul(a1, -1);
            }
            double[] a2 = CGeoMath.Cross(n0, a1);
            double s1 = (MeanAlong(cPnts, cGroups[a], a1) + MeanAlong(cPnts, cGroups[c], a1)) / 2;
            double s2 = (MeanAlong(cPnts, cGroups[b], a2) + MeanAlong(cPnts, cGroups[d], a2)) / 2;
            double s3 = null != cAtt.dVec ? CGeoMath.Dot(cAtt.dPnt, n0) : MeanAlong(cPnts, null, n0);
            double[] p = CGeoMath.Add(CGeoMath.Add(CGeoMath.Mul(a1, s1), CGeoMath.Mul(a2, s2)), CGeoMath.Mul(n0, s3));
            SetResult(p, n0, 0, cSys);
            return 0;
        }

        /// <summary>
        /// Mean position along the unit vector u of the listed points (all when null).
        /// </summary>
        static double MeanAlong(List<double[]> cPnts, List<int> cIndex, double[] u)
        {
            double dSum = 0;
            int nCount = null == cIndex ? cPnts.Count : cIndex.Count;
            for (int n = 0; n < nCount; n++)
            {
                dSum += CGeoMath.Dot(cPnts[null == cIndex ? n : cIndex[n]], u);
            }
            return dSum / nCount;
        }
    }
}

namespace ElementCalculate
{
    public class CEleFactory
    {
        /// <summary>
        /// A new element of the type named by sType ("POINT", "LINE", "PLANE", or "11" for the
        /// rectangle); null for other names.
        /// </summary>
        public CElement CreateElement(string sType, string sConstruct)
        {
            switch (sType.ToUpperInvariant())
            {
                case "POINT":
                    return new Elements.CPoint();
                case "LINE":
                    return new Elements.CLine();
                case "PLANE":
                    return new Elements.CPlane();
                case "11":
                    return new Elements.CRectangle();
            }
            return null;
        }
    }
}
