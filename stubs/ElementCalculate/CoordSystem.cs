// Stand-in for the host's coordinate-system library (CoordSystem): the active part coordinate
// system, the systems saved by name, and the transforms between machine ("Orige") and part
// ("Actuel") coordinates.
using System;
using System.Collections.Generic;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace CoordSystem
{
    public class CMatrix
    {
        // X axis (0-2), Y axis (3-5), Z axis (6-8), origin (9-11), in machine coordinates.
        public double[] dData = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };

        public void SetData(double[] dValue)
        {
            Array.Copy(dValue, dData, 12);
        }
    }

    public class CSysData
    {
        public CMatrix cMatrix = new CMatrix();
        public string sCoordName = "";
    }

    public class CCoordSystem
    {
        public CSysData cSysData = new CSysData();
        // The inverse of cSysData.cMatrix as of the last CoMatrixInv().
        internal double[] dInv = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };

        public void CoMatrixInv()
        {
            dInv = CGeoMath.Invert(cSysData.cMatrix.dData);
        }

        public void Trans_XYZ_To_Orige(ref double x, ref double y, ref double z)
        {
            Put(CGeoMath.ApplyP(cSysData.cMatrix.dData, CGeoMath.V(x, y, z)), ref x, ref y, ref z);
        }

        public void Trans_IJK_To_Orige(ref double i, ref double j, ref double k)
        {
            Put(CGeoMath.ApplyV(cSysData.cMatrix.dData, CGeoMath.V(i, j, k)), ref i, ref j, ref k);
        }

        public void Trans_XYZ_To_Actuel(ref double x, ref double y, ref double z)
        {
            Put(CGeoMath.ApplyP(dInv, CGeoMath.V(x, y, z)), ref x, ref y, ref z);
        }

        public void Trans_IJK_To_Actuel(ref double i, ref double j, ref double k)
        {
            Put(CGeoMath.ApplyV(dInv, CGeoMath.V(i, j, k)), ref i, ref j, ref k);
        }

        internal void CopyTo(CCoordSystem cTarget)
        {
            cTarget.cSysData.cMatrix.SetData(cSysData.cMatrix.dData);
            cTarget.cSysData.sCoordName = cSysData.sCoordName;
            cTarget.dInv = (double[])dInv.Clone();
        }

        static void Put(double[] p, ref double x, ref double y, ref double z)
        {
            x = p[0];
            y = p[1];
            z = p[2];
        }
    }

    public class CPcsManageData
    {
        public CCoordSystem cActPcs = new CCoordSystem();
        // Saved systems by name; the machine system is never stored, it is the identity.
        internal Dictionary<string, CCoordSystem> cSaved = new Dictionary<string, CCoordSystem>();

        public CPcsManageData()
        {
            cActPcs.cSysData.sCoordName = CPubData.sMachinePCS;
        }

        /// <summary>
        /// Keeps a copy of the active system under sName, which becomes the active system's name.
        /// </summary>
        public int SavePcs(string sName, string sFileName, bool bCover, enumPcsType eType = enumPcsType.Csy)
        {
            cActPcs.cSysData.sCoordName = sName;
            CCoordSystem cSys = new CCoordSystem();
            cActPcs.CopyTo(cSys);
            cSaved[sName] = cSys;
            return 0;
        }

        /// <summary>
        /// Makes the system saved as sName active; -1 when there is none.
        /// </summary>
        public int LoadPcs(string sName, enumPcsType eType)
        {
            CCoordSystem cSys;
            if (sName == CPubData.sMachinePCS)
            {
                cSys = new CCoordSystem();
                cSys.cSysData.sCoordName = sName;
            }
            else if (!cSaved.TryGetValue(sName, out cSys))
            {
                return -1;
            }
            cSys.CopyTo(cActPcs);
            return 0;
        }

        public bool IsExist(string sName, enumPcsType eType)
        {
            return sName == CPubData.sMachinePCS || cSaved.ContainsKey(sName);
        }

        /// <summary>
        /// Moves the active origin by (dx, dy, dz), given in the active system.
        /// </summary>
        public int Offset_ByValue(enumPcsType eType, double dx, double dy, double dz, ref CCmdData cCmd, ref string sReply)
        {
            double[] d = cActPcs.cSysData.cMatrix.dData;
            double[] o = CGeoMath.ApplyP(d, CGeoMath.V(dx, dy, dz));
            d[9] = o[0];
            d[10] = o[1];
            d[11] = o[2];
            cActPcs.CoMatrixInv();
            return 0;
        }

        /// <summary>
        /// Turns the active system about its Z axis so that the XY direction of the line (its
        /// cActVec, in the active system) becomes the axis eAxis.
        /// </summary>
        public int DefinePlaneAxis(enumPcsType eType, CGeoDataCell cLine, enumAxis eAxis, ref CCmdData cCmd, ref string sReply, bool bFlag)
        {
            double dTarget;
            switch (eAxis)
            {
                case enumAxis.X_POS:
                    dTarget = 0;
                    break;
                case enumAxis.Y_POS:
                    dTarget = Math.PI / 2;
                    break;
                case enumAxis.X_NEG:
                    dTarget = Math.PI;
                    break;
                case enumAxis.Y_NEG:
                    dTarget = -Math.PI / 2;
                    break;
                default:
                    return -1;
            }
            double vi = cLine.cActVec.I, vj = cLine.cActVec.J;
            if (vi * vi + vj * vj < 1e-12)
            {
                return -1;
            }
            double dPhi = Math.Atan2(vj, vi) - dTarget;
            double c = Math.Cos(dPhi), s = Math.Sin(dPhi);
            double[] d = cActPcs.cSysData.cMatrix.dData;
            double[] x = CGeoMath.V(d[0], d[1], d[2]), y = CGeoMath.V(d[3], d[4], d[5]);
            double[] nx = CGeoMath.Add(CGeoMath.Mul(x, c), CGeoMath.Mul(y, s));
            double[] ny = CGeoMath.Sub(CGeoMath.Mul(y, c), CGeoMath.Mul(x, s));
            Array.Copy(nx, 0, d, 0, 3);
            Array.Copy(ny, 0, d, 3, 3);
            cActPcs.CoMatrixInv();
            return 0;
        }
    }

    public class CPcs
    {
        public CPcsManageData cPcsManageData = new CPcsManageData();

        /// <summary>
        /// Machine coordinates to the active system, in place.
        /// </summary>
        public int GetCurXYZ(ref double x, ref double y, ref double z, int nType)
        {
            cPcsManageData.cActPcs.Trans_XYZ_To_Actuel(ref x, ref y, ref z);
            return 0;
        }
    }
}
