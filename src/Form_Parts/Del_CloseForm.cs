namespace ElectordAnalies.Form_Parts
{
    /// <summary>
    /// Declared in Del_CloseForm.cs, yet it is distinct from the public Del_CloseForm and not
    /// interchangeable with it.
    /// </summary>
    internal delegate void Def_Close();
}
