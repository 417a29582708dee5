// Stand-in for Microsoft's COM interop assembly for Internet Explorer's DOM (mshtml), which is
// Windows-only and served by no registry here. It holds only the members that frmDocument uses.
namespace mshtml
{
    public interface IHTMLScriptElement
    {
        string text { get; set; }
        string type { get; set; }
        string src { get; set; }
    }
}
