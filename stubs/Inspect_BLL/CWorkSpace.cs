// Stand-in for the host program's Inspect_BLL workspace: its elements by name, its coordinate
// systems, its safety planes and its program groups.
using System;
using System.Collections.Generic;
using CoordSystem;
using ElementCalculate;
using ElementCalculate.Elements;
using Inspect_Model;

namespace Inspect_BLL
{
    public class CWorkSpace
    {
        public List<CElement> cEleList = new List<CElement>();
        public CCadData CadData = new CCadData();
        public CProgram cProgram = new CProgram();
        // Set by the host to update a program node's parameter (e.g. the coordinate system chosen).
        public Action<string, enumProgNodeType> fpSetProSingleParam;

        // The workspace's coordinate systems are the ones the geometry library works with.
        public CPcs cPcsMange
        {
            get { return CPublicHolder.cPcsManage; }
        }

        public CElement CreateNewGeo(enumEleType eType, string sType, string sConstruct)
        {
            return CPubData.cEleFactory.CreateElement(sType, sConstruct);
        }

        /// <summary>
        /// Adds the element, or replaces the one of the same name: 1 when replaced, else 0.
        /// </summary>
        public int AddElement(CElement cElement, bool bRefresh = false)
        {
            int n = cEleList.FindIndex(e => e.cPara.sName == cElement.cPara.sName);
            if (n >= 0)
            {
                cEleList[n] = cElement;
                return 1;
            }
            cEleList.Add(cElement);
            return 0;
        }

        public CElement FindEleBase(string sName)
        {
            return cEleList.Find(e => e.cPara.sName == sName);
        }

        public CNormalGeometory FindEle(string sName)
        {
            CElement cElement = FindEleBase(sName);
            return null == cElement ? null : cElement.cData.NormGeo();
        }

        public void GetCurAttachData(CElement cElement, bool b)
        {
        }

        public void ReGenerateElements()
        {
        }

        public int LoadPcs(string sName, enumPcsType eType)
        {
            return cPcsMange.cPcsManageData.LoadPcs(sName, eType);
        }

        public int SavePcs(string sName, string sFileName, CProgNodeData cNodeData, enumPcsType eType)
        {
            return cPcsMange.cPcsManageData.SavePcs(sName, sFileName, true, eType);
        }

        public CWorkSpaceData GetWorkSpaceData()
        {
            CWorkSpaceData cData = new CWorkSpaceData();
            cData.cPcsManageData = cPcsMange.cPcsManageData;
            return cData;
        }

        public void SetPcsData(CWorkSpaceData cData)
        {
            cPcsMange.cPcsManageData = cData.cPcsManageData;
        }
    }

    public class CCadData
    {
        public CSaftyPlaneList cListSaftyPlane = new CSaftyPlaneList();
    }

    public class CProGroup
    {
        public string sName = "";
        public bool bDisplay = true;
    }

    /// <summary>
    /// One node of the program tree, in the group that was current when it was added.
    /// </summary>
    public class CProgramNode
    {
        public string sGroup = "";
        public string sType = "";
        public string sValue = "";
        public object cData;
    }

    public class CProgram
    {
        public List<CProGroup> cProGroupList = new List<CProGroup>();
        public List<CProgramNode> cNodeList = new List<CProgramNode>();
        public Action<string, bool> fpSetGroupDisplay;

        public CProgram()
        {
            fpSetGroupDisplay = SetGroupDisplay;
        }

        public int GetGroupNameByIndex(int nIndex, ref string sName)
        {
            if (nIndex < 0 || nIndex >= cProGroupList.Count)
            {
                return -1;
            }
            sName = cProGroupList[nIndex].sName;
            return 0;
        }

        /// <summary>
        /// Adds the group (once) and makes it the current one.
        /// </summary>
        public void AddGroup(string sName)
        {
            cProGroupList.RemoveAll(g => g.sName == sName);
            CProGroup cGroup = new CProGroup();
            cGroup.sName = sName;
            cProGroupList.Add(cGroup);
        }

        public void DeleteGroup(string sName)
        {
            cProGroupList.RemoveAll(g => g.sName == sName);
            cNodeList.RemoveAll(n => n.sGroup == sName);
        }

        public void AddNode(string sType, string sValue, object cData)
        {
            CProgramNode cNode = new CProgramNode();
            cNode.sGroup = cProGroupList.Count > 0 ? cProGroupList[cProGroupList.Count - 1].sName : "";
            cNode.sType = sType;
            cNode.sValue = sValue;
            cNode.cData = cData;
            cNodeList.Add(cNode);
        }

        public void SetGroupDisplay(string sName, bool bDisplay)
        {
            foreach (CProGroup g in cProGroupList)
            {
                if (g.sName == sName)
                {
                    g.bDisplay = bDisplay;
                }
            }
        }
    }
}

namespace Inspect_BLL.DMEAS
{
    // A namespace reaches another assembly only with a type in it.
    internal static class CNamespaceMark
    {
    }
}
