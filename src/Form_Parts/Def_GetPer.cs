/*
 * Declares an internal delegate type that takes no parameters and returns an int.
 */
namespace ElectordAnalies.Form_Parts
{
    internal delegate int Def_GetPer();
}
