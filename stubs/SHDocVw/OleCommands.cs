// Stand-in for SHDocVw.OLECMDID and OLECMDEXECOPT (Internet Explorer control interop): the browser commands part 014 sends.
namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_PRINT = 6
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DONTPROMPTUSER = 2
    }
}
