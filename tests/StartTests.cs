/*
 * These tests check the state MainForm starts in and how the chosen letting year and month select
 * a standards fiscal year, the download folder and whether Process is enabled. They also check
 * that readStandardsFile turns the reference workbook into standards with their companion
 * standards and a deduplicated list of number descriptions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static StructuresPayItemStandardBuilder.Tests.Drive;

namespace StructuresPayItemStandardBuilder.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsTheConfiguredYearsAndChoosesJuly2019()
        {
            using (MainForm form = Start())
            {
                Assert.Equal(new[] { "2020", "2019", "2018" }, form.comboBoxYear.Items.Cast<string>());
                // July 2019 opens FY 2019-20.
                Assert.Equal("2019", form.comboBoxYear.Text);
                Assert.Equal("July", form.comboBoxMonth.Text);
                Assert.Equal("Applicable standards year: FY 2019-20", Get<Label>(form, "labelStandardsYear").Text);
                // Process starts disabled; OutputFolderEnablesProcessOnlyWhenItExists shows an
                // empty folder name also disables it.
                Assert.False(Get<Button>(form, "buttonProcess").Enabled);
            }
        }

        [Fact]
        public void LettingDateMapsToTheFiscalYearOfReleasedStandards()
        {
            using (MainForm form = Start())
            {
                Label label = Get<Label>(form, "labelStandardsYear");
                // An existing output folder is set first, so that from here on Process depends
                // only on the date.
                Get<TextBox>(form, "textBoxPDFFilename").Text = Path.GetTempPath();

                // June 2019 falls before July, so it belongs to FY 2018-19, and the download
                // folder is named for the fiscal year's end year, 2019.
                form.comboBoxMonth.Text = "June";
                Assert.Equal("Applicable standards year: FY 2018-19", label.Text);
                Assert.Equal("https://standards.example/docs/default-source/design/standardplans/2019/idx/", Get<string>(form, "currentUri"));

                // The month changes before the year, so the form briefly sees January 2019 before
                // January 2020, which gives FY 2019-20.
                form.comboBoxMonth.Text = "January";
                form.comboBoxYear.Text = "2020";
                Assert.Equal("Applicable standards year: FY 2019-20", label.Text);
                Assert.True(Get<Button>(form, "buttonProcess").Enabled);

                // July 2020 starts FY 2020-21, which is reported as not released, and Process
                // turns off again.
                form.comboBoxMonth.Text = "July";
                Assert.Equal("Applicable standards year: FY 2020-21 not released yet", label.Text);
                Assert.False(Get<Button>(form, "buttonProcess").Enabled);
            }
        }

        [Fact]
        public void OutputFolderEnablesProcessOnlyWhenItExists()
        {
            using (MainForm form = Start())
            {
                TextBox folder = Get<TextBox>(form, "textBoxPDFFilename");
                Button process = Get<Button>(form, "buttonProcess");

                folder.Text = Path.GetTempPath();
                Assert.True(process.Enabled);
                folder.Text = Path.Combine(Path.GetTempPath(), "no such folder");
                Assert.False(process.Enabled);
                folder.Text = "";
                Assert.False(process.Enabled);
            }
        }

        [Fact]
        public void WorkbookGivesEachPayItemItsStandardsAndGoesWithStandards()
        {
            var numberDescriptions = new List<string>();
            // The standards are returned, and numberDescriptions is filled in place as a second
            // result.
            List<StructuresStandard> standards = StructuresStandard.readStandardsFile(
                Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "2018StructuresPayItemToStandardReferences.xlsx"), numberDescriptions);

            Assert.Equal(new[] { "400-010", "400-040", "415-010", "450-010" }, standards.Select(s => s.standardNumber));
            StructuresStandard deck = standards[0];
            Assert.Equal("400-2-10", deck.standardPayItem);
            Assert.Equal("20010", deck.legacyStandardNumber);
            // Companion standards are separate objects whose standardPayItem is empty.
            Assert.Equal(new[] { "400-020", "400-030" }, deck.goesWithStandards.Select(s => s.standardNumber));
            Assert.Equal("", deck.goesWithStandards[0].standardPayItem);
            Assert.Empty(standards[3].goesWithStandards);

            // The row without a pay item can still be added by hand; the deleted one is left out.
            Assert.Contains("455-010: Pile Splices", numberDescriptions);
            Assert.DoesNotContain(numberDescriptions, d => d.StartsWith("460-010"));
            // No description appears twice.
            Assert.Equal(numberDescriptions.Distinct().Count(), numberDescriptions.Count);
        }
    }
}
