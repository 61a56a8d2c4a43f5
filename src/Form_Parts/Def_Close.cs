namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// Distinct from the public Del_CloseForm and not interchangeable with it.
    /// </summary>
    internal delegate void Def_Close();
}
