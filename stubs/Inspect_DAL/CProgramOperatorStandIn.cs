// Stand-in for the host program's program tree (IProgramOperator): the groups and nodes it is
// given go into the workspace's program (cProgram.cProGroupList / cNodeList); exceptions are kept
// and shown.
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_BLL;
using Inspect_Model;

namespace Inspect_DAL
{
    public class CProgramOperatorStandIn : IProgramOperator
    {
        public CWorkSpace cWorkSpace;
        public List<CExceptionBase> cExceptionList = new List<CExceptionBase>();
        public bool bShowMessages = true;

        public CProgramOperatorStandIn(CWorkSpace workSpace)
        {
            cWorkSpace = workSpace;
        }

        public List<CProgramNode> cNodeList
        {
            get { return cWorkSpace.cProgram.cNodeList; }
        }

        public List<CProGroup> cGroupList
        {
            get { return cWorkSpace.cProgram.cProGroupList; }
        }

        public void AddException(CExceptionBase cException)
        {
            cExceptionList.Add(cException);
            if (bShowMessages)
            {
                string sText = cException.sMessage;
                if (cException.sDetail.Length > 0)
                {
                    sText += "\n" + cException.sDetail;
                }
                MessageBox.Show(sText);
            }
        }

        public void AddDefaultSingleNode(enumProgNodeType eType, string sValue)
        {
            cWorkSpace.cProgram.AddNode(eType.ToString(), sValue, null);
        }

        public void RefreshTreeView(bool b)
        {
        }

        public int AddProgram_ElectordCoordinateCorrect(double dx, double dy, double dz)
        {
            cWorkSpace.cProgram.AddNode("ElectordCoordinateCorrect", XYZ(dx, dy, dz), null);
            return 0;
        }

        public int AddProgram_ElectordCoordinateCorrect(CGeoDataCell cGeo, bool[] bUsed)
        {
            cWorkSpace.cProgram.AddNode("ElectordCoordinateCorrect", "", cGeo);
            return 0;
        }

        public void AddProgram_MovePara(string sName, CMovePara cMovePara)
        {
            cWorkSpace.cProgram.AddNode("MovePara", sName, cMovePara);
        }

        /// <summary>
        /// Clears the workspace's elements and the whole program.
        /// </summary>
        public void CleanMajorInterfaceEles(bool b1, bool b2, string s)
        {
            cWorkSpace.cEleList.Clear();
            cWorkSpace.cProgram.cProGroupList.Clear();
            cWorkSpace.cProgram.cNodeList.Clear();
        }

        public void AddGroup(string sGroupName)
        {
            cWorkSpace.cProgram.AddGroup(sGroupName);
        }

        public void DeleteNode(string sName)
        {
            cWorkSpace.cProgram.DeleteGroup(sName);
        }

        public void AddProgram_MovePnt(double dx, double dy, double dz, bool b)
        {
            cWorkSpace.cProgram.AddNode("MovePnt", XYZ(dx, dy, dz), null);
        }

        public int AddProgram_ElectordOutputReport(enumReportType eType, bool bFirstNode, bool bLastNode)
        {
            cWorkSpace.cProgram.AddNode("ElectordOutputReport", eType.ToString(), new bool[] { bFirstNode, bLastNode });
            return 0;
        }

        public void AddProgram_ElectordConfig(enumOpenType eOpenType)
        {
            cWorkSpace.cProgram.AddNode("ElectordConfig", eOpenType.ToString(), null);
        }

        private static string XYZ(double dx, double dy, double dz)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", dx, dy, dz);
        }
    }
}
