/*
 * Tests the DataExport form end to end against the sample .c8z files under stubs/samples. Each
 * test gets its own form, shown with the samples as root folder, and its own temporary output
 * folder, and Dispose tears both down. A run starts with a click on btnStart and is finished by
 * WaitForStart, which pumps messages so the worker's callbacks and log writes reach the form on
 * this thread. Modal message boxes are answered through Answer. IsValid, WriteHeaders and
 * Measurement are also called directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using telmeren.Ikelo.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace telmeren.Ikelo.DataExport.Tests
{
    /// <summary>
    /// Drives the real form under Xvfb: controls found by name, clicks by PerformClick, the
    /// BackgroundWorker let run by pumping messages until the button reads "Start" again.
    /// </summary>
    public class DataExportTests : IDisposable
    {
        /// <summary>
        /// Resolved once for all tests by walking up from the test binaries' folder to the first
        /// ancestor that holds stubs/samples.
        /// </summary>
        static readonly string Samples = FindSamples(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// xUnit builds one instance per test, so each test gets a new GUID folder and never sees
        /// another test's files.
        /// </summary>
        readonly string outDir = Path.Combine(Path.GetTempPath(), "DataExportTests", Guid.NewGuid().ToString("N"));
        readonly DataExport form = new DataExport();

        public DataExportTests()
        {
            Directory.CreateDirectory(outDir);
            // Showing the form runs its Load handler, which attaches the trace listener to the log
            // box, before any control is used.
            form.Show();
            Get<TextBox>("txtRootFolder").Text = Samples;
        }

        public void Dispose()
        {
            form.Close();
            // Main_Load adds a listener per form; one left on a closed form's box would stop the
            // trace from reaching the next form's box.
            System.Diagnostics.Trace.Listeners.Clear();
            Directory.Delete(outDir, true);
        }

        static string FindSamples(string dir)
        {
            string samples = Path.Combine(dir, "stubs", "samples");
            // TrimEnd('/') is needed because GetDirectoryName of a path ending in '/' only drops
            // that slash. At the root it returns null and Path.Combine throws, which fails every
            // test.
            return Directory.Exists(samples) ? samples : FindSamples(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        T Get<T>(string name) where T : Control
        {
            // Searches all nested controls, and Single throws if the name is missing or used
            // twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        List<CheckBox> Boxes(string panel)
        {
            // Returns only the panel's direct children, in its Controls order.
            return Get<Panel>(panel).Controls.OfType<CheckBox>().ToList();
        }

        string[] Export(string fileName)
        {
            string path = Path.Combine(outDir, fileName);
            Get<TextBox>("txtExportTo").Text = path;
            Get<Button>("btnStart").PerformClick();
            // The export file can only be read once WaitForStart has seen the run end.
            WaitForStart();
            return File.ReadAllLines(path);
        }

        void WaitForStart()
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            // This is an exact match, so the lowercase "start" shown after an error or a cancel
            // request does not end the wait. DoEvents runs the worker's callbacks and the log
            // box's Invoke calls. After 30 seconds the loop gives up quietly.
            while (Get<Button>("btnStart").Text != "Start" && DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Message boxes are modal: a timer running in their loop clicks the named button of the
        /// box with that caption. Tells whether the box was shown.
        /// </summary>
        static bool Answer(string caption, string button, Action action)
        {
            bool shown = false;
            // A Windows Forms timer ticks on this thread's message loop, so Tick runs inside the
            // box's modal loop while action is still blocked.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
                if (box == null) return;
                shown = true;
                // Single throws if the box has no button with that text.
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
            timer.Start();
            // If no box with this caption opens, action returns on its own and shown stays false.
            action();
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void Start_ShowsTitleAndOneTickedBoxPerProperty()
        {
            Assert.Matches(@"^DataExport v\.1\.0\.0 - DATA CHECK$", form.Text);
            // Each list holds one box per public property of its type, in the order GetProperties
            // returns.
            Assert.Equal(typeof(Client).GetProperties().Select(p => p.Name), Boxes("pClientParameters").Select(c => c.Text));
            Assert.Equal(typeof(Antro).GetProperties().Select(p => p.Name), Boxes("pBodyParameters").Select(c => c.Text));
            Assert.All(Boxes("pClientParameters").Concat(Boxes("pBodyParameters")), c => Assert.True(c.Checked));
        }

        [Fact]
        public void SwitchFormat_TogglesSaveImagesAndExtension()
        {
            Get<TextBox>("txtExportTo").Text = "/tmp/x/test.txt";
            Get<RadioButton>("rHTML").PerformClick();
            Assert.True(Get<Panel>("pSaveImages").Enabled);
            // Only the extension follows the format; the folder and the name are kept.
            Assert.Equal("/tmp/x/test.html", Get<TextBox>("txtExportTo").Text);
            Get<RadioButton>("rCSV").PerformClick();
            Assert.False(Get<Panel>("pSaveImages").Enabled);
            Assert.Equal("/tmp/x/test.txt", Get<TextBox>("txtExportTo").Text);
        }

        [Fact]
        public void TickAll_SetsEveryBoxOfItsList_AndOnlyTickedColumnsAreWritten()
        {
            Get<CheckBox>("chkAllClientParameters").Checked = false;
            Assert.All(Boxes("pClientParameters"), c => Assert.False(c.Checked));
            Assert.All(Boxes("pBodyParameters"), c => Assert.True(c.Checked));
            Boxes("pBodyParameters").Single(c => c.Text == "Length").Checked = false;

            string[] lines = Export("columns.txt");
            // The two fixed columns plus the nine body columns left after removing Length give 11
            // fields per line.
            Assert.Equal("FileName;Date Measurement;Weight;ShoulderWidth;SternumWidth;WaistWidth;ButtocksWidth;ShoulderHeight;SternumHeight;WaistHeight;ButtocksHeight", lines[0]);
            Assert.All(lines, l => Assert.Equal(11, l.Split(';').Length));
        }

        [Fact]
        public void ExportCsv_WritesKeptRows_CountsAndLogsTheBrokenFile()
        {
            string[] lines = Export("export.txt");

            // There are 17 fields: two fixed, five client and ten body columns.
            Assert.Equal("FileName;Date Measurement;Name;Remarks;Country;DateBirth;Gender;Weight;Length;ShoulderWidth;SternumWidth;WaistWidth;ButtocksWidth;ShoulderHeight;SternumHeight;WaistHeight;ButtocksHeight", lines[0]);
            Assert.Equal(new[] { "0001.c8z", "0005.c8z" }, lines.Skip(1).Select(l => Path.GetFileName(l.Split(';')[0])).OrderBy(n => n));
            Assert.All(lines, l => Assert.Equal(17, l.Split(';').Length));
            // The empty Remarks leaves two adjacent separators. DateBirth uses DateTime's full
            // ToString, while the measurement date is a short date.
            Assert.Contains(lines, l => l.EndsWith(";Anna Peeters;;BE;" + new DateTime(1990, 5, 2) + ";F;62.5;1685.0;372.4;301.2;285.0;360.8;1395.0;1230.5;1040.0;860.2")
                && l.Contains(";" + new DateTime(2026, 3, 14).ToShortDateString() + ";"));
            // Six files: five are readable and count as processed, although the include boxes keep
            // three of them out, and the broken 0006 counts as an error.
            Assert.StartsWith("processed = 5, skipped = 0, errors = 1", Get<Label>("lblSummary").Text);
            Assert.Equal("6/6", Get<Label>("lblCurrent").Text.Split(' ')[0]);

            TextBox log = Get<TextBox>("txtLog");
            Assert.Contains("Error processing " + Path.Combine(Samples, "2026-04", "0006.c8z"), log.Text);
            // The caret stays at the end of the log after each append.
            Assert.Equal(log.Text.Length, log.SelectionStart);
        }

        [Fact]
        public void IncludeBoxes_AdmitNotCheckedErrorAndSpecialMeasurements()
        {
            // There are two rows by default. Each pass ticks one box, expects its file and unticks
            // it again, so each export gets exactly one extra row.
            Assert.Equal(2, Export("none.txt").Length - 1);
            foreach (var include in new[] { Tuple.Create("chkIncludeNotChecked", "0002.c8z"), Tuple.Create("chkIncludeError", "0003.c8z"), Tuple.Create("chkIncludeSpecial", "0004.c8z") })
            {
                Get<CheckBox>(include.Item1).Checked = true;
                string[] lines = Export(include.Item1 + ".txt");
                Assert.Contains(lines, l => l.Split(';')[0].EndsWith(include.Item2));
                Get<CheckBox>(include.Item1).Checked = false;
                Assert.Equal(3, lines.Length - 1);
            }
        }

        [Fact]
        public void UncreatableExportFileOrMissingRootFolder_ShowsErrorAndDoesNotStart()
        {
            // The export file cannot be created, so the click shows an error box and logs the
            // failure instead of starting.
            Get<TextBox>("txtExportTo").Text = Path.Combine(outDir, "missing", "export.txt");

            Assert.True(Answer("error", "OK", Get<Button>("btnStart").PerformClick));
            Assert.Equal("start", Get<Button>("btnStart").Text);
            Assert.Contains("error creating logfile", Get<TextBox>("txtLog").Text);

            Get<RadioButton>("rHTML").PerformClick();
            Get<CheckBox>("chkSaveImages").Checked = false;
            Assert.True(Answer("error", "OK", Get<Button>("btnStart").PerformClick));

            Get<RadioButton>("rCSV").PerformClick();
            string path = Path.Combine(outDir, "export.txt");
            Get<TextBox>("txtExportTo").Text = path;
            Get<TextBox>("txtRootFolder").Text = Path.Combine(outDir, "missing");
            // A missing root folder is reported only after the export file and its header were
            // written, so the file holds exactly that one line.
            Assert.True(Answer("error", "OK", Get<Button>("btnStart").PerformClick));
            Assert.Equal("start", Get<Button>("btnStart").Text);
            Assert.Equal(Cursors.Default, form.Cursor);
            Assert.StartsWith("FileName;", File.ReadAllLines(path).Single());
        }

        [Fact]
        public void FullImagesFolder_StopsTheStartOnNoAndIsEmptiedOnYes()
        {
            Get<RadioButton>("rHTML").PerformClick();
            string old = Path.Combine(Directory.CreateDirectory(Path.Combine(outDir, "images")).FullName, "old.jpg");
            File.WriteAllText(old, "");
            Get<TextBox>("txtExportTo").Text = Path.Combine(outDir, "export.html");

            Assert.True(Answer("Warning", "No", Get<Button>("btnStart").PerformClick));
            Assert.Equal("start", Get<Button>("btnStart").Text);
            Assert.True(File.Exists(old));
            // Answering No stops the start before the export file is created.
            Assert.False(File.Exists(Path.Combine(outDir, "export.html")));

            Assert.True(Answer("Warning", "Yes", Get<Button>("btnStart").PerformClick));
            // Answer returns as soon as the click handler does, while the run started by Yes is
            // still going.
            WaitForStart();
            Assert.False(File.Exists(old));
        }

        [Fact]
        public void ExportHtml_WritesOneHeaderWithClientColumnsAndThreeImagesPerRow()
        {
            Get<RadioButton>("rHTML").PerformClick();
            string[] lines = Export("export.html");

            Assert.Single(lines, "<html>");
            Assert.Single(lines, l => l.StartsWith("<tr><td>FileName</td><td>Date Measurement</td><td>Name</td><td>Remarks</td>"));
            Assert.Equal(2, lines.Count(l => l.StartsWith("<tr><td><a href=")));
            Assert.Equal("</html>", lines.Last());
            string[] images = Directory.GetFiles(Path.Combine(outDir, "images"), "*.jpg");
            // Two rows with three edge images each give six JPEGs.
            Assert.Equal(6, images.Length);
            // Each image is disposed so that its file is released before Dispose deletes the
            // folder.
            Assert.All(images, f => { using (Image i = Image.FromFile(f)) Assert.Equal(new Size(80, 150), i.Size); });
        }

        [Fact]
        public void Cancel_StopsAfterCurrentFileAndClosesTheHtml()
        {
            Get<RadioButton>("rHTML").PerformClick();
            Get<CheckBox>("chkSaveImages").Checked = false;
            string path = Path.Combine(outDir, "cancel.html");
            Get<TextBox>("txtExportTo").Text = path;
            Get<Button>("btnStart").PerformClick();
            // No message is pumped before the cancel, so the worker, which logs the broken file
            // through the log box on this thread, cannot pass that file before it sees the request.
            Get<Button>("btnStart").PerformClick();
            // The button reads "start" again before the worker has stopped; a click then starts
            // no second run on the file that is still open, so no error is shown.
            Assert.False(Answer("error", "OK", Get<Button>("btnStart").PerformClick));
            // Waits for the worker itself to finish.
            WaitForStart();

            Assert.Equal("cancelled", Get<Label>("lblCurrent").Text);
            Assert.Equal("</html>", File.ReadAllLines(path).Last());
        }

        [Fact]
        public void IsValid_RejectsEachRuleOutsideItsBounds()
        {
            Measurement m = new Measurement(Path.Combine(Samples, "2026-03", "0001.c8z"));
            Assert.True(form.IsValid(m));

            // Each action puts one value just past its bound on a fresh copy of the same file, so
            // only that rule fails.
            var breaks = new List<Action<Measurement>>
            {
                x => x.Error = true,
                x => x.Client.Name = "a Test client",
                x => x.BodyDimensions.Weight = 39.9,
                x => x.BodyDimensions.ShoulderWidth = double.NaN,
                x => x.BodyDimensions.ShoulderWidth = 199.9,
                x => x.BodyDimensions.ShoulderWidth = 700.1,
                x => x.BodyDimensions.SternumWidth = 199.9,
                x => x.BodyDimensions.SternumWidth = 700.1,
                x => x.BodyDimensions.WaistWidth = 199.9,
                x => x.BodyDimensions.WaistWidth = 700.1,
                x => x.BodyDimensions.ButtocksWidth = 199.9,
                x => x.BodyDimensions.ButtocksWidth = 700.1,
                x => x.BodyDimensions.ShoulderHeight = 1199.9,
                x => x.BodyDimensions.ShoulderHeight = 2000.1,
            };
            foreach (Action<Measurement> rule in breaks)
            {
                Measurement broken = new Measurement(m.FileName);
                rule(broken);
                Assert.False(form.IsValid(broken));
            }

            m.BodyDimensions.Weight = 40;
            m.BodyDimensions.ShoulderWidth = 200;
            m.BodyDimensions.ButtocksWidth = 700;
            m.BodyDimensions.ShoulderHeight = 2000;
            // The bounds themselves pass, so these limits are inclusive.
            Assert.True(form.IsValid(m));
        }

        [Fact]
        public void WriteHeaders_WritesOneFieldPerName()
        {
            StringWriter writer = new StringWriter();
            form.WriteHeaders(writer);
            // A fixed list of 19 names, each followed by ';', including the last one.
            Assert.Equal("Date;ID;Client;Client Remarks;Country;DateBirth;Gender;Weight;Length;ShoulderWidth;SternumWidth;WaistWidth;ButtocksWidth;ShoulderHeight;SternumHeight;WaistHeight;ButtocksHeight;FileName;Error;" + Environment.NewLine, writer.ToString());
        }

        [Fact]
        public void Measurement_ThrowsForAnArchiveOutOfLayout()
        {
            string path = Path.Combine(outDir, "images-only.c8z");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
                zip.CreateEntry("ImageFrontLeftEdge.png");

            // The first case throws because the archive has no measurement.xml. Sample 0006 is not
            // a readable zip, and a file that does not exist gives an IOException subtype.
            Assert.ThrowsAny<Exception>(() => new Measurement(path));
            Assert.ThrowsAny<InvalidDataException>(() => new Measurement(Path.Combine(Samples, "2026-04", "0006.c8z")));
            Assert.ThrowsAny<IOException>(() => new Measurement(Path.Combine(outDir, "none.c8z")));
        }
    }
}
