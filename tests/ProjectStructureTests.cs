/*
 * Tests how AcDatabaseCalc runs raw commands and how it registers and reads back projects,
 * variants, buildings and storeys. The Check calls create a record on first use and return the
 * existing id afterwards. Storeys are found by building and name, and an object's building and
 * storey come from the storey it was added to. Raw SQL counts check stored columns that the calc
 * API does not return.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class ProjectStructureTests
    {
        [Fact]
        public void ExecuteCommandCommitsAndRollsBackOnError()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;

            // A plain insert through ExecuteCommand is expected to be committed and visible to a
            // separate count query.
            calc.ExecuteCommand("INSERT INTO RMI_CAD_DB_PROPERTY (ID, NAME, VALUE) VALUES (80, 'COMMAND', 1)");
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'COMMAND'"));

            // The second statement fails, and the first statement's row must be absent afterwards.
            // This shows the whole command was rolled back, not just the failing part.
            Assert.ThrowsAny<Exception>(() => calc.ExecuteCommand("INSERT INTO RMI_CAD_DB_PROPERTY (ID, NAME, VALUE) VALUES (81, 'ROLLED_BACK', 1); INSERT INTO NO_SUCH_TABLE VALUES (1)"));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_DB_PROPERTY WHERE NAME = 'ROLLED_BACK'"));
        }

        [Fact]
        public void ProjectAndVariantAreRegisteredOnce()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // A unique number makes the first CheckProjectInDb create the project, so the
            // following calls can show that it is found again.
            string number = TestDatabase.UniqueName("PRJ");

            // A 5000-character description is accepted without an exception.
            int projectId = calc.CheckProjectInDb(number, "Haus", new string('x', 5000));
            // Checking the same number again returns the same id and stores the new name, as
            // GetProject shows below.
            Assert.Equal(projectId, calc.CheckProjectInDb(number, "Haus Neu", ""));
            Assert.Equal(projectId, calc.GetProjectId(number));
            string projectNumber = "", projectName = "";
            Assert.True(calc.GetProject(projectId, ref projectNumber, ref projectName));
            Assert.Equal("Haus Neu", projectName);

            int variantId = calc.GetVariantOfProject(projectId, "Variante A", 3);
            // A second call for the same variant name returns the existing id and keeps the calc
            // version 3 given at creation; the 9 is not applied.
            Assert.Equal(variantId, calc.GetVariantOfProject(projectId, "Variante A", 9));
            string variantName = "";
            int variantProjectId = 0;
            Assert.True(calc.GetVariant(variantId, ref variantName, ref variantProjectId));
            Assert.Equal("Variante A", variantName);
            Assert.Equal(projectId, variantProjectId);

            Assert.Equal(3, calc.GetCalcVersionOfVariant(projectId, variantId));
            Assert.True(calc.SetCalcVersionOfVariant(projectId, variantId, 4));
            Assert.Equal(4, calc.GetCalcVersionOfVariant(projectId, variantId));
            // An id that matches no variant of the project makes SetCalcVersionOfVariant return
            // false.
            Assert.False(calc.SetCalcVersionOfVariant(projectId, variantId + 1000000, 4));

            // A drawing is identified by project number and variant name, so an unregistered
            // variant name gives false.
            Assert.True(calc.IsExistingDrawing(number, "Variante A"));
            Assert.False(calc.IsExistingDrawing(number, "Variante B"));
            Assert.Equal(0, calc.GetProjectId(TestDatabase.UniqueName("NONE")));
        }

        [Fact]
        public void BuildingsAndStoreysAreRegisteredAndRead()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("STR");

            // The model already has building B1, so checking it again returns the model's building
            // id.
            Assert.Equal(model.BuildingId, calc.CheckBuildingInDb(model.ProjectId, model.VariantId, "B1", "Haupthaus", 1.5));
            Assert.Equal(model.StoreyId, calc.CheckStoreyInDb(model.BuildingId, "EG"));
            // The last argument is stored as CEILING_WIDTH, which the query at the end reads back
            // as 25 hundredths.
            calc.UpdateStoreyInDb(model.StoreyId, 0, "EG", 0, 2.8, 2.5, 0.2, 0.25);

            List<int> buildingIds = new List<int>(), storeyIds = new List<int>();
            List<string> buildingNames = new List<string>(), storeyNames = new List<string>();
            calc.GetStoreyList(model.ProjectId, model.VariantId, ref buildingIds, ref buildingNames, ref storeyIds, ref storeyNames);
            List<string> storeys = new List<string>();
            for (int i = 0; i < storeyIds.Count; i++)
                storeys.Add(buildingIds[i] + "/" + buildingNames[i] + "/" + storeyIds[i] + "/" + storeyNames[i]);
            storeys.Sort();
            Assert.Equal(new List<string> { model.BuildingId + "/B1/" + model.StoreyId + "/EG", model.BuildingId + "/B1/" + model.Storey2Id + "/OG" }, storeys);

            List<int> idList = new List<int>();
            calc.GetBuildingList(model.ProjectId, model.VariantId, ref idList);
            Assert.Equal(new List<int> { model.BuildingId }, idList);
            idList.Clear();
            calc.GetStoreyIdList(model.ProjectId, model.VariantId, ref idList);
            Assert.Equal(2, idList.Count);

            string name = "";
            Assert.Equal("B1", calc.GetBuildingOfStorey(model.Storey2Id));
            Assert.True(calc.GetNameOfStorey(model.Storey2Id, ref name));
            Assert.Equal("OG", name);
            Assert.True(calc.GetNameOfBuilding(model.BuildingId, ref name));
            Assert.Equal("B1", name);
            Assert.Equal(model.BuildingId, calc.GetBuildingId(model.ProjectId, model.VariantId, "B1"));
            Assert.Equal(model.Storey2Id, calc.GetStoreyId(model.BuildingId, "OG"));

            calc.AddObject("S1", 1, 0, 10, 0, "", "Stütze", model.Storey2Id, 0);
            string building = "", storey = "";
            Assert.True(calc.GetBuildingAndStorey(model.ProjectId, model.VariantId, "S1", ref building, ref storey));
            Assert.Equal("B1/OG", building + "/" + storey);
            // Count returns an integer, so the level is scaled by 10 in SQL and divided back: 1.5
            // * 10 = 15, and 15 / 10.0 = 1.5.
            Assert.Equal(1.5, TestDatabase.Count("SELECT CAST(NIVEAU * 10 AS INTEGER) AS N FROM RMI_CAD_BUILDING WHERE BUILDING_ID = ?", model.BuildingId) / 10.0);
            Assert.Equal(25, TestDatabase.Count("SELECT CAST(CEILING_WIDTH * 100 AS INTEGER) AS N FROM RMI_CAD_STOREY WHERE STOREY_ID = ?", model.StoreyId));
        }

        [Fact]
        public void UpdatingAnUnknownStoreyThrows()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // UpdateStoreyInDb throws ApplicationException for a storey id that does not exist.
            Assert.Throws<ApplicationException>(() => calc.UpdateStoreyInDb(999999999, 0, "XX", 0, 0, 0, 0, 0));
        }
    }
}
