// Stand-in for the host's measured-point list (Inspect_Model): the touches a machine reports,
// each the probe centre and the touch vector in machine coordinates.
using System.Collections.Generic;
using CoordSystem;

namespace Inspect_Model
{
    public class CMeaPoint
    {
        public double X, Y, Z, I, J, K;

        public CMeaPoint(double x, double y, double z, double i, double j, double k)
        {
            X = x;
            Y = y;
            Z = z;
            I = i;
            J = j;
            K = k;
        }
    }

    public class CMeaPointList
    {
        List<CMeaPoint> cList = new List<CMeaPoint>();

        public int Count
        {
            get { return cList.Count; }
        }

        public CMeaPoint this[int nIndex]
        {
            get { return cList[nIndex]; }
        }

        public void Add(CMeaPoint cPoint)
        {
            cList.Add(cPoint);
        }

        public void Clear()
        {
            cList.Clear();
        }

        public void ClearAll()
        {
            cList.Clear();
        }

        public CMeaPointList Copy()
        {
            CMeaPointList cCopy = new CMeaPointList();
            foreach (CMeaPoint p in cList)
            {
                cCopy.Add(new CMeaPoint(p.X, p.Y, p.Z, p.I, p.J, p.K));
            }
            return cCopy;
        }

        /// <summary>
        /// Touch nIndex in the active system of cPcs.
        /// </summary>
        public CMeaPoint GetCur(int nIndex, CPcs cPcs)
        {
            CMeaPoint p = cList[nIndex];
            CMeaPoint cCur = new CMeaPoint(p.X, p.Y, p.Z, p.I, p.J, p.K);
            cPcs.cPcsManageData.cActPcs.Trans_XYZ_To_Actuel(ref cCur.X, ref cCur.Y, ref cCur.Z);
            cPcs.cPcsManageData.cActPcs.Trans_IJK_To_Actuel(ref cCur.I, ref cCur.J, ref cCur.K);
            return cCur;
        }
    }
}
