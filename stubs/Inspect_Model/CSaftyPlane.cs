// Stand-in for the host program's Inspect_Model safety planes.
using System;
using System.Collections.Generic;

namespace Inspect_Model
{
    public class CSaftyPlane
    {
        public string sName = "";
        public CPnt cPnt = new CPnt();
        public CVec cVec = new CVec(0, 0, 1);

        /// <summary>
        /// Moves p onto this plane along the plane normal; false when the normal is zero.
        /// </summary>
        public bool GetPlanePnt(ref CPnt p)
        {
            CVec n = new CVec(cVec.I, cVec.J, cVec.K, true);
            if (p == null || !n.IsValid())
            {
                return false;
            }
            double d = (p.X - cPnt.X) * n.I + (p.Y - cPnt.Y) * n.J + (p.Z - cPnt.Z) * n.K;
            p.X -= d * n.I;
            p.Y -= d * n.J;
            p.Z -= d * n.K;
            return true;
        }
    }

    public class CSaftyPlaneList
    {
        private List<CSaftyPlane> cList = new List<CSaftyPlane>();

        public int Count()
        {
            return cList.Count;
        }

        public CSaftyPlane GetSaftyPlane(string sName)
        {
            return cList.Find(p => p.sName == sName);
        }

        public CSaftyPlane GetSaftyPlane(int nIndex)
        {
            if (nIndex < 0 || nIndex >= cList.Count)
            {
                return null;
            }
            return cList[nIndex];
        }

        public List<CSaftyPlane> GetCSaftyPlaneList()
        {
            return cList;
        }

        public void SetCSaftyPlaneList(List<CSaftyPlane> list)
        {
            cList = new List<CSaftyPlane>();
            if (list != null)
            {
                cList.AddRange(list);
            }
        }

        public void ReSet()
        {
            cList.Clear();
        }

        /// <summary>
        /// The plane facing most along +Z (the electrode's main axis); null when there is none.
        /// </summary>
        public CSaftyPlane GetMainAxisSaftyPlane()
        {
            CSaftyPlane cBest = null;
            double dBest = 0;
            foreach (CSaftyPlane p in cList)
            {
                CVec v = new CVec(p.cVec.I, p.cVec.J, p.cVec.K, true);
                if (v.K > dBest)
                {
                    dBest = v.K;
                    cBest = p;
                }
            }
            return cBest;
        }
    }
}
