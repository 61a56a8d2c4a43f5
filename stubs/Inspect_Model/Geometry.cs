// Stand-in for the host program's Inspect_Model vector and point classes.
using System;

namespace Inspect_Model
{
    public class CVec
    {
        public double I, J, K;

        public CVec()
        {
        }

        public CVec(double i, double j, double k)
        {
            I = i;
            J = j;
            K = k;
        }

        public CVec(double i, double j, double k, bool bNormalize) : this(i, j, k)
        {
            if (bNormalize)
            {
                Normalize();
            }
        }

        public double Length()
        {
            return Math.Sqrt(I * I + J * J + K * K);
        }

        /// <summary>
        /// Scales to unit length; a zero vector stays zero and gives false.
        /// </summary>
        public bool Normalize()
        {
            double d = Length();
            if (d < 1e-12)
            {
                return false;
            }
            I /= d;
            J /= d;
            K /= d;
            return true;
        }

        public bool IsValid()
        {
            double d = Length();
            return d > 1e-12 && !double.IsNaN(d) && !double.IsInfinity(d);
        }

        /// <summary>
        /// Same or opposite direction, within about 0.1 degree.
        /// </summary>
        public bool IsParallel(CVec v)
        {
            if (v == null || !IsValid() || !v.IsValid())
            {
                return false;
            }
            double dCos = (I * v.I + J * v.J + K * v.K) / (Length() * v.Length());
            return Math.Abs(dCos) > 1 - 1e-6;
        }

        public void ReVec()
        {
            I = -I;
            J = -J;
            K = -K;
        }

        public void CopyTo(CVec v)
        {
            v.I = I;
            v.J = J;
            v.K = K;
        }
    }

    public class CPnt
    {
        public double X, Y, Z;

        public CPnt()
        {
        }

        public CPnt(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public CPnt Copy()
        {
            return new CPnt(X, Y, Z);
        }

        public void CopyTo(CPnt p)
        {
            p.X = X;
            p.Y = Y;
            p.Z = Z;
        }
    }
}
