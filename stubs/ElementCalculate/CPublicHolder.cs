// Stand-in for the host's shared calculation state (ElementCalculate.CPublicHolder): the touches
// the machine reports, the active coordinate systems, and the construction algorithms (3-2-1
// alignment, projections, angles).
using System;
using CoordSystem;
using Inspect_Model;

namespace ElementCalculate
{
    public static class CPublicHolder
    {
        public static CConsAlg cConsAlg = new CConsAlg();
        // The machine adds one CMeaPoint per touch (machine coordinates).
        public static CMeaPointList cMeaPointList = new CMeaPointList();
        public static CPcs cPcsManage = new CPcs();

        public static void ClearMeasuredPoint()
        {
            cMeaPointList.ClearAll();
        }
    }

    public class CConsAlg
    {
        // Alignment input, [0] nominal (part coordinates), [1] actual (machine coordinates).
        double[][] dPlanePnt = new double[2][], dPlaneVec = new double[2][];
        double[][] dLinePnt = new double[2][], dLineVec = new double[2][];
        double[][] dPoint = new double[2][];
        bool[] bCircle = new bool[2];

        /// <summary>
        /// Primary axis: the plane through (x, y, z) with normal (i, j, k).
        /// </summary>
        public int Pcs_SetFirstAxis(double x, double y, double z, double i, double j, double k, bool bMeasureMode, bool bNominal)
        {
            return SetAxis(dPlanePnt, dPlaneVec, x, y, z, i, j, k, bNominal);
        }

        /// <summary>
        /// Secondary axis: the line through (x, y, z) along (i, j, k), projected into the plane.
        /// </summary>
        public int Pcs_SetSecondAxis(double x, double y, double z, double i, double j, double k, bool bNominal)
        {
            return SetAxis(dLinePnt, dLineVec, x, y, z, i, j, k, bNominal);
        }

        /// <summary>
        /// Origin point. bCircle: a centre, it fixes both in-plane coordinates; otherwise it fixes
        /// only the coordinate along the secondary line, and the line fixes the other.
        /// </summary>
        public int Pcs_SetPoint(double x, double y, double z, bool bCenter, bool bNominal)
        {
            int s = bNominal ? 0 : 1;
            dPoint[s] = CGeoMath.V(x, y, z);
            bCircle[s] = bCenter;
            return 0;
        }

        /// <summary>
        /// The system that puts the nominal plane, line and point onto the actual ones: X, Y, Z
        /// axes and origin in machine coordinates (CMatrix layout). dErr: angle (rad) between the
        /// actual line and the actual plane.
        /// </summary>
        public int Pcs_Align(ref double[] dMatrix, ref double dErr)
        {
            double[][][] cAxes = new double[2][][];
            double[][] cOrg = new double[2][];
            for (int s = 0; s < 2; s++)
            {
                if (null == dPlaneVec[s] || null == dLineVec[s] || null == dPoint[s])
                {
                    return -1;
                }
                double[] z = dPlaneVec[s];
                double[] x = CGeoMath.Unit(CGeoMath.Perp(dLineVec[s], z));
                if (null == x)
                {
                    return -2;
                }
                cAxes[s] = new double[][] { x, CGeoMath.Cross(z, x), z };
                double[] q = CGeoMath.Sub(dPoint[s], CGeoMath.Mul(z, CGeoMath.Dot(CGeoMath.Sub(dPoint[s], dPlanePnt[s]), z)));
                if (!bCircle[s])
                {
                    double[] l = CGeoMath.Sub(dLinePnt[s], CGeoMath.Mul(z, CGeoMath.Dot(CGeoMath.Sub(dLinePnt[s], dPlanePnt[s]), z)));
                    q = CGeoMath.Add(l, CGeoMath.Mul(x, CGeoMath.Dot(CGeoMath.Sub(q, l), x)));
                }
                cOrg[s] = q;
            }
            // Rotation R = Act * Nom^T; column c of R is the new system's axis c.
            double[] d = new double[12];
            for (int c = 0; c < 3; c++)
            {
                double[] col = CGeoMath.V(0, 0, 0);
                for (int k = 0; k < 3; k++)
                {
                    col = CGeoMath.Add(col, CGeoMath.Mul(cAxes[1][k], cAxes[0][k][c]));
                }
                Array.Copy(col, 0, d, 3 * c, 3);
            }
            // Origin t = O_act - R * O_nom.
            double[] o = CGeoMath.Sub(cOrg[1], CGeoMath.ApplyV(d, cOrg[0]));
            Array.Copy(o, 0, d, 9, 3);
            dMatrix = d;
            dErr = Math.Asin(Math.Min(1, Math.Abs(CGeoMath.Dot(dLineVec[1], dPlaneVec[1]))));
            return 0;
        }

        /// <summary>
        /// True when the two vectors point the same way within dTol (rad).
        /// </summary>
        public bool Construct_IsParallel(double i1, double j1, double k1, double i2, double j2, double k2, double dTol)
        {
            double dAngle = 0;
            if (0 != Coordinate_VectorAngle(i1, j1, k1, i2, j2, k2, ref dAngle))
            {
                return false;
            }
            return dAngle <= dTol;
        }

        /// <summary>
        /// Projects (x, y, z) onto the plane through (ox, oy, oz) with normal (ni, nj, nk).
        /// </summary>
        public int Construct_PointToPlane(ref double x, ref double y, ref double z, double ox, double oy, double oz, double ni, double nj, double nk)
        {
            double[] n = CGeoMath.Unit(CGeoMath.V(ni, nj, nk));
            if (null == n)
            {
                return -1;
            }
            double[] p = CGeoMath.V(x, y, z);
            p = CGeoMath.Sub(p, CGeoMath.Mul(n, CGeoMath.Dot(CGeoMath.Sub(p, CGeoMath.V(ox, oy, oz)), n)));
            x = p[0];
            y = p[1];
            z = p[2];
            return 0;
        }

        /// <summary>
        /// The angle between two vectors, 0..PI.
        /// </summary>
        public int Coordinate_VectorAngle(double i1, double j1, double k1, double i2, double j2, double k2, ref double dRad)
        {
            double[] a = CGeoMath.V(i1, j1, k1), b = CGeoMath.V(i2, j2, k2);
            if (null == CGeoMath.Unit(a) || null == CGeoMath.Unit(b))
            {
                return -1;
            }
            dRad = Math.Atan2(CGeoMath.Len(CGeoMath.Cross(a, b)), CGeoMath.Dot(a, b));
            return 0;
        }

        static int SetAxis(double[][] dPnt, double[][] dVec, double x, double y, double z, double i, double j, double k, bool bNominal)
        {
            double[] v = CGeoMath.Unit(CGeoMath.V(i, j, k));
            if (null == v)
            {
                return -1;
            }
            int s = bNominal ? 0 : 1;
            dPnt[s] = CGeoMath.V(x, y, z);
            dVec[s] = v;
            return 0;
        }
    }
}
