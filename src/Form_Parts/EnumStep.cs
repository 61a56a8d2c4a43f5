/*
 * Declares a public enum with five values; Idle is declared first, so it equals zero and is the
 * default value.
 */
namespace ElectordAnalies.Form_Parts
{
    public enum enumStep
    {
        Idle,
        PcsFirstPnt,
        PcsPnt,
        MeaPnt,
        PreOrg
    }
}
