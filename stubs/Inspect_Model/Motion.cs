// Stand-in for the host program's Inspect_Model motion data: move list entries and probing parameters.
namespace Inspect_Model
{
    public delegate int EventMoveStop(enumPartStatus state);
    public delegate int EventMeasuredPntsDone(string sPara);
    public delegate int Deg_KeyDone(int nKey, string sKeyMsg);
    public delegate int Deg_KeyFunction(string sKey, string sValue);

    /// <summary>
    /// One entry of a move list for IMovePart.Excu.
    /// </summary>
    public class CPartData
    {
        public double X, Y, Z, I, J, K, dA, dB;
        public string sCmd = "";
        public string sTipName = "";
        public int nType; // 0 move, 1 touch, 2 rotate

        /// <summary>
        /// A move to (x, y, z); sCmd names the move kind (enumCmd text).
        /// </summary>
        public CPartData(double x, double y, double z, string cmd)
        {
            X = x;
            Y = y;
            Z = z;
            sCmd = cmd;
            nType = 0;
        }

        /// <summary>
        /// A touch at (x, y, z) along the surface normal (i, j, k).
        /// </summary>
        public CPartData(double x, double y, double z, double i, double j, double k)
        {
            X = x;
            Y = y;
            Z = z;
            I = i;
            J = j;
            K = k;
            nType = 1;
        }

        /// <summary>
        /// A rotation of the probe head to angles a, b (tip name e.g. "A90B0").
        /// </summary>
        public CPartData(double a, double b, string tip)
        {
            dA = a;
            dB = b;
            sTipName = tip;
            nType = 2;
        }
    }

    public class CPtMeasPar
    {
        public double dSearch = 5;
        public double dApproach = 2;
        public double dRetract = 2;

        public void CopyTo(CPtMeasPar target)
        {
            target.dSearch = dSearch;
            target.dApproach = dApproach;
            target.dRetract = dRetract;
        }
    }

    public class CMovePara
    {
        public CPtMeasPar cPtMeasPar = new CPtMeasPar();
    }
}
