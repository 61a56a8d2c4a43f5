// Stand-in for the host's CodeData library: the command keys the add-in writes into program nodes.
namespace CodeData
{
    public static class eMsKey
    {
        public const string SWITCH_PCS = "SWITCH_PCS";
    }
}
