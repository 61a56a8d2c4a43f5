// Stand-in for the host program's Inspect_Model.CExceptionBase: an error or hint handed to the host.
namespace Inspect_Model
{
    public class CExceptionBase
    {
        public enumExcType eType;
        public string sMessage = "";
        public string sDetail = "";

        public CExceptionBase(enumExcType type, string message, string detail)
        {
            eType = type;
            sMessage = message ?? "";
            sDetail = detail ?? "";
        }

        public CExceptionBase(enumExcType type, string message) : this(type, message, "")
        {
        }
    }
}
