// Stand-in for the host program's Inspect_Model.CPubData: shared settings and small helpers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Inspect_Model
{
    public delegate void Deg_ShowException(CExceptionBase cException);

    public class CFormStyle
    {
        public bool bShowElectordLonly = false;
    }

    public static class CPubData
    {
        public static Language_Interface.CLanguageInterface LanguageInterface = new Language_Interface.CLanguageInterface();
        public static ElementCalculate.CEleFactory cEleFactory = new ElementCalculate.CEleFactory();

        public static string sSplitFlag = "|";
        public static string ShowNumber = "0.000";
        public static double dPI = Math.PI;
        // Zero itself counts as not below dZero (a spark gap of 0 is refused).
        public static double dZero = 0.0;
        public static double dMicroZero = 1e-6;

        public static bool bIsWriteXml = false;
        public static bool bFreeSoft = false;
        public static bool bVirtualProbeFollow = true;
        public static string sMachinePCS = "MCS";
        public static double ProbeRadius = 1.0;
        public static enumProListState proListState = enumProListState.close;
        public static CFormStyle cFormStyle = new CFormStyle();
        public static CMovePara cMovePara = new CMovePara();
        // The host's IMovePart; callers cast it with "as".
        public static object cMovePart = null;

        // The last exception shown; the host may replace fpShowException.
        public static CExceptionBase cLastException = null;
        public static Deg_ShowException fpShowException = e => cLastException = e;
        public static Deg_KeyDone fpKeyDone = null;

        public static void MsException(CExceptionBase cException)
        {
            fpShowException?.Invoke(cException);
        }

        public static void OutTime(string sInfo)
        {
        }

        /// <summary>
        /// Splits s on sep into a new list, dropping empty parts ("P1|P2|" gives P1, P2).
        /// </summary>
        public static bool SplintStr(string s, string sep, ref List<string> list)
        {
            list = new List<string>();
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }
            list.AddRange(s.Split(new string[] { sep }, StringSplitOptions.RemoveEmptyEntries));
            return list.Count > 0;
        }

        public static int ToInt(string s)
        {
            int n;
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                return n;
            }
            return 0;
        }

        public static double ToDouble(string s)
        {
            double d;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// Excel column letters: 1 gives "A", 17 "Q", 27 "AA".
        /// </summary>
        public static string NumberToChar(int n)
        {
            string s = "";
            while (n > 0)
            {
                n--;
                s = (char)('A' + n % 26) + s;
                n /= 26;
            }
            return s;
        }
    }
}
