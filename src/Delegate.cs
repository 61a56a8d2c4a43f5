/*
 * Declares a public delegate type that takes an image path and a dialog flag and returns an int.
 */
namespace ElectordAnalies
{
    public delegate int Del_CaptureControlImage(string sImgPath, bool bShowDialog);
}
