// Stand-in for the host's ReDrawBaseControl.model: the text box check types the designers set.
namespace ReDrawBaseControl.model
{
    public enum enumTBType
    {
        None = 0,
        NONE = None,
        无判定 = None,
        字符串,
        EMAIL_ADRESS
    }
}
