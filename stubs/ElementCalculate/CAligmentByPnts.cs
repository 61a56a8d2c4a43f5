// Stand-in for the host's quick alignment (PcsManage.CAligmentByPnts): a part coordinate system
// from hand touches on a block: touches from above (K > 0.9) give the top face and Z, touches on
// the four sides give the centre in X and Y, and the side with the most touches gives the turn.
using System;
using System.Collections.Generic;
using CoordSystem;
using ElementCalculate;
using Inspect_Model;

namespace PcsManage
{
    public class CAligmentByPnts
    {
        // Height of the top face in the new system.
        public double dOffsetZ = 0;
        CCoordSystem cBase = new CCoordSystem();
        double[] dResult;

        /// <summary>
        /// The system the touches are taken in.
        /// </summary>
        public void SetPcsData(CCoordSystem cSys)
        {
            cBase = cSys;
        }

        /// <summary>
        /// Builds the system from at least 8 touches (one or more on the top, at least one on each
        /// of the four sides, two or more on one side); negative on failure.
        /// </summary>
        public int QuickCreatePcs(CMeaPointList cList)
        {
            if (cList.Count < 8)
            {
                return -1;
            }
            // Surface points grouped: 0 top, 1 +X, 2 -X, 3 +Y, 4 -Y side.
            List<double[]>[] cGroups = new List<double[]>[5];
            for (int g = 0; g < 5; g++)
            {
                cGroups[g] = new List<double[]>();
            }
            for (int n = 0; n < cList.Count; n++)
            {
                double x = cList[n].X, y = cList[n].Y, z = cList[n].Z, i = cList[n].I, j = cList[n].J, k = cList[n].K;
                cBase.Trans_XYZ_To_Actuel(ref x, ref y, ref z);
                cBase.Trans_IJK_To_Actuel(ref i, ref j, ref k);
                double[] v = CGeoMath.Unit(CGeoMath.V(i, j, k));
                if (null == v)
                {
                    continue;
                }
                double[] p = CGeoMath.Sub(CGeoMath.V(x, y, z), CGeoMath.Mul(v, CPubData.ProbeRadius));
                if (v[2] > 0.9)
                {
                    cGroups[0].Add(p);
                }
                else if (Math.Abs(v[0]) >= Math.Abs(v[1]))
                {
                    cGroups[v[0] > 0 ? 1 : 2].Add(p);
                }
                else
                {
                    cGroups[v[1] > 0 ? 3 : 4].Add(p);
                }
            }
            if (0 == cGroups[0].Count)
            {
                return -2;
            }
            int nSide = 1;
            for (int g = 1; g < 5; g++)
            {
                if (0 == cGroups[g].Count)
                {
                    return -3;
                }
                if (cGroups[g].Count > cGroups[nSide].Count)
                {
                    nSide = g;
                }
            }
            if (cGroups[nSide].Count < 2)
            {
                return -4;
            }

            double[] c;
            double[][] e;
            double[] w;
            // Z: the top face's normal when three touches span it, else the base Z.
            double[] ez = CGeoMath.V(0, 0, 1);
            if (cGroups[0].Count >= 3)
            {
                CGeoMath.Scatter(cGroups[0], out c, out e, out w);
                if (w[1] > 1e-12 * (w[2] + 1e-300))
                {
                    ez = e[0][2] < 0 ? CGeoMath.Mul(e[0], -1) : e[0];
                }
            }
            // The side's direction across the Z axis: along Y for an X side, along X for a Y side.
            List<double[]> cFlat = new List<double[]>();
            foreach (double[] p in cGroups[nSide])
            {
                cFlat.Add(CGeoMath.Perp(p, ez));
            }
            CGeoMath.Scatter(cFlat, out c, out e, out w);
            double[] dir = CGeoMath.Unit(CGeoMath.Perp(e[2], ez));
            if (null == dir || w[2] < 1e-20)
            {
                return -5;
            }
            double[] ex, ey;
            if (nSide <= 2)
            {
                ey = dir[1] < 0 ? CGeoMath.Mul(dir, -1) : dir;
                ex = CGeoMath.Cross(ey, ez);
            }
            else
            {
                ex = dir[0] < 0 ? CGeoMath.Mul(dir, -1) : dir;
                ey = CGeoMath.Cross(ez, ex);
            }
            double cx = (MeanAlong(cGroups[1], ex) + MeanAlong(cGroups[2], ex)) / 2;
            double cy = (MeanAlong(cGroups[3], ey) + MeanAlong(cGroups[4], ey)) / 2;
            double cz = MeanAlong(cGroups[0], ez) - dOffsetZ;
            double[] o = CGeoMath.Add(CGeoMath.Add(CGeoMath.Mul(ex, cx), CGeoMath.Mul(ey, cy)), CGeoMath.Mul(ez, cz));

            // Axes and origin from the base system to machine coordinates.
            dResult = new double[12];
            double[][] cAxes = { ex, ey, ez };
            for (int a = 0; a < 3; a++)
            {
                double i = cAxes[a][0], j = cAxes[a][1], k = cAxes[a][2];
                cBase.Trans_IJK_To_Orige(ref i, ref j, ref k);
                dResult[3 * a] = i;
                dResult[3 * a + 1] = j;
                dResult[3 * a + 2] = k;
            }
            double ox = o[0], oy = o[1], oz = o[2];
            cBase.Trans_XYZ_To_Orige(ref ox, ref oy, ref oz);
            dResult[9] = ox;
            dResult[10] = oy;
            dResult[11] = oz;
            return 0;
        }

        public int GetPcsData(ref double[] dData)
        {
            if (null == dResult)
            {
                return -1;
            }
            Array.Copy(dResult, dData, 12);
            return 0;
        }

        static double MeanAlong(List<double[]> cPnts, double[] u)
        {
            double dSum = 0;
            foreach (double[] p in cPnts)
            {
                dSum += CGeoMath.Dot(p, u);
            }
            return dSum / cPnts.Count;
        }
    }
}
