namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// Despite the "Set" name, it takes nothing and returns a string.
    /// </summary>
    internal delegate string Def_SetRunNodeState();
}
