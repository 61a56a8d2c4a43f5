// Stand-in for the host's workspace data (Inspect_Model.CWorkSpaceData): the coordinate systems
// of a workspace, written to and read from a plain text file "{path}\{solution}.pcs": the
// active system on the first line, then every saved one, each "name<TAB>12 values".
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CoordSystem;

namespace Inspect_Model
{
    public class CWorkSpaceData
    {
        public CPcsManageData cPcsManageData = new CPcsManageData();

        public int SerialSavePcs(string sPath, string sSolName)
        {
            List<string> cLines = new List<string>();
            cLines.Add(PcsLine(cPcsManageData.cActPcs));
            foreach (CCoordSystem cSys in cPcsManageData.cSaved.Values)
            {
                cLines.Add(PcsLine(cSys));
            }
            File.WriteAllLines(Path.Combine(sPath, sSolName + ".pcs"), cLines);
            return 0;
        }

        /// <summary>
        /// Reads the systems written by SerialSavePcs into a new cPcsManageData; sErr is "" on
        /// success, else the reason (and cPcsManageData is left as it was).
        /// </summary>
        public int OpenWorkSpacePcs(string sPath, string sSolName, ref string sErr)
        {
            string sFile = Path.Combine(sPath, sSolName + ".pcs");
            if (!File.Exists(sFile))
            {
                sErr = "坐标系文件不存在: " + sFile;
                return -1;
            }
            CPcsManageData cData = new CPcsManageData();
            string[] cLines = File.ReadAllLines(sFile);
            for (int n = 0; n < cLines.Length; n++)
            {
                string[] cParts = cLines[n].Split('\t');
                if (13 != cParts.Length)
                {
                    sErr = "坐标系文件格式错误: " + sFile;
                    return -2;
                }
                CCoordSystem cSys = 0 == n ? cData.cActPcs : new CCoordSystem();
                cSys.cSysData.sCoordName = cParts[0];
                for (int k = 0; k < 12; k++)
                {
                    cSys.cSysData.cMatrix.dData[k] = double.Parse(cParts[k + 1], CultureInfo.InvariantCulture);
                }
                cSys.CoMatrixInv();
                if (n > 0)
                {
                    cData.cSaved[cParts[0]] = cSys;
                }
            }
            cPcsManageData = cData;
            sErr = "";
            return 0;
        }

        static string PcsLine(CCoordSystem cSys)
        {
            string sLine = cSys.cSysData.sCoordName;
            foreach (double d in cSys.cSysData.cMatrix.dData)
            {
                sLine += "\t" + d.ToString("R", CultureInfo.InvariantCulture);
            }
            return sLine;
        }
    }
}
