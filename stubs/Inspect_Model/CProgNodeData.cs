// Stand-in for the host program's Inspect_Model program-node data.
using System.Collections.Generic;

namespace Inspect_Model
{
    public class CProgramItem
    {
        public string sItemCmd = "";
    }

    public class CCmdData
    {
        public string sKey = "";
        public string sCmd = "";
    }

    public class CProgNodeData
    {
        public List<CProgramItem> ItemList = new List<CProgramItem>();
        public List<CCmdData> Cmds = new List<CCmdData>();
    }
}
