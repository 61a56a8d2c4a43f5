namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// The int is not range-checked here.
    /// </summary>
    internal delegate void Def_SetRunPercent(int per);
}
