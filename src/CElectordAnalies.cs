/*
 * Holds the point analysis settings and moves the five scalar ones to and from one ini section.
 * ReadConfigFile passes each field's current value as the default, so keys absent from the file
 * keep the field initialisers or earlier loaded values. The two lists are neither read nor written
 * by these methods.
 */
using Inspect_Model;
using System.Collections.Generic;
using System.Globalization;

namespace ElectordAnalies
{
    /// <summary>
    /// 电极分析参数: point name prefixes and search values, kept in the electrode config ini
    /// under their own section.
    /// </summary>
    public class CElectordAnalies
    {
        /// <summary>
        /// Every key of this class is read and written under this one section name.
        /// </summary>
        private const string sSection = "ElectordAnalies";

        public string sPcsPerfix = "PCS";
        public string sMeaPerfix = "MEA";
        public int nTablePointNum = 4;
        public double dFirstPcsPntSearchDistance = 5;
        public double dDefaultSaftyPlaneOffset = 10;
        public List<string> m_sSuffix = new List<string>();
        public List<int> m_nSufType = new List<int>();

        /// <summary>
        /// Missing keys keep their current values.
        /// </summary>
        public void ReadConfigFile(string sPath)
        {
            CIniFile cIni = new CIniFile(sPath);
            sPcsPerfix = cIni.ReadIniFile(sSection, "sPcsPerfix", sPcsPerfix);
            sMeaPerfix = cIni.ReadIniFile(sSection, "sMeaPerfix", sMeaPerfix);
            // The int widens to double for ToText, and 4 prints as "4", so the stored text stays a
            // plain integer that ToInt can read.
            nTablePointNum = CPubData.ToInt(cIni.ReadIniFile(sSection, "nTablePointNum", ToText(nTablePointNum)));
            dFirstPcsPntSearchDistance = CPubData.ToDouble(cIni.ReadIniFile(sSection, "dFirstPcsPntSearchDistance", ToText(dFirstPcsPntSearchDistance)));
            dDefaultSaftyPlaneOffset = CPubData.ToDouble(cIni.ReadIniFile(sSection, "dDefaultSaftyPlaneOffset", ToText(dDefaultSaftyPlaneOffset)));
        }

        public void WriteConfigFile(string sPath)
        {
            CIniFile cIni = new CIniFile(sPath);
            cIni.WriteIniFile(sSection, "sPcsPerfix", sPcsPerfix);
            cIni.WriteIniFile(sSection, "sMeaPerfix", sMeaPerfix);
            cIni.WriteIniFile(sSection, "nTablePointNum", ToText(nTablePointNum));
            cIni.WriteIniFile(sSection, "dFirstPcsPntSearchDistance", ToText(dFirstPcsPntSearchDistance));
            cIni.WriteIniFile(sSection, "dDefaultSaftyPlaneOffset", ToText(dDefaultSaftyPlaneOffset));
        }

        /// <summary>
        /// "R" with the invariant culture writes a decimal point whatever the locale, so 0.1 is
        /// stored as "0.1" and parses back to the same double.
        /// </summary>
        private static string ToText(double dValue)
        {
            return dValue.ToString("R", CultureInfo.InvariantCulture);
        }
    }
}
