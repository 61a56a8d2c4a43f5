namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// Takes nothing and returns a string.
    /// </summary>
    internal delegate string Def_GetRunNodeState();
}
