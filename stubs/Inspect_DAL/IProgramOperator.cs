// Stand-in for the host program's Inspect_DAL.IProgramOperator: the host's program tree as the
// add-in calls it.
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace Inspect_DAL
{
    public interface IProgramOperator
    {
        void AddException(CExceptionBase cException);
        void AddDefaultSingleNode(enumProgNodeType eType, string sValue);
        void RefreshTreeView(bool b);
        int AddProgram_ElectordCoordinateCorrect(double dx, double dy, double dz);
        int AddProgram_ElectordCoordinateCorrect(CGeoDataCell cGeo, bool[] bUsed);
        void AddProgram_MovePara(string sName, CMovePara cMovePara);
        void CleanMajorInterfaceEles(bool b1, bool b2, string s);
        void AddGroup(string sGroupName);
        void DeleteNode(string sName);
        void AddProgram_MovePnt(double dx, double dy, double dz, bool b);
        int AddProgram_ElectordOutputReport(enumReportType eType, bool bFirstNode, bool bLastNode);
        void AddProgram_ElectordConfig(enumOpenType eOpenType);
    }
}
