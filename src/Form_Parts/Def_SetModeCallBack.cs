/*
 * Declares a void delegate type that takes an enumMoveMode, which this using directive brings in
 * from Inspect_Model.
 */
using Inspect_Model;
namespace ElectordAnalies.Form_Parts
{
    internal delegate void Def_SetModeCallBack(enumMoveMode mode);
}
