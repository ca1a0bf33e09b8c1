/*
 * These tests drive MainForm's processing from the pay item tree to the written output. Ready
 * starts the form and loads the pay item file. It also sets currentUri and crosswalkPath to file
 * addresses under ServerFolder and names a new, empty temp output folder. Check ticks standards by
 * tree path, and the tests then click buttonProcess through CloseMessage and compare the text it
 * returns. PageTitles reads the title back from each page of a written PDF, so that the PDF can be
 * compared with the matching .txt list. One test instead calls the static MergePDFs directly with
 * hand-built bridge lists, and one temporarily changes a shared application setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;
using static StructuresPayItemStandardBuilder.Tests.Drive;

namespace StructuresPayItemStandardBuilder.Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// Starts, loads the pay item file and points the downloads at the stand-in server's
        /// folder on disk, with a fresh output folder.
        /// </summary>
        static MainForm Ready(string idxFolder, out string output)
        {
            MainForm form = Start();
            LoadPayItemFile(form);
            // Uri drops the trailing separator of a folder path, so a slash is added; the expected
            // failed-download address in FailedDownloadsAreListedAndProcessFinishes shows file
            // names joined straight after it.
            Set(form, "currentUri", new Uri(Path.Combine(ServerFolder, idxFolder)).AbsoluteUri + "/");
            Set(form, "crosswalkPath", new Uri(Path.Combine(ServerFolder, "2019/crosswalk.pdf")).AbsoluteUri);
            // A Guid-named folder keeps each test's output apart, which the exact file counts and
            // emptiness checks below depend on.
            output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(output);
            Get<TextBox>(form, "textBoxPDFFilename").Text = output;
            return form;
        }

        static void Check(MainForm form, params string[][] paths)
        {
            // Each path lists node keys from the root down: the bridge, the space-padded pay item
            // number, then the standard number. Setting Checked on the leaf is all it takes to
            // select that standard.
            foreach (string[] path in paths) Node(form, path).Checked = true;
        }

        /// <summary>
        /// The title that each page of the PDF shows, in page order.
        /// </summary>
        static string[] PageTitles(string pdf)
        {
            var reader = new PdfReader(pdf);
            // The first text between '(' and ')' in a page's content stream is taken as its title:
            // a stream holding "(Standard 400-010) Tj" yields "Standard 400-010". A page with no
            // '(' makes the [1] index throw.
            var titles = Enumerable.Range(1, reader.NumberOfPages)
                .Select(page => Encoding.ASCII.GetString(reader.GetPageContent(page)).Split('(', ')')[1]).ToArray();
            // ToArray has already forced the lazy Select, so closing the reader here cannot break
            // the title reads.
            reader.Close();
            return titles;
        }

        [Fact]
        public void ProcessWritesOnePdfAndOneListPerBridgeInSortedOrder()
        {
            string output;
            using (MainForm form = Ready("2020/idx", out output))
            {
                // The 890123 standards are checked as 400-030 then 400-010, so the expected page
                // and list order below shows the output is sorted rather than kept in click order.
                Check(form, new[] { "BRIDGE: 890123", " 400-  2- 10", "400-030" }, new[] { "BRIDGE: 890123", " 400-  2- 10", "400-010" },
                    new[] { "BRIDGE: 890456", " 450-  1-  1", "450-010" });
                Assert.Null(CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));

                Assert.Equal(new[] { "Standard 400-010", "Standard 400-030" }, PageTitles(Path.Combine(output, "890123.pdf")));
                Assert.Equal(new[] { "400-010: Cast-in-Place Deck Details", "400-030: Deck Drains" }, File.ReadAllLines(Path.Combine(output, "890123.txt")));
                Assert.Equal(new[] { "Standard 450-010" }, PageTitles(Path.Combine(output, "890456.pdf")));
                // One PDF and one .txt per bridge that has a checked standard, and nothing else.
                Assert.Equal(4, Directory.GetFiles(output).Length);
                // The run must not leave a downloaded copy of a standard behind in the system temp
                // folder.
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "400-010.pdf")));
            }
        }

        [Fact]
        public void CrosswalkComesFirstAndTheListShowsLegacyNumbers()
        {
            string output;
            using (MainForm form = Ready("2020/idx", out output))
            {
                Get<CheckBox>(form, "checkBoxIncludeCrosswalk").Checked = true;
                Check(form, new[] { "BRIDGE: 890123", " 415-  1-  3", "415-020" });
                Assert.Null(CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));

                // The crosswalk page comes before the standards. With the crosswalk included, each
                // list line also carries the legacy number in parentheses, which
                // AFailedCrosswalkIsListedAndLeftOut does not show.
                Assert.Equal(new[] { "Standard Number Index Crosswalk", "Standard 415-020" }, PageTitles(Path.Combine(output, "890123.pdf")));
                Assert.Equal(new[] { "Crosswalk:         Standard Number Index Crosswalk", "415-020: (21020) Bar Splice Lengths" },
                    File.ReadAllLines(Path.Combine(output, "890123.txt")));
                // Bridge 890456 has nothing checked, so no file is written for it.
                Assert.False(File.Exists(Path.Combine(output, "890456.pdf")));
            }
        }

        [Fact]
        public void AFailedCrosswalkIsListedAndLeftOut()
        {
            string output;
            using (MainForm form = Ready("2020/idx", out output))
            {
                // This runs after Ready, replacing its crosswalk address with one whose file does
                // not exist.
                Set(form, "crosswalkPath", new Uri(Path.Combine(ServerFolder, "2019/missing.pdf")).AbsoluteUri);
                Get<CheckBox>(form, "checkBoxIncludeCrosswalk").Checked = true;
                Check(form, new[] { "BRIDGE: 890123", " 415-  1-  3", "415-020" });
                Assert.EndsWith("crosswalk.pdf\n", CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));

                // The failed crosswalk is dropped from both the PDF and the list, and the legacy
                // number goes with it.
                Assert.Equal(new[] { "Standard 415-020" }, PageTitles(Path.Combine(output, "890123.pdf")));
                Assert.Equal(new[] { "415-020: Bar Splice Lengths" }, File.ReadAllLines(Path.Combine(output, "890123.txt")));
            }
        }

        [Fact]
        public void BackPdfGivenAsAWebAddressComesLastInEachBridgePdf()
        {
            // Settings.Default is reached by reflection and cast to SettingsBase so that an entry
            // can be set by name.
            var settings = (SettingsBase)typeof(MainForm).Assembly.GetType("StructuresPayItemStandardBuilder.Properties.Settings").GetProperty("Default").GetValue(null);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8767/");
            listener.Start();
            // BeginGetContext is called once, so the listener answers one request, and it sends
            // 455-010.pdf whatever path is asked for.
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                byte[] pdf = File.ReadAllBytes(Path.Combine(ServerFolder, "2020/idx/455-010.pdf"));
                context.Response.OutputStream.Write(pdf, 0, pdf.Length);
                context.Response.Close();
            }, null);
            settings["autoIncludeBackPDFFilename"] = "http://127.0.0.1:8767/back/455-010.pdf;";
            // The finally block resets the setting and frees the port even when an assertion
            // fails, because Settings.Default is shared by every test in the process.
            try
            {
                string output;
                using (MainForm form = Ready("2020/idx", out output))
                {
                    Check(form, new[] { "BRIDGE: 890123", " 400-  2- 10", "400-010" });
                    Assert.Null(CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));

                    // The back PDF is appended after the checked standards.
                    Assert.Equal(new[] { "Standard 400-010", "Standard 455-010" }, PageTitles(Path.Combine(output, "890123.pdf")));
                }
            }
            finally
            {
                settings["autoIncludeBackPDFFilename"] = "";
                listener.Close();
            }
        }

        [Fact]
        public void AnOutputFolderGoneBeforeProcessIsReportedAndTheTempFilesGo()
        {
            string output;
            using (MainForm form = Ready("2020/idx", out output))
            {
                Check(form, new[] { "BRIDGE: 890123", " 400-  2- 10", "400-010" });
                // The folder is removed only after Ready has put its name in the text box, so the
                // failure first shows up when the output is written.
                Directory.Delete(output);
                Assert.StartsWith("Output pdf file error: \n", CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));

                // Even on this failure, the progress bar is hidden again and the temporary copy of
                // the standard is removed.
                Assert.False(Get<ProgressBar>(form, "progressBar1").Visible);
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "400-010.pdf")));
            }
        }

        [Fact]
        public void FailedDownloadsAreListedAndProcessFinishes()
        {
            string output;
            // The expected message shows that 400-010.pdf cannot be fetched from 2019/idx.
            using (MainForm form = Ready("2019/idx", out output))
            {
                Check(form, new[] { "BRIDGE: 890123", " 400-  2- 10", "400-010" });
                string message = CloseMessage(Get<Button>(form, "buttonProcess").PerformClick);

                // The message is a header line followed by each failed address on its own line,
                // each ending in "\n".
                Assert.Equal("The following files could not be downloaded: \n" + new Uri(Path.Combine(ServerFolder, "2019/idx/400-010.pdf")).AbsoluteUri + "\n", message);
                Assert.False(Get<ProgressBar>(form, "progressBar1").Visible);
            }
        }

        [Fact]
        public void ProcessWithNothingCheckedSaysSoAndWritesNothing()
        {
            string output;
            using (MainForm form = Ready("2020/idx", out output))
            {
                Assert.Equal("No standards are selected to be included in project", CloseMessage(Get<Button>(form, "buttonProcess").PerformClick));
                Assert.Empty(Directory.GetFiles(output));
            }
        }

        [Fact]
        public void MergeSkipsAStandardWithoutAFileAndABridgeWithNothingChecked()
        {
            // MergePDFs is static and needs no form, but the output folder has to exist first.
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(output);
            var bridges = new Dictionary<string, List<string>>
            {
                { "BRIDGE: 1", new List<string> { "450-010: Prestressed I-Beams", "400-020: Deck Reinforcing" } },
                { "BRIDGE: 2", new List<string>() },
            };
            // The second path is never created, so 400-020 has no file to merge.
            string[] files = { Path.Combine(ServerFolder, "2020/idx/450-010.pdf"), Path.Combine(output, "400-020.pdf") };

            MainForm.MergePDFs(bridges, new List<StructuresStandard>(), output, files, new List<string>(), new List<string>(), "", false);

            // The bridge key "BRIDGE: 1" gives the file name "1.pdf".
            Assert.Equal(new[] { "Standard 450-010" }, PageTitles(Path.Combine(output, "1.pdf")));
            // The list still names 400-020 even though it had no file, and sorts it before
            // 450-010.
            Assert.Equal(new[] { "400-020: Deck Reinforcing", "450-010: Prestressed I-Beams" }, File.ReadAllLines(Path.Combine(output, "1.txt")));
            // Bridge 2 has an empty list, so only bridge 1's PDF and list are written.
            Assert.Equal(2, Directory.GetFiles(output).Length);
        }
    }
}
