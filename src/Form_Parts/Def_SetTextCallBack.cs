/*
 * Declares an internal delegate type that takes one string and returns nothing.
 */
namespace ElectordAnalies.Form_Parts
{
    internal delegate void Def_SetTextCallBack(string text);
}
