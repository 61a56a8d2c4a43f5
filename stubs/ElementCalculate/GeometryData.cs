// Stand-in for the host's element data (Inspect_Model geometry values, ElementCalculate.Elements
// point, line and plane data). Actual values are kept in the coordinate system that was active
// when they were evaluated; nominal values are part coordinates.
using System;
using CoordSystem;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace Inspect_Model
{
    public class CGeoTol
    {
        public double dUp, dDn;
        // Deviation grade: 0 on nominal, 1..4 (or -1..-4) inside the tolerance, 5 (-5) outside.
        public int nDevDegree;
    }

    public class CGeoValue
    {
        public double dNormalValue, dActualValue, dTargetValue;
        public bool bDisplay = true, bOutput = true;
        public CGeoTol T = new CGeoTol();

        internal void CopyTo(CGeoValue v)
        {
            v.dNormalValue = dNormalValue;
            v.dActualValue = dActualValue;
            v.dTargetValue = dTargetValue;
            v.bDisplay = bDisplay;
            v.bOutput = bOutput;
            v.T.dUp = T.dUp;
            v.T.dDn = T.dDn;
            v.T.nDevDegree = T.nDevDegree;
        }
    }

    public class CNormalGeometory
    {
        public CGeoValue X = new CGeoValue(), Y = new CGeoValue(), Z = new CGeoValue();
        public CGeoValue I = new CGeoValue(), J = new CGeoValue(), K = new CGeoValue();
        public CGeoValue F = new CGeoValue();
        // The system (12 values) the actual values are expressed in; null = machine coordinates.
        internal double[] dFrame;

        public CNormalGeometory NormGeo()
        {
            return this;
        }

        /// <summary>
        /// The actual point in machine coordinates.
        /// </summary>
        public void GetOrgXYZ(ref double x, ref double y, ref double z)
        {
            double[] p = OrgPnt();
            x = p[0];
            y = p[1];
            z = p[2];
        }

        /// <summary>
        /// The actual vector in machine coordinates.
        /// </summary>
        public void GetOrgIJK(ref double i, ref double j, ref double k)
        {
            double[] v = OrgVec();
            i = v[0];
            j = v[1];
            k = v[2];
        }

        /// <summary>
        /// bOver: the deviation grade is outside -4..4; dDegree: the grade.
        /// </summary>
        public void GetGeoDevDeg(ref bool bOver, ref double dDegree)
        {
            dDegree = F.T.nDevDegree;
            bOver = Math.Abs(F.T.nDevDegree) > 4;
        }

        public virtual void CopyTo(CNormalGeometory cTarget)
        {
            X.CopyTo(cTarget.X);
            Y.CopyTo(cTarget.Y);
            Z.CopyTo(cTarget.Z);
            I.CopyTo(cTarget.I);
            J.CopyTo(cTarget.J);
            K.CopyTo(cTarget.K);
            F.CopyTo(cTarget.F);
            cTarget.dFrame = null == dFrame ? null : (double[])dFrame.Clone();
        }

        internal double[] OrgPnt()
        {
            double[] p = CGeoMath.V(X.dActualValue, Y.dActualValue, Z.dActualValue);
            return null == dFrame ? p : CGeoMath.ApplyP(dFrame, p);
        }

        internal double[] OrgVec()
        {
            double[] v = CGeoMath.V(I.dActualValue, J.dActualValue, K.dActualValue);
            return null == dFrame ? v : CGeoMath.ApplyV(dFrame, v);
        }

        internal double[] NorPnt()
        {
            return CGeoMath.V(X.dNormalValue, Y.dNormalValue, Z.dNormalValue);
        }

        internal double[] NorVec()
        {
            return CGeoMath.V(I.dNormalValue, J.dNormalValue, K.dNormalValue);
        }

        /// <summary>
        /// Sets the actual point and vector, given in machine coordinates, in the system cSys.
        /// </summary>
        internal void SetActual(double[] p, double[] v, CCoordSystem cSys)
        {
            double x = p[0], y = p[1], z = p[2], i = v[0], j = v[1], k = v[2];
            cSys.Trans_XYZ_To_Actuel(ref x, ref y, ref z);
            cSys.Trans_IJK_To_Actuel(ref i, ref j, ref k);
            X.dActualValue = x;
            Y.dActualValue = y;
            Z.dActualValue = z;
            I.dActualValue = i;
            J.dActualValue = j;
            K.dActualValue = k;
            dFrame = (double[])cSys.cSysData.cMatrix.dData.Clone();
        }

        internal void SetNominal(double[] p, double[] v)
        {
            X.dNormalValue = p[0];
            Y.dNormalValue = p[1];
            Z.dNormalValue = p[2];
            I.dNormalValue = v[0];
            J.dNormalValue = v[1];
            K.dNormalValue = v[2];
        }

        /// <summary>
        /// F = signed distance of the actual point from the nominal point along the nominal
        /// vector, graded against the nominal F and its tolerance.
        /// </summary>
        internal void EvalDeviation()
        {
            double[] n = CGeoMath.Unit(NorVec());
            double[] p = CGeoMath.V(X.dActualValue, Y.dActualValue, Z.dActualValue);
            F.dActualValue = null == n ? 0 : CGeoMath.Dot(CGeoMath.Sub(p, NorPnt()), n);
            double dDev = F.dActualValue - F.dNormalValue;
            double dLimit = dDev >= 0 ? F.T.dUp : -F.T.dDn;
            int nSign = dDev >= 0 ? 1 : -1;
            if (0 == dDev)
            {
                F.T.nDevDegree = 0;
            }
            else if (dLimit <= 0 || Math.Abs(dDev) > dLimit)
            {
                F.T.nDevDegree = 5 * nSign;
            }
            else
            {
                F.T.nDevDegree = nSign * (int)Math.Ceiling(4 * Math.Abs(dDev) / dLimit);
            }
        }
    }
}

namespace ElementCalculate.Elements
{
    public class CSpecialGeometory : CNormalGeometory
    {
        public CGeoDataCell cDataCell = new CGeoDataCell();

        public override void CopyTo(CNormalGeometory cTarget)
        {
            base.CopyTo(cTarget);
            CSpecialGeometory cSpecial = cTarget as CSpecialGeometory;
            if (null != cSpecial)
            {
                cSpecial.cDataCell = cDataCell.Copy();
            }
        }
    }

    public class CPointData : CSpecialGeometory
    {
    }

    public class CPlaneData : CSpecialGeometory
    {
    }

    public class CLineData : CSpecialGeometory
    {
        public CGeoValue cLength = new CGeoValue();

        public override void CopyTo(CNormalGeometory cTarget)
        {
            base.CopyTo(cTarget);
            CLineData cLine = cTarget as CLineData;
            if (null != cLine)
            {
                cLength.CopyTo(cLine.cLength);
            }
        }
    }

    /// <summary>
    /// Parameter data of a feature: the actual point and vector in machine coordinates (in the
    /// given system after copy_pcs), the nominal ones in part coordinates, and line end points.
    /// </summary>
    public class CGeoDataCell
    {
        public string sName = "";
        public CPnt cActPnt = new CPnt();
        public CVec cActVec = new CVec();
        public CPnt cNorPnt = new CPnt();
        public CVec cNorVec = new CVec();
        public CPnt[] cTermPnt = { new CPnt(), new CPnt() };

        /// <summary>
        /// A copy with the actual point and vector in the active system of cPcs.
        /// </summary>
        public CGeoDataCell copy_pcs(CPcs cPcs)
        {
            CGeoDataCell cCell = Copy();
            CCoordSystem cSys = cPcs.cPcsManageData.cActPcs;
            cSys.Trans_XYZ_To_Actuel(ref cCell.cActPnt.X, ref cCell.cActPnt.Y, ref cCell.cActPnt.Z);
            cSys.Trans_IJK_To_Actuel(ref cCell.cActVec.I, ref cCell.cActVec.J, ref cCell.cActVec.K);
            return cCell;
        }

        public void SetPlaneData(string sPlaneName, double x, double y, double z, double i, double j, double k, bool bNominal, int nSize)
        {
            SetData(sPlaneName, x, y, z, i, j, k, bNominal);
        }

        public void SetLineData(string sLineName, double x, double y, double z, double i, double j, double k, bool bNominal)
        {
            SetData(sLineName, x, y, z, i, j, k, bNominal);
        }

        public void SetTermData(int nIndex, double x, double y, double z, bool bNominal)
        {
            cTermPnt[nIndex] = new CPnt(x, y, z);
        }

        internal void SetData(string sCellName, double x, double y, double z, double i, double j, double k, bool bNominal)
        {
            sName = sCellName;
            if (bNominal)
            {
                cNorPnt = new CPnt(x, y, z);
                cNorVec = new CVec(i, j, k);
            }
            else
            {
                cActPnt = new CPnt(x, y, z);
                cActVec = new CVec(i, j, k);
            }
        }

        internal CGeoDataCell Copy()
        {
            CGeoDataCell cCell = new CGeoDataCell();
            cCell.sName = sName;
            cCell.cActPnt = cActPnt.Copy();
            cCell.cNorPnt = cNorPnt.Copy();
            cActVec.CopyTo(cCell.cActVec);
            cNorVec.CopyTo(cCell.cNorVec);
            cCell.cTermPnt = new CPnt[] { cTermPnt[0].Copy(), cTermPnt[1].Copy() };
            return cCell;
        }
    }
}
