using System;
using System.Collections.Generic;
using System.IO;

namespace ElectordAnalies
{
    /// <summary>
    /// 方案: the file {path}\{name}.PlnSol holds the part rows and their results; the folder
    /// {path}\{name}\ holds the parts' data (ElectordMeasure.SaveSol).
    /// </summary>
    public class CPlnSol
    {
        public string sPlnSolName = "";
        public string sPlnSolPath = "";
        public List<CModulInfo> lModulInfo = new List<CModulInfo>();

        /// <summary>
        /// The plan name without folder and without ".PlnSol".
        /// </summary>
        public string GetOnlySolName()
        {
            string sName = sPlnSolName.Substring(sPlnSolName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            if (sName.EndsWith(".PlnSol", StringComparison.OrdinalIgnoreCase))
            {
                sName = sName.Substring(0, sName.Length - ".PlnSol".Length);
            }
            return sName;
        }

        private string GetSolFile()
        {
            return sPlnSolPath + "\\" + GetOnlySolName() + ".PlnSol";
        }

        /// <summary>
        /// Loads the part rows of {path}\{name}.PlnSol; false when name or path is empty or the
        /// file cannot be read. The rows are cleared first.
        /// </summary>
        public bool ReadData()
        {
            lModulInfo.Clear();
            if (sPlnSolName.Length <= 0 || sPlnSolPath.Length <= 0 || !File.Exists(GetSolFile()))
            {
                return false;
            }
            CDataText cText = CDataText.Load(GetSolFile());
            List<CModulInfo> lList = new List<CModulInfo>();
            try
            {
                cText.Next("PlnSol");
                int nCount = cText.NextInt("PartCount");
                for (int i = 0; i < nCount; i++)
                {
                    string[] v = cText.Next("Part").Split('\t');
                    if (v.Length != 6)
                    {
                        return false;
                    }
                    CModulInfo cModul = new CModulInfo();
                    cModul.sPartName = v[0];
                    cModul.sPartPS = v[1];
                    cModul.sPartTip = v[2];
                    cModul.sTgWsPath = v[3];
                    cModul.dOkPercent = CDataText.ToDouble(v[4]);
                    cModul.dNgPercent = CDataText.ToDouble(v[5]);
                    int nResult = cText.NextInt("ResultCount");
                    for (int j = 0; j < nResult; j++)
                    {
                        string[] r = cText.Next("Result").Split('\t');
                        if (r.Length != 8)
                        {
                            return false;
                        }
                        CModulData cData = new CModulData();
                        cData.dSparkAct = CDataText.ToDouble(r[0]);
                        cData.dSparkNor = CDataText.ToDouble(r[1]);
                        cData.dUpTol = CDataText.ToDouble(r[2]);
                        cData.dDnTol = CDataText.ToDouble(r[3]);
                        cData.bOk = CDataText.ToBool(r[4]);
                        cData.sSender = r[5];
                        cData.sInspector = r[6];
                        cData.sCheckTime = r[7];
                        cModul.lResultDataList.Add(cData);
                    }
                    lList.Add(cModul);
                }
            }
            catch (FormatException)
            {
                return false;
            }
            lModulInfo.AddRange(lList);
            return true;
        }

        /// <summary>
        /// Writes the part rows to {path}\{name}.PlnSol, creating the folder; false when name or
        /// path is empty.
        /// </summary>
        public bool WriteData()
        {
            if (sPlnSolName.Length <= 0 || sPlnSolPath.Length <= 0)
            {
                return false;
            }
            CDataText cText = new CDataText();
            cText.Add("PlnSol", GetOnlySolName());
            cText.Add("PartCount", lModulInfo.Count);
            foreach (CModulInfo cModul in lModulInfo)
            {
                cText.Add("Part", CDataText.Join(cModul.sPartName, cModul.sPartPS, cModul.sPartTip, cModul.sTgWsPath,
                    cModul.dOkPercent, cModul.dNgPercent));
                cText.Add("ResultCount", cModul.lResultDataList.Count);
                foreach (CModulData cData in cModul.lResultDataList)
                {
                    cText.Add("Result", CDataText.Join(cData.dSparkAct, cData.dSparkNor, cData.dUpTol, cData.dDnTol,
                        cData.bOk, cData.sSender, cData.sInspector, cData.sCheckTime));
                }
            }
            Directory.CreateDirectory(sPlnSolPath);
            cText.Save(GetSolFile());
            return true;
        }

        /// <summary>
        /// Writes a new empty plan {path}\{name}.PlnSol; the rows in memory are left alone.
        /// </summary>
        public bool WriteSolFile(string sPath, string sName)
        {
            CPlnSol cEmpty = new CPlnSol();
            cEmpty.sPlnSolPath = sPath;
            cEmpty.sPlnSolName = sName;
            return cEmpty.WriteData();
        }

        /// <summary>
        /// Opens a plan file: sets sPlnSolName (no extension) and sPlnSolPath from it and loads its
        /// rows. Returns the number of parts, or -1 when the file is not a plan.
        /// </summary>
        public int ReadSolFile(string sFullFile)
        {
            int nIndex = sFullFile.LastIndexOfAny(new char[] { '\\', '/' });
            sPlnSolPath = (nIndex > 0) ? sFullFile.Substring(0, nIndex) : "";
            sPlnSolName = sFullFile.Substring(nIndex + 1);
            sPlnSolName = GetOnlySolName();
            if (!ReadData())
            {
                return -1;
            }
            return lModulInfo.Count;
        }
    }

    /// <summary>
    /// 方案中的零件
    /// </summary>
    public class CModulInfo
    {
        public string sPartName = "";
        public string sPartPS = "";
        public string sPartTip = "";
        public string sTgWsPath = "";
        public List<CModulData> lResultDataList = new List<CModulData>();
        public double dOkPercent;
        public double dNgPercent;
    }

    /// <summary>
    /// 零件的一次测量结果
    /// </summary>
    public class CModulData
    {
        public double dSparkAct;
        public double dSparkNor;
        public double dUpTol;
        public double dDnTol;
        public bool bOk;
        public string sSender = "";
        public string sInspector = "";
        public string sCheckTime = "";
    }
}
