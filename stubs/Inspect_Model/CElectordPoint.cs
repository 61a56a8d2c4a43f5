// Stand-in for the host program's Inspect_Model.CElectordPoint: one coordinate or measuring point of an electrode.
namespace Inspect_Model
{
    public class CElectordPoint
    {
        public CPnt cPnt = new CPnt();
        public CVec cVec = new CVec();
        public CPnt cBackPoint = new CPnt();
        public CPnt cSaftyPoint = new CPnt();
        public string sName = "";
        // Probe tip, e.g. "A0B0".
        public string sProbeName = "";
        public string sSaftyPlaneName = "";
        public int nIndex;
        public bool bSelected;
        // Measured deviation; dXYT and dZT hold it for their axis, 10 meaning "not this axis".
        public double dT;
        public double dXYT;
        public double dZT;
        public enumPointState eState;

        public CElectordPoint()
        {
        }

        public CElectordPoint(double x, double y, double z, double i, double j, double k)
        {
            cPnt = new CPnt(x, y, z);
            cVec = new CVec(i, j, k);
        }

        public CElectordPoint Copy()
        {
            CElectordPoint p = null;
            CopyTo(ref p);
            return p;
        }

        /// <summary>
        /// Copies every field into target, allocating it only when it is null.
        /// </summary>
        public void CopyTo(ref CElectordPoint target)
        {
            if (target == null)
            {
                target = new CElectordPoint();
            }
            target.cPnt = cPnt.Copy();
            target.cVec = new CVec(cVec.I, cVec.J, cVec.K);
            target.cBackPoint = cBackPoint.Copy();
            target.cSaftyPoint = cSaftyPoint.Copy();
            target.sName = sName;
            target.sProbeName = sProbeName;
            target.sSaftyPlaneName = sSaftyPlaneName;
            target.nIndex = nIndex;
            target.bSelected = bSelected;
            target.dT = dT;
            target.dXYT = dXYT;
            target.dZT = dZT;
            target.eState = eState;
        }
    }

    public class ExcelConfig
    {
        public bool bOutput;
        public int nRow;
        public int nCell;
        public object oValue;
    }
}
