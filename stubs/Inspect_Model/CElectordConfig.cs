// Stand-in for the host program's Inspect_Model.CElectordConfig: the electrode measuring settings in sys\ElectordConfig.ini.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Inspect_Model
{
    public class CElectordConfig
    {
        private const string SECTION = "ElectordConfig";
        private const string OUTPUT = "Output";

        public string sCadPath = "";
        public string sSavePicturePath = AppDomain.CurrentDomain.BaseDirectory + "Report";
        // "" = no fixture coordinate system.
        public string sFixedPcsName = "";
        public string sPlnSol = "";
        public string sPlnSolPath = "";
        // "PCDMIS" switches the DMIS output style.
        public string sDmisFlag = "";
        public string sPCDmisTipPrdfix = "";

        // Spark gap, negative.
        public double dNormalT = -0.1;
        public double dUpDev = 0.01;
        public double dDownDev = -0.01;
        public double dPcsBackDistance = 2;
        public double dMeaBackDistance = 2;
        public double dMaterialThickness = 0;
        public double dSaftyPosiX = 0;
        public double dSaftyPosiY = 0;
        public double dSaftyPosiZ = 0;
        public double[] dPcsOffset = new double[3];

        // <= 0: no grouping.
        public int nGroupNumber = 0;
        public int nRepAutoArrangeNote = 0;
        // 1: report after each run.
        public int nAutoOutputReport = 0;

        public bool bAutomatic = false;
        public bool bFirstAbutment = false;
        public bool bSaftyPosiUsed = false;
        public bool bOutputTilte = true;
        public bool bOutputModelNo = true;
        public bool bOutputPcsPoint = false;
        public bool bOutputPathSameCadPath = false;
        public bool bOutputNodeModeDef = false;
        public bool bCorrNewBulid = false;
        public bool bMaterialThinknessInt = false;
        public bool bAbsSpart = false;
        public bool bWps = false;

        // cTitleList[i] is shown with cContentList[i].
        public List<string> cTitleList = new List<string>();
        public List<string> cContentList = new List<string>();
        public List<string> cSenderList = new List<string>();
        public List<string> cInspectorList = new List<string>();

        public enumReportType eReportType = enumReportType.保存PDF;

        private static string ToText(object o)
        {
            if (o is bool)
            {
                return (bool)o ? "1" : "0";
            }
            if (o is double)
            {
                return ((double)o).ToString("R", CultureInfo.InvariantCulture);
            }
            if (o is Enum)
            {
                return Convert.ToInt32(o).ToString(CultureInfo.InvariantCulture);
            }
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses s as type t; false when t is not a plain field type.
        /// </summary>
        private static bool FromText(Type t, string s, out object o)
        {
            o = null;
            if (t == typeof(string))
            {
                o = s;
            }
            else if (t == typeof(double))
            {
                o = CPubData.ToDouble(s);
            }
            else if (t == typeof(int))
            {
                o = CPubData.ToInt(s);
            }
            else if (t == typeof(bool))
            {
                o = s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            else if (t.IsEnum)
            {
                int n;
                if (int.TryParse(s, out n))
                {
                    o = Enum.ToObject(t, n);
                }
                else
                {
                    try
                    {
                        o = Enum.Parse(t, s.Trim(), true);
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                }
            }
            return o != null;
        }

        /// <summary>
        /// Reads every field from the file; fields whose key is missing keep their value.
        /// </summary>
        public int ReadConfigFile(string sPath)
        {
            if (!File.Exists(sPath))
            {
                return -1;
            }
            CIniFile ini = new CIniFile(sPath);
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object o;
                if (f.FieldType == typeof(List<string>))
                {
                    string sCount = ini.ReadIniFile(SECTION, f.Name + "Count", "");
                    if (sCount == "")
                    {
                        continue;
                    }
                    List<string> list = (List<string>)f.GetValue(this);
                    list.Clear();
                    int n = CPubData.ToInt(sCount);
                    for (int i = 0; i < n; i++)
                    {
                        list.Add(ini.ReadIniFile(SECTION, f.Name + i, ""));
                    }
                }
                else if (f.FieldType == typeof(double[]))
                {
                    double[] d = (double[])f.GetValue(this);
                    for (int i = 0; i < d.Length; i++)
                    {
                        d[i] = CPubData.ToDouble(ini.ReadIniFile(SECTION, f.Name + i, ToText(d[i])));
                    }
                }
                else if (FromText(f.FieldType, ini.ReadIniFile(SECTION, f.Name, ToText(f.GetValue(this))), out o))
                {
                    f.SetValue(this, o);
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes every field key by key; other keys and sections of the file stay.
        /// </summary>
        public int WriteConfigFile(string sPath)
        {
            CIniFile ini = new CIniFile(sPath);
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(List<string>))
                {
                    List<string> list = (List<string>)f.GetValue(this);
                    ini.WriteIniFile(SECTION, f.Name + "Count", list.Count.ToString());
                    for (int i = 0; i < list.Count; i++)
                    {
                        ini.WriteIniFile(SECTION, f.Name + i, list[i]);
                    }
                }
                else if (f.FieldType == typeof(double[]))
                {
                    double[] d = (double[])f.GetValue(this);
                    for (int i = 0; i < d.Length; i++)
                    {
                        ini.WriteIniFile(SECTION, f.Name + i, ToText(d[i]));
                    }
                }
                else
                {
                    ini.WriteIniFile(SECTION, f.Name, ToText(f.GetValue(this)));
                }
            }
            return 0;
        }

        /// <summary>
        /// 0 when the file has a usable [Output] section (a non-empty Invalid key), else -1.
        /// </summary>
        public int ReadMouldFile(string sPath)
        {
            string s = new CIniFile(sPath).ReadIniFile(OUTPUT, "Invalid", "");
            return string.IsNullOrEmpty(s) ? -1 : 0;
        }

        /// <summary>
        /// Writes the default [Output] section: the report cell of each value, [row,col] on the
        /// 31 x 14 template page, and the picture and logo ranges [r1,c1,r2,c2].
        /// </summary>
        public int SaveMouldFile(string sPath)
        {
            string[,] cells =
            {
                { "Invalid", "1" },
                { "sMachineNoTitle", "[3,2]" },
                { "sMachineNo", "[3,4]" },
                { "sCheckManNameTitle", "[3,8]" },
                { "sCheckManName", "[3,10]" },
                { "sCheckDate", "[4,4]" },
                { "sCheckTime", "[4,10]" },
                { "sModelNoElectorrdNo", "[5,4]" },
                { "sElectordNo", "[5,10]" },
                { "dNormalSpaceValue", "[6,4]" },
                { "dFlatness", "[6,10]" },
                { "dOffsetX", "[7,4]" },
                { "dOffsetY", "[7,7]" },
                { "dOffsetZ", "[7,10]" },
                { "dOffsetC", "[7,13]" },
                { "dXYMaxDev", "[8,4]" },
                { "dXYMinDev", "[8,7]" },
                { "dXYAvgDev", "[8,10]" },
                { "dXYMax_Min", "[8,13]" },
                { "dZMaxDev", "[9,4]" },
                { "dZMinDev", "[9,7]" },
                { "dZAvgDev", "[9,10]" },
                { "dZMax_Min", "[9,13]" },
                { "nOKNum", "[10,4]" },
                { "nNGNum", "[10,7]" },
                { "dZ1", "[11,4]" },
                { "dZ2", "[11,7]" },
                { "dZ3", "[11,10]" },
                { "dZ4", "[11,13]" },
                { "cImageRange", "[13,2,30,13]" },
                { "cLogoRange", "[1,12,2,14]" }
            };
            CIniFile ini = new CIniFile(sPath);
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                ini.WriteIniFile(OUTPUT, cells[i, 0], cells[i, 1]);
            }
            return 0;
        }

        /// <summary>
        /// The report root: the CAD folder or the picture folder.
        /// </summary>
        public string GetReportPath()
        {
            return bOutputPathSameCadPath ? sCadPath : sSavePicturePath;
        }

        /// <summary>
        /// The electrode kind from its signed spark gap: a gap of at most 0.1 is a fine
        /// electrode "F1", a larger one a rough electrode "R1".
        /// </summary>
        public string GetSpartFlag(double dSpark)
        {
            return Math.Abs(dSpark) <= 0.1 + 1e-9 ? "F1" : "R1";
        }

        /// <summary>
        /// Sets the field named sKey from sValue (a program item X("key","value")); lists take
        /// values split on CPubData.sSplitFlag; unknown keys are ignored.
        /// </summary>
        public void SetElectordByCmd(string sKey, string sValue)
        {
            FieldInfo f = GetType().GetField(sKey, BindingFlags.Public | BindingFlags.Instance);
            if (f == null || sValue == null)
            {
                return;
            }
            object o;
            if (f.FieldType == typeof(List<string>))
            {
                List<string> list = null;
                CPubData.SplintStr(sValue, CPubData.sSplitFlag, ref list);
                List<string> field = (List<string>)f.GetValue(this);
                field.Clear();
                field.AddRange(list);
            }
            else if (FromText(f.FieldType, sValue, out o))
            {
                f.SetValue(this, o);
            }
        }
    }
}
