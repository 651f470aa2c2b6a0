using LorsaRa.Common.Text;
using Xunit;

namespace LorsaRa.Data.WPF.Tests
{
    /// <summary>
    /// The Contains rules that the XPS template predicate rests on.
    /// </summary>
    public class TextExtensionsTests
    {
        [Theory]
        [InlineData("file:///C:/docs/a.xps", "*.xps", true, false, false, false, true)]
        [InlineData("file:///C:/docs/a.XPS", "*.xps", true, false, false, false, true)]
        [InlineData("file:///C:/docs/a.png", "*.xps", true, false, false, false, false)]
        [InlineData("abc", "a?c", true, false, false, false, true)]
        [InlineData("ac", "a?c", true, false, false, false, false)]
        [InlineData("abc", "a*c", false, false, false, false, false)]
        [InlineData("x a*c x", "a*c", false, false, false, false, true)]
        [InlineData("xabcx", "a.c", false, false, false, false, false)]
        [InlineData("xABCx", "abc", false, true, false, false, false)]
        [InlineData("concatenate", "cat", false, false, true, false, false)]
        [InlineData("the cat sat", "cat", false, false, true, false, true)]
        [InlineData("the cat", "cat", false, false, false, true, false)]
        [InlineData("the cat", "*cat", true, false, false, true, true)]
        public void Contains(string text, string find, bool wildcards, bool matchCase, bool wholeWord, bool wholeText, bool expected)
        {
            // Wildcards and Text come in as a bool: under Mono, xunit does not discover a theory with
            // an enum argument of the library's.
            Assert.Equal(expected, text.Contains(find, wildcards ? FindTextTypes.Wildcards : FindTextTypes.Text, matchCase, wholeWord, wholeText));
        }
    }
}
