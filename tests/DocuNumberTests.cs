using arDotNet.Model.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class DocuNumberTests
    {
        [Fact]
        public void FirstAndLastAreTheOuterRunsOfDigits()
        {
            DocuNumber docuNumber = new DocuNumber("W12-3a45", 1);
            Assert.Equal(12, docuNumber.First);
            Assert.Equal(45, docuNumber.Last);
        }

        [Fact]
        public void TextWithoutDigitsGivesMinusOne()
        {
            DocuNumber docuNumber = new DocuNumber("Wand", 1);
            Assert.Equal(-1, docuNumber.First);
            Assert.Equal(-1, docuNumber.Last);
        }
    }
}
