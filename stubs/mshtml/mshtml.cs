// Stand-in for Internet Explorer's DOM interfaces (Microsoft.mshtml): only the members that C_HtmlEditor calls. No renderer is rebuilt; nothing here implements them.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
        string readyState { get; }
        string designMode { get; set; }
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }
        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }
        bool queryCommandSupported(string cmdID);
        bool queryCommandEnabled(string cmdID);
        bool execCommand(string cmdID, bool showUI, object value);
        void pasteHTML(string html);
    }

    public interface IHTMLControlRange
    {
        int length { get; }
        IHTMLElement item(int index);
    }

    public interface IHTMLElement
    {
        string tagName { get; }
    }

    public interface IHTMLImgElement
    {
        string href { get; }
        string alt { get; set; }
        string align { get; set; }
    }
}
