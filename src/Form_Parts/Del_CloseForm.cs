/*
 * Declares three public void delegate types, taking no parameters, one double and three doubles.
 */
namespace ElectordAnalies.Form_Parts
{
    public delegate void Del_CloseForm();
    public delegate void Del_SuccessCloseForm(double dDis);
    public delegate void Del_DisplayEntityColor(double dR, double dG, double dB);
}
