using ElementCalculate;
using Inspect_Model;
using System;
using System.Collections.Generic;

namespace ElectordAnalies
{
    public partial class CElectordCoordinate
    {
        /// <summary>
        /// Writes the nominal geometry (dNormalValue X..K) of cElement, fitted the same way as its
        /// actual geometry but to the nominal values of cPoints. For a line, cTermPnts gets the
        /// nominal line's two end points. Returns 0, or negative when the fit fails.
        /// </summary>
        int CalculateGeoNormalInformation(CElementList cPoints, enumEleType eType, ref CElement cElement, ref List<CPnt> cTermPnts)
        {
            // Temporary points carry the nominal values as their measured ones.
            CElementList cNorPoints = new CElementList();
            foreach (CElement cPoint in cPoints)
            {
                CNormalGeometory cFrom = cPoint.cData.NormGeo();
                CElement cTmp = CPubData.cEleFactory.CreateElement(enumEleType.POINT.ToString(), enumEleContructType.TEMP.ToString());
                CNormalGeometory cTo = cTmp.cData.NormGeo();
                cTo.X.dActualValue = cFrom.X.dNormalValue;
                cTo.Y.dActualValue = cFrom.Y.dNormalValue;
                cTo.Z.dActualValue = cFrom.Z.dNormalValue;
                cTo.I.dActualValue = cFrom.I.dNormalValue;
                cTo.J.dActualValue = cFrom.J.dNormalValue;
                cTo.K.dActualValue = cFrom.K.dNormalValue;
                cNorPoints.Add(cTmp);
            }

            CElement cNor = CPubData.cEleFactory.CreateElement(eType.ToString(), enumEleContructType.TEMP.ToString());
            cNor.cCreateData.Cons().eConsMode = cElement.cCreateData.Cons().eConsMode;
            cNor.cCreateData.Cons().SetRelElements(cNorPoints);
            if (0 != cNor.Build())
            {
                return -1;
            }

            // The temporary points were never evaluated in a coordinate system, so the fit read
            // back in original coordinates is in the same frame as the nominal values.
            double x = 0, y = 0, z = 0, i = 0, j = 0, k = 0;
            cNor.cData.NormGeo().GetOrgXYZ(ref x, ref y, ref z);
            cNor.cData.NormGeo().GetOrgIJK(ref i, ref j, ref k);
            CNormalGeometory cGeo = cElement.cData.NormGeo();
            cGeo.X.dNormalValue = x;
            cGeo.Y.dNormalValue = y;
            cGeo.Z.dNormalValue = z;
            cGeo.I.dNormalValue = i;
            cGeo.J.dNormalValue = j;
            cGeo.K.dNormalValue = k;

            if (enumEleType.LINE == eType)
            {
                // End points: the first and last nominal points projected onto the line.
                double dMin = double.MaxValue, dMax = double.MinValue;
                foreach (CElement cPoint in cNorPoints)
                {
                    CNormalGeometory cPntGeo = cPoint.cData.NormGeo();
                    double t = (cPntGeo.X.dActualValue - x) * i + (cPntGeo.Y.dActualValue - y) * j + (cPntGeo.Z.dActualValue - z) * k;
                    dMin = Math.Min(dMin, t);
                    dMax = Math.Max(dMax, t);
                }
                cTermPnts.Clear();
                cTermPnts.Add(new CPnt(x + dMin * i, y + dMin * j, z + dMin * k));
                cTermPnts.Add(new CPnt(x + dMax * i, y + dMax * j, z + dMax * k));
            }
            return 0;
        }
    }
}
