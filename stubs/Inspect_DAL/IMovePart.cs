// Stand-in for the host program's Inspect_DAL.IMovePart: the machine and its probe as the add-in
// calls them.
using System.Collections.Generic;
using Inspect_Model;

namespace Inspect_DAL
{
    public interface IMovePart
    {
        enumPartStatus GetStatus();
        bool isOffLine();
        void SetControlMode(int nMode);
        void StopMove();
        void SetMoveMode(enumMoveMode eMode);
        void ClearToolTipList();
        void GetCurrentPosition(ref double dx, ref double dy, ref double dz, bool bMachine = false);
        string GetProbeName();
        int Probe_Tip_Count(string sProbe);
        int Probe_Get_Tip_Name(int nIndex, ref string sTip);
        string GetProbeTipName();
        double Probe_Get_Radius();
        // The slots the callers read: 2-4 zero offset, 8-9 the tip's A and B angles, 10 the radius.
        int Probe_Get_CaliResult(string sProbe, string sTip, ref double d0, ref double d1, ref double d2, ref double d3,
            ref double d4, ref double d5, ref double d6, ref double d7, ref double d8, ref double d9, ref double d10);
        int TipToAngle(string sTip, ref double dA, ref double dB);
        CPtMeasPar GetPtMeasPara();
        void SetPtMeasPara(CPtMeasPar cPara);
        void SetZeroOffset(double dx, double dy, double dz);
        void RotateTo(CPartData cData);
        void UpdateVirTipPos(List<CPartData> cList);
        int Excu(object owner, List<CPartData> cList, EventMoveStop fpStop, EventMeasuredPntsDone fpDone = null);
    }
}
