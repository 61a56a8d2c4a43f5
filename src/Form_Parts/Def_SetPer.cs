namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// Declared in Def_SetPer.cs; the int is not range-checked here.
    /// </summary>
    internal delegate void Def_SetRunPercent(int per);
}
