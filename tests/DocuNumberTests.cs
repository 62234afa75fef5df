/*
 * Checks that a DocuNumber built from text with no digits reports -1 for both First and Last.
 */
using arDotNet.Model.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class DocuNumberTests
    {
        [Fact]
        public void TextWithoutDigitsGivesMinusOne()
        {
            DocuNumber docuNumber = new DocuNumber("Wand", 1);
            Assert.Equal(-1, docuNumber.First);
            Assert.Equal(-1, docuNumber.Last);
        }
    }
}
