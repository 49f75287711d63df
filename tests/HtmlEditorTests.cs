using HtmlEditorClassLibrary;
using Xunit;

namespace TalsaNix.Tests
{
    public class HtmlEditorTests
    {
        // The campaign editor's preview pane is a read-only editor: what it is given comes back
        // with its ContentEditable switched off.
        [Fact]
        public void ReadOnlyEditorKeepsTheHtmlAndSwitchesContentEditableOff()
        {
            using (var editor = new C_HtmlEditor())
            {
                editor.ReadOnly = true;
                editor.TextHtml = "<div ContentEditable=true id=a>Hello</div>";
                Assert.Equal("<div ContentEditable=false id=a>Hello</div>", editor.TextHtml);
                Assert.False(editor.toolStripButtons.Visible);
            }
        }

        [Theory]
        [InlineData("<div ContentEditable=true>x</div>")]          // no space after the value
        [InlineData("<div ContentEditable=\"truetrue\" id=a>x</div>")] // value longer than 7
        public void ContentEditableLeftAsItIsWhenItsValueCannotBeDelimited(string html)
        {
            using (var editor = new C_HtmlEditor())
            {
                editor.ReadOnly = true;
                editor.TextHtml = html;
                Assert.Equal(html, editor.TextHtml);
            }
        }
    }
}
