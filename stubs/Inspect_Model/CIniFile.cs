// Stand-in for the host program's Inspect_Model.CIniFile: a plain UTF-8 ini file read and written key by key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Inspect_Model
{
    public class CIniFile
    {
        private string sPath;

        public CIniFile(string path)
        {
            sPath = path;
        }

        private static bool IsSection(string sLine, string sSection)
        {
            string s = sLine.Trim();
            return s.StartsWith("[") && s.EndsWith("]")
                && string.Equals(s.Substring(1, s.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string sLine, string sKey)
        {
            int n = sLine.IndexOf('=');
            return n > 0 && string.Equals(sLine.Substring(0, n).Trim(), sKey, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The value of key in [section], or sDefault when the file, section or key is missing.
        /// </summary>
        public string ReadIniFile(string sSection, string sKey, string sDefault)
        {
            if (!File.Exists(sPath))
            {
                return sDefault;
            }
            bool bIn = false;
            foreach (string sLine in File.ReadAllLines(sPath, Encoding.UTF8))
            {
                string s = sLine.Trim();
                if (s.StartsWith("["))
                {
                    bIn = IsSection(s, sSection);
                }
                else if (bIn && IsKey(s, sKey))
                {
                    return s.Substring(s.IndexOf('=') + 1).Trim();
                }
            }
            return sDefault;
        }

        /// <summary>
        /// Sets key in [section]: replaces its line, or adds it at the end of the section,
        /// or adds the section (and the file) when missing. Other lines are kept.
        /// </summary>
        public void WriteIniFile(string sSection, string sKey, string sValue)
        {
            List<string> lines = new List<string>();
            if (File.Exists(sPath))
            {
                lines.AddRange(File.ReadAllLines(sPath, Encoding.UTF8));
            }
            string sNew = sKey + "=" + sValue;
            int nSection = lines.FindIndex(l => IsSection(l, sSection));
            if (nSection < 0)
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Trim() != "")
                {
                    lines.Add("");
                }
                lines.Add("[" + sSection + "]");
                lines.Add(sNew);
            }
            else
            {
                // The last non-blank line of the section, so a new key goes before any blank gap.
                int nLast = nSection;
                int i = nSection + 1;
                for (; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
                {
                    if (IsKey(lines[i].Trim(), sKey))
                    {
                        break;
                    }
                    if (lines[i].Trim() != "")
                    {
                        nLast = i;
                    }
                }
                if (i < lines.Count && IsKey(lines[i].Trim(), sKey))
                {
                    lines[i] = sNew;
                }
                else
                {
                    lines.Insert(nLast + 1, sNew);
                }
            }
            string sDir = Path.GetDirectoryName(Path.GetFullPath(sPath));
            if (!string.IsNullOrEmpty(sDir))
            {
                Directory.CreateDirectory(sDir);
            }
            File.WriteAllLines(sPath, lines, new UTF8Encoding(false));
        }
    }
}
