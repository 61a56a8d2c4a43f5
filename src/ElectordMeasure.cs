/*
 * Saves and loads one workpiece's window settings and its two point lists as plain key=value text.
 * Save writes every field in a fixed order through CDataText, and Open reads them back in exactly
 * that order into a new object. Any key out of place, unparsable number, short point line or
 * unknown state makes Open return false and leaves the caller's object untouched. Two path schemes
 * share this code: analysis files under the CAD folder and plan files under a plan folder.
 */
using Inspect_Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace ElectordAnalies
{
    /// <summary>
    /// 电极分析数据: the window's analysis settings and both point lists of one workpiece.
    /// </summary>
    public class ElectordMeasure
    {
        public string sWorkpieceName = "";
        public string sWorkpieceNo = "";
        public double dMaterialThickness;
        public double dMeasureArea;
        public double dMeasureOutRadius;
        public double dMeasureInRadius;
        public double dMeasureOffset;
        public bool bAutomaticAngle;
        public bool bAutoAnalyse;
        public bool bCoordinateAccurateEstablishCoordinate;
        public bool bAutomaticMode;
        public bool bManualMode;
        public bool bCoordinateMode;
        public bool bPickPoint;
        public bool bRibSurfaceAnalyse;
        public bool bUseColorPlane;
        public bool bUseColor1;
        public bool bUseColor2;
        public bool bUseColor3;
        public bool bUseColor4;
        public bool bUseColor5;
        public Color cColor1;
        public Color cColor2;
        public Color cColor3;
        public Color cColor4;
        public Color cColor5;
        /// <summary>
        /// Coordinate points, saved and read before cMeaPntList; the file order must stay that way.
        /// </summary>
        public List<CElectordPoint> cPcsPntList = new List<CElectordPoint>();
        public List<CElectordPoint> cMeaPntList = new List<CElectordPoint>();

        /// <summary>
        /// 保存分析结果: {cadPath}\{name}\TGW\{name}_{no}_{ext}.tgdata
        /// </summary>
        public bool SaveAnalyseData(string sCadPath, string sName, string sNo)
        {
            // Example: sCadPath "C:\cad", sName "E1", sNo "7.a" gives C:\cad\E1\TGW\E1_7_a.tgdata;
            // the TGW folder is created when missing.
            return Save(GetAnalysePath(sCadPath, sName), GetAnalyseFile(sName, sNo));
        }

        /// <summary>
        /// 读取分析结果; false when the file is missing or not analysis data.
        /// </summary>
        public bool OpenAnalyseData(string sCadPath, string sName, string sNo, ref ElectordMeasure cData)
        {
            // Uses the same two helpers as SaveAnalyseData, so equal arguments find the file it
            // wrote; the static Open ignores this instance and sets only cData.
            return Open(GetAnalysePath(sCadPath, sName) + "\\" + GetAnalyseFile(sName, sNo), ref cData);
        }

        /// <summary>
        /// 保存到方案: {tgWsPath}\{partName}.tgdata
        /// </summary>
        public bool SaveSol(string sTgWsPath, string sPartName)
        {
            // Unlike the analysis name, sPartName is used whole, dots included.
            return Save(sTgWsPath, sPartName + ".tgdata");
        }

        /// <summary>
        /// 从方案读取 what SaveSol wrote.
        /// </summary>
        public bool ReadSol(string sDir, string sPartName, ref ElectordMeasure cData)
        {
            return Open(sDir + "\\" + sPartName + ".tgdata", ref cData);
        }

        private static string GetAnalysePath(string sCadPath, string sName)
        {
            return sCadPath + "\\" + sName + "\\TGW";
        }

        /// <summary>
        /// The number "no.ext" is split at its last dot, as the window does.
        /// </summary>
        private static string GetAnalyseFile(string sName, string sNo)
        {
            string sExt = "";
            int nIndex = sNo.LastIndexOf(".");
            // Only a dot after the first character splits: "7.a.b" gives sNo "7.a" and ext "b", so
            // "E1_7.a_b.tgdata". "7" gives "E1_7_.tgdata", and ".a" stays whole as
            // "E1_.a_.tgdata".
            if (nIndex > 0)
            {
                sExt = sNo.Substring(nIndex + 1);
                sNo = sNo.Substring(0, nIndex);
            }
            return sName + "_" + sNo + "_" + sExt + ".tgdata";
        }

        /// <summary>
        /// All lines are built in memory, then the folder is created and the file written in one
        /// call, replacing any old file. The result is always true; IO errors throw to the caller.
        /// </summary>
        private bool Save(string sDir, string sFile)
        {
            CDataText cText = new CDataText();
            cText.Add("sWorkpieceName", sWorkpieceName);
            cText.Add("sWorkpieceNo", sWorkpieceNo);
            cText.Add("dMaterialThickness", dMaterialThickness);
            cText.Add("dMeasureArea", dMeasureArea);
            cText.Add("dMeasureOutRadius", dMeasureOutRadius);
            cText.Add("dMeasureInRadius", dMeasureInRadius);
            cText.Add("dMeasureOffset", dMeasureOffset);
            cText.Add("bAutomaticAngle", bAutomaticAngle);
            cText.Add("bAutoAnalyse", bAutoAnalyse);
            cText.Add("bCoordinateAccurateEstablishCoordinate", bCoordinateAccurateEstablishCoordinate);
            cText.Add("bAutomaticMode", bAutomaticMode);
            cText.Add("bManualMode", bManualMode);
            cText.Add("bCoordinateMode", bCoordinateMode);
            cText.Add("bPickPoint", bPickPoint);
            cText.Add("bRibSurfaceAnalyse", bRibSurfaceAnalyse);
            cText.Add("bUseColorPlane", bUseColorPlane);
            cText.Add("bUseColor1", bUseColor1);
            cText.Add("bUseColor2", bUseColor2);
            cText.Add("bUseColor3", bUseColor3);
            cText.Add("bUseColor4", bUseColor4);
            cText.Add("bUseColor5", bUseColor5);
            // Opaque colors have alpha 255, so the int is negative, e.g. red is -65536; FromArgb
            // rebuilds an unnamed color with the same ARGB, which does not compare equal to
            // Color.Red.
            cText.Add("cColor1", cColor1.ToArgb());
            cText.Add("cColor2", cColor2.ToArgb());
            cText.Add("cColor3", cColor3.ToArgb());
            cText.Add("cColor4", cColor4.ToArgb());
            cText.Add("cColor5", cColor5.ToArgb());
            AddPoints(cText, "cPcsPntList", cPcsPntList);
            AddPoints(cText, "cMeaPntList", cMeaPntList);
            Directory.CreateDirectory(sDir);
            cText.Save(sDir + "\\" + sFile);
            return true;
        }

        private static bool Open(string sFile, ref ElectordMeasure cData)
        {
            if (!File.Exists(sFile))
            {
                return false;
            }
            CDataText cText = CDataText.Load(sFile);
            // Fields are filled into a fresh object, so a file that fails half way never reaches
            // cData.
            ElectordMeasure m = new ElectordMeasure();
            try
            {
                m.sWorkpieceName = cText.Next("sWorkpieceName");
                m.sWorkpieceNo = cText.Next("sWorkpieceNo");
                m.dMaterialThickness = cText.NextDouble("dMaterialThickness");
                m.dMeasureArea = cText.NextDouble("dMeasureArea");
                m.dMeasureOutRadius = cText.NextDouble("dMeasureOutRadius");
                m.dMeasureInRadius = cText.NextDouble("dMeasureInRadius");
                m.dMeasureOffset = cText.NextDouble("dMeasureOffset");
                m.bAutomaticAngle = cText.NextBool("bAutomaticAngle");
                m.bAutoAnalyse = cText.NextBool("bAutoAnalyse");
                m.bCoordinateAccurateEstablishCoordinate = cText.NextBool("bCoordinateAccurateEstablishCoordinate");
                m.bAutomaticMode = cText.NextBool("bAutomaticMode");
                m.bManualMode = cText.NextBool("bManualMode");
                m.bCoordinateMode = cText.NextBool("bCoordinateMode");
                m.bPickPoint = cText.NextBool("bPickPoint");
                m.bRibSurfaceAnalyse = cText.NextBool("bRibSurfaceAnalyse");
                m.bUseColorPlane = cText.NextBool("bUseColorPlane");
                m.bUseColor1 = cText.NextBool("bUseColor1");
                m.bUseColor2 = cText.NextBool("bUseColor2");
                m.bUseColor3 = cText.NextBool("bUseColor3");
                m.bUseColor4 = cText.NextBool("bUseColor4");
                m.bUseColor5 = cText.NextBool("bUseColor5");
                m.cColor1 = Color.FromArgb(cText.NextInt("cColor1"));
                m.cColor2 = Color.FromArgb(cText.NextInt("cColor2"));
                m.cColor3 = Color.FromArgb(cText.NextInt("cColor3"));
                m.cColor4 = Color.FromArgb(cText.NextInt("cColor4"));
                m.cColor5 = Color.FromArgb(cText.NextInt("cColor5"));
                ReadPoints(cText, "cPcsPntList", m.cPcsPntList);
                ReadPoints(cText, "cMeaPntList", m.cMeaPntList);
            }
            catch (Exception)
            {
                // FormatException from CDataText, overflow from int.Parse and ArgumentException
                // from Enum.Parse all end here. Lines after the last point are not checked.
                return false;
            }
            cData = m;
            return true;
        }

        /// <summary>
        /// A count line, then one tab-separated line a point.
        /// </summary>
        private static void AddPoints(CDataText cText, string sKey, List<CElectordPoint> lPoints)
        {
            // Example: two points give "cPcsPntList=2" followed by two "Pnt=" lines of 21
            // tab-separated fields each.
            cText.Add(sKey, lPoints.Count);
            foreach (CElectordPoint p in lPoints)
            {
                // Field order must match the indexes in ReadPoints; eState is written by its enum
                // name.
                cText.Add("Pnt", CDataText.Join(p.sName, p.sProbeName, p.sSaftyPlaneName, p.nIndex, p.bSelected,
                    p.cPnt.X, p.cPnt.Y, p.cPnt.Z, p.cVec.I, p.cVec.J, p.cVec.K,
                    p.cBackPoint.X, p.cBackPoint.Y, p.cBackPoint.Z,
                    p.cSaftyPoint.X, p.cSaftyPoint.Y, p.cSaftyPoint.Z,
                    p.dT, p.dXYT, p.dZT, p.eState));
            }
        }

        private static void ReadPoints(CDataText cText, string sKey, List<CElectordPoint> lPoints)
        {
            // The count says how many Pnt lines follow; zero or a negative count reads none.
            int nCount = cText.NextInt(sKey);
            for (int i = 0; i < nCount; i++)
            {
                string[] v = cText.Next("Pnt").Split('\t');
                // A name holding a tab splits into extra fields, so that line fails here and the
                // whole Open returns false.
                if (v.Length != 21)
                {
                    throw new FormatException();
                }
                CElectordPoint p = new CElectordPoint();
                p.sName = v[0];
                p.sProbeName = v[1];
                p.sSaftyPlaneName = v[2];
                p.nIndex = CDataText.ToInt(v[3]);
                p.bSelected = CDataText.ToBool(v[4]);
                p.cPnt = new CPnt(CDataText.ToDouble(v[5]), CDataText.ToDouble(v[6]), CDataText.ToDouble(v[7]));
                p.cVec = new CVec(CDataText.ToDouble(v[8]), CDataText.ToDouble(v[9]), CDataText.ToDouble(v[10]));
                p.cBackPoint = new CPnt(CDataText.ToDouble(v[11]), CDataText.ToDouble(v[12]), CDataText.ToDouble(v[13]));
                p.cSaftyPoint = new CPnt(CDataText.ToDouble(v[14]), CDataText.ToDouble(v[15]), CDataText.ToDouble(v[16]));
                p.dT = CDataText.ToDouble(v[17]);
                p.dXYT = CDataText.ToDouble(v[18]);
                p.dZT = CDataText.ToDouble(v[19]);
                // Takes the name AddPoints wrote; Enum.Parse also accepts a numeric string.
                p.eState = (enumPointState)Enum.Parse(typeof(enumPointState), v[20]);
                lPoints.Add(p);
            }
        }
    }

    /// <summary>
    /// Plain text of "key=value" lines, read back in the order written. Numbers are invariant and
    /// round-trip exactly; a line with another key throws.
    /// </summary>
    internal class CDataText
    {
        /// <summary>
        /// nLine is the read cursor; Next moves it one line per key.
        /// </summary>
        private List<string> lLines = new List<string>();
        private int nLine;

        /// <summary>
        /// File.ReadAllLines splits at any line break, so a value containing a newline comes back
        /// as two lines and breaks the next key check.
        /// </summary>
        public static CDataText Load(string sFile)
        {
            CDataText cText = new CDataText();
            cText.lLines.AddRange(File.ReadAllLines(sFile));
            return cText;
        }

        public void Save(string sFile)
        {
            File.WriteAllLines(sFile, lLines);
        }

        public void Add(string sKey, object oValue)
        {
            // The value is stored as is, with no escaping.
            lLines.Add(sKey + "=" + ToText(oValue));
        }

        public static string Join(params object[] oValues)
        {
            return string.Join("\t", Array.ConvertAll(oValues, ToText));
        }

        public string Next(string sKey)
        {
            // Reads strictly in order: Next("dMeasureArea") on the line "dMeasureArea=1.5" returns
            // "1.5" and advances; any other key, or the end of the lines, throws.
            if (nLine >= lLines.Count || !lLines[nLine].StartsWith(sKey + "="))
            {
                throw new FormatException(sKey);
            }
            return lLines[nLine++].Substring(sKey.Length + 1);
        }

        public double NextDouble(string sKey)
        {
            return ToDouble(Next(sKey));
        }

        public int NextInt(string sKey)
        {
            return ToInt(Next(sKey));
        }

        public bool NextBool(string sKey)
        {
            return ToBool(Next(sKey));
        }

        public static double ToDouble(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        public static int ToInt(string s)
        {
            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// bool.Parse accepts the "True" and "False" that Convert.ToString writes, ignoring case
        /// and surrounding spaces.
        /// </summary>
        public static bool ToBool(string s)
        {
            return bool.Parse(s);
        }

        /// <summary>
        /// Doubles use "R" so they read back equal; ints, bools, strings and enums go through
        /// Convert.ToString with the invariant culture, e.g. -3 gives "-3" and true gives "True".
        /// </summary>
        private static string ToText(object oValue)
        {
            if (oValue is double)
            {
                return ((double)oValue).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(oValue, CultureInfo.InvariantCulture);
        }
    }
}
