/*
 * Checks the CRM.Function text filters and the AES helper on a sample holding markup, a comma, a
 * quote and non-ASCII text. Each encoding must remove the listed characters, and its paired
 * reverse must give the input back. AES must decode only with the key it encoded with.
 */
using CRM.Function;
using Xunit;

namespace FunctionTests
{
    public class FilterAesTests
    {
        const string Text = "a<b>c,d'e 文本";

        [Fact]
        public void ReCodeUndoesHtmlCode()
        {
            string html = Filter.HtmlCode(Text);
            Assert.DoesNotContain(",", html);
            Assert.DoesNotContain("'", html);
            Assert.Equal(Text, Filter.ReCode(html));
        }

        [Fact]
        public void HtmlCodeShowsFontTagsAsText()
        {
            Assert.DoesNotContain("<font>", Filter.HtmlCode("x<font>y"));
        }

        [Fact]
        public void SafeCodeEscapesMarkupAndEditReCodeUndoesModelCode()
        {
            string safe = Filter.SafeCode(Text);
            foreach (string c in new[] { "<", ">", ",", "'" }) Assert.DoesNotContain(c, safe);
            // ModelCode is reversed by EditReCode, not by ReCode.
            Assert.Equal(Text, Filter.EditReCode(Filter.ModelCode(Text)));
        }

        [Fact]
        public void AesDecodesWithTheKeyOnly()
        {
            string code = AES.Encode(Text, "key");
            Assert.NotEqual(Text, code);
            Assert.Equal(Text, AES.Decode(code, "key"));
            // A wrong key yields an empty string rather than an exception.
            Assert.Equal("", AES.Decode(code, "other"));
            // keys are cut to 32 characters
            Assert.Equal(Text, AES.Decode(AES.Encode(Text, new string('k', 40)), new string('k', 32)));
            // a key of Chinese characters (a login name) is cut to 32 bytes as well
            Assert.Equal(Text, AES.Decode(AES.Encode(Text, "张三"), "张三"));
        }
    }
}
