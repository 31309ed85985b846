/*
 * Checks the plain-text and table output of ExtractTable on one page that has a style, a script
 * holding markup, entities, inline and block tags, and two tables.
 */
using RenroVex.Lib;
using Xunit;

namespace RenroVex.Tests
{
    public class ExtractTableTests
    {
        private const string Page = "<html><head><style>p { color: red }</style><script>var s = '<p>hidden</p>';</script></head>"
            + "<body><h1>News &amp; <i>views</i></h1><div>one\n   two</div><p>caf&eacute;&nbsp;bar<br>next</p>"
            + "<table><tr><th>Name</th><th>Qty</th></tr><tr><td><b>Apple</b></td><td>3</td></tr></table>"
            + "<ul><li>item</li></ul><table><tr><td></td><td>&lt;x&gt;</td></tr></table></body></html>";

        [Fact]
        public void Text_drops_tags_scripts_and_styles_decodes_entities_and_breaks_blocks()
        {
            // Inline tags join their text, runs of whitespace become one space, and each block or
            // br ends a CRLF line.
            Assert.Equal("News & views\r\none two\r\ncafé bar\r\nnext\r\nName Qty\r\nApple 3\r\nitem\r\n<x>\r\n",
                new ExtractTable(Page).ExecuteText());
        }

        [Fact]
        public void Tables_give_a_line_a_row_tab_separated_cells_and_a_blank_line_between_tables()
        {
            Assert.Equal("Name\tQty\r\nApple\t3\r\n\r\n\t<x>\r\n", new ExtractTable(Page).ExecuteTable());
            // A page without tables gives an empty string.
            Assert.Equal("", new ExtractTable("<p>no tables</p>").ExecuteTable());
        }
    }
}
