using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class InitTests
    {
        [Fact]
        public void InitConnectsWithLanguageNormAndKeyRanges()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            DatabaseManagerCad db = DB.Get();

            Assert.True(db.DatabaseStatus.Available);
            Assert.Equal(Languages.de.CH.Id, db.LanguageInfo.Id);
            Assert.Equal(new List<int> { 100, 10, 1, 0 }, db.LanguageInfoList.ConvertAll(l => l.Id));
            Assert.Equal((int)Norm.eNorm.SIAD, db.Norm.Id);
        }
    }
}
