// Stand-in for the host's geometry library (ElementCalculate): vector helpers, least-squares
// fits and the 12-value coordinate-system transforms the elements and systems share.
using System;
using System.Collections.Generic;

namespace ElementCalculate
{
    internal static class CGeoMath
    {
        public static double[] V(double x, double y, double z)
        {
            return new double[] { x, y, z };
        }

        public static double Dot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        public static double[] Cross(double[] a, double[] b)
        {
            return V(a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0]);
        }

        public static double[] Add(double[] a, double[] b)
        {
            return V(a[0] + b[0], a[1] + b[1], a[2] + b[2]);
        }

        public static double[] Sub(double[] a, double[] b)
        {
            return V(a[0] - b[0], a[1] - b[1], a[2] - b[2]);
        }

        public static double[] Mul(double[] a, double s)
        {
            return V(a[0] * s, a[1] * s, a[2] * s);
        }

        public static double Len(double[] a)
        {
            return Math.Sqrt(Dot(a, a));
        }

        /// <summary>
        /// Unit vector, or null for a zero vector.
        /// </summary>
        public static double[] Unit(double[] a)
        {
            double d = Len(a);
            if (d < 1e-12)
            {
                return null;
            }
            return Mul(a, 1 / d);
        }

        /// <summary>
        /// The part of a that is perpendicular to the unit vector n.
        /// </summary>
        public static double[] Perp(double[] a, double[] n)
        {
            return Sub(a, Mul(n, Dot(a, n)));
        }

        public static double[] Mean(List<double[]> pts)
        {
            double[] s = V(0, 0, 0);
            foreach (double[] p in pts)
            {
                s = Add(s, p);
            }
            return Mul(s, 1.0 / pts.Count);
        }

        /// <summary>
        /// Centroid of the points and the principal directions of their spread, smallest spread
        /// first (w holds the spreads).
        /// </summary>
        public static void Scatter(List<double[]> pts, out double[] c, out double[][] e, out double[] w)
        {
            c = Mean(pts);
            double[,] a = new double[3, 3];
            foreach (double[] p in pts)
            {
                double[] d = Sub(p, c);
                for (int r = 0; r < 3; r++)
                {
                    for (int q = 0; q < 3; q++)
                    {
                        a[r, q] += d[r] * d[q];
                    }
                }
            }
            double[,] v = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            // Jacobi rotations until the off-diagonal part vanishes.
            for (int nSweep = 0; nSweep < 50; nSweep++)
            {
                double dOff = a[0, 1] * a[0, 1] + a[0, 2] * a[0, 2] + a[1, 2] * a[1, 2];
                double dDiag = a[0, 0] * a[0, 0] + a[1, 1] * a[1, 1] + a[2, 2] * a[2, 2];
                if (dOff <= 1e-30 * (dDiag + 1e-300))
                {
                    break;
                }
                for (int p = 0; p < 2; p++)
                {
                    for (int q = p + 1; q < 3; q++)
                    {
                        if (a[p, q] == 0)
                        {
                            continue;
                        }
                        double dTheta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = (dTheta >= 0 ? 1 : -1) / (Math.Abs(dTheta) + Math.Sqrt(dTheta * dTheta + 1));
                        double cs = 1 / Math.Sqrt(t * t + 1);
                        double sn = t * cs;
                        for (int k = 0; k < 3; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = cs * akp - sn * akq;
                            a[k, q] = sn * akp + cs * akq;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = cs * apk - sn * aqk;
                            a[q, k] = sn * apk + cs * aqk;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            double vkp = v[k, p], vkq = v[k, q];
                            v[k, p] = cs * vkp - sn * vkq;
                            v[k, q] = sn * vkp + cs * vkq;
                        }
                    }
                }
            }
            int[] order = { 0, 1, 2 };
            Array.Sort(new double[] { a[0, 0], a[1, 1], a[2, 2] }, order);
            e = new double[3][];
            w = new double[3];
            for (int n = 0; n < 3; n++)
            {
                int m = order[n];
                e[n] = V(v[0, m], v[1, m], v[2, m]);
                w[n] = a[m, m];
            }
        }

        /// <summary>
        /// A 12-value system: X axis (0-2), Y axis (3-5), Z axis (6-8) and origin (9-11), each in
        /// the outer (machine) coordinates. Gives the outer coordinates of point p.
        /// </summary>
        public static double[] ApplyP(double[] d, double[] p)
        {
            return Add(ApplyV(d, p), V(d[9], d[10], d[11]));
        }

        public static double[] ApplyV(double[] d, double[] v)
        {
            return V(v[0] * d[0] + v[1] * d[3] + v[2] * d[6],
                     v[0] * d[1] + v[1] * d[4] + v[2] * d[7],
                     v[0] * d[2] + v[1] * d[5] + v[2] * d[8]);
        }

        /// <summary>
        /// The inverse system, in the same 12-value layout.
        /// </summary>
        public static double[] Invert(double[] d)
        {
            double[] x = V(d[0], d[1], d[2]), y = V(d[3], d[4], d[5]), z = V(d[6], d[7], d[8]);
            double dDet = Dot(x, Cross(y, z));
            // Rows of the inverse are the cross products of the columns over the determinant.
            double[] r0 = Mul(Cross(y, z), 1 / dDet), r1 = Mul(Cross(z, x), 1 / dDet), r2 = Mul(Cross(x, y), 1 / dDet);
            double[] inv = { r0[0], r1[0], r2[0], r0[1], r1[1], r2[1], r0[2], r1[2], r2[2], 0, 0, 0 };
            double[] o = ApplyV(inv, V(d[9], d[10], d[11]));
            inv[9] = -o[0];
            inv[10] = -o[1];
            inv[11] = -o[2];
            return inv;
        }
    }
}
