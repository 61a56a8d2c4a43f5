// Stand-in for the host's Language_Interface library: every text is the default text it is given.
using System.Windows.Forms;

namespace Language_Interface
{
    public class CLanguageInterface
    {
        public string GetFormToolTip(string sModule, string sKey, string sDefault)
        {
            return sDefault;
        }

        public void SetFormLanguage(string sFormName, Form form, ToolTip toolTip, bool bWriteXml, bool b)
        {
        }

        // Sets the form's title to the given text.
        public void SetFormTextLanguage(string sFormName, string sKey, Form form, string sDefault, bool bWriteXml)
        {
            form.Text = sDefault;
        }
    }
}
