/*
 * Exports measurement files found under a chosen root folder into one CSV or HTML report.
 * Main_Load fills two panels with one checkbox per Client and Antro property. btnStart_Click
 * collects the ticked properties, builds the matching writer, writes its header and gathers every
 * *.c8z file under the root before handing the list to the BackgroundWorker. DoWork loads each
 * file as a Measurement and passes it through Export's include filter to the writer.
 * ProgressChanged and RunWorkerCompleted update the labels on the UI thread, and the completion
 * handler disposes the writer. The start button doubles as cancel while a run is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using telmeren.Ikelo.Data;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Net;
using telmeren.Winforms.Controls.ThreadSafe;
using TextBox = System.Windows.Forms.TextBox;

namespace telmeren.Ikelo.DataExport
{
    public partial class DataExport : Form
    {
        #region to create the class


        /// <summary>
        /// Run counters, reset at each start. DoWork increments processed and errors on the worker
        /// thread, while ProgressChanged and RunWorkerCompleted read them for the summary label.
        /// </summary>
        protected int skipped = 0, processed = 0, errors = 0;
        /// <summary>
        /// Export file paths for the current run. They are built on the UI thread before
        /// RunWorkerAsync and afterwards only read by DoWork and ProgressChanged, which both use
        /// Count as the total.
        /// </summary>
        List<string> files;
        UserObject userObject = new UserObject(0, "");
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Writer for the current run. It is created in btnStart_Click and disposed in
        /// RunWorkerCompleted, or directly when the folder scan fails.
        /// </summary>
        Writer myWriter;
        TextBoxTraceListener traceTextBox;
        /// <summary>
        /// Folder named images beside the export file. It is set only when HTML with image saving
        /// is chosen.
        /// </summary>
        string SaveImageFolder = "";
        System.Object sync = new System.Object();
        static NLog.Logger nLogger = NLog.LogManager.GetCurrentClassLogger();


        public DataExport()
        {
            InitializeComponent();
            txtRootFolder.Text = @"\\fileserver.example\share\products\ikelo\shirt\sample\data";
            txtExportTo.Text = @"d:\user\Desktop\test.txt";
        }

        private void btnRootFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = txtRootFolder.Text;
            if(folderBrowserDialog.ShowDialog()== DialogResult.OK)
            {
                txtRootFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnExportTo_Click(object sender, EventArgs e)
        {
            // FilterIndex is one-based and follows the filter string order, so 1 picks the CSV
            // (*.txt) entry and 2 the HTML entry.
            if (rCSV.Checked)
                saveFileDialog.FilterIndex = 1;
            else
                saveFileDialog.FilterIndex = 2;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtExportTo.Text = saveFileDialog.FileName;
                
                // The chosen extension decides the format: .txt selects CSV and anything else
                // HTML. Changing the radio state fires rHTML_CheckedChanged, which rewrites the
                // extension in the path box.
                if (new FileInfo(saveFileDialog.FileName).Extension == ".txt")
                    rCSV.Checked = true;
                else
                    rHTML.Checked = true;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (btnStart.Text.ToUpper() == "START" && !backgroundWorker.IsBusy)
            {
                //check if user is intersted to save images
                if (rHTML.Checked && chkSaveImages.Checked)
                {

                    // For example, d:\out\report.html gives d:\out\images.
                    SaveImageFolder = new FileInfo(txtExportTo.Text).Directory?.ToString() + "\\images";
                    if (Directory.Exists(SaveImageFolder))
                    {
                        // Existing files are deleted only after the user agrees, and only those
                        // directly in the folder, not in subfolders. Answering No returns before
                        // counters, cursor or writer are touched.
                        if (Directory.GetFiles(SaveImageFolder).Length != 0)
                        {
                            if (MessageBox.Show("Image folder contains files\r\n Are you sure you want to delete these ?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Array.ForEach(Directory.GetFiles(SaveImageFolder), File.Delete);
                            }
                            else
                            {
                                return;
                            }

                        }

                    }
                    else
                    {
                        Directory.CreateDirectory(SaveImageFolder);

                    }

                }
                // Counters and the stopwatch are reset before the scan, so the summary covers only
                // this run.
                sw.Restart();    
                processed = 0;
                skipped = 0;
                errors = 0;
                Cursor = Cursors.WaitCursor;
                lblCurrent.Text = "locating measurements ... ";
                // Refresh paints the label at once, because the UI thread stays busy in this
                // handler through the file scan.
                lblCurrent.Refresh();

                List<PropertyInfo> BodyMeasurements = new List<PropertyInfo>();
                // Only controls whose exact type is CheckBox and that are ticked count. Each Tag
                // holds the PropertyInfo set in Main_Load, and panel order gives column order.
                foreach (Control c in pBodyParameters.Controls)
                    if (typeof(CheckBox) == c.GetType() && ((CheckBox)c).Checked)
                        BodyMeasurements.Add((PropertyInfo)((CheckBox)c).Tag);


                List<PropertyInfo> ClientParameters = new List<PropertyInfo>();
                foreach (Control c in pClientParameters.Controls)
                    if (typeof(CheckBox) == c.GetType() && ((CheckBox)c).Checked)
                        ClientParameters.Add((PropertyInfo)((CheckBox)c).Tag);

                
                if (rHTML.Checked)
                {
                    // A failing writer constructor aborts with the button still reading start, so
                    // the user can correct the path and retry.
                    try
                    {
                        // The image folder reaches HtmlWriter only when saving images is ticked;
                        // an empty string turns the image columns off.
                        myWriter = new HtmlWriter(txtExportTo.Text, BodyMeasurements.ToArray(), chkSaveImages.Checked ? SaveImageFolder : "");
                        myWriter.clientParameters = ClientParameters.ToArray();
                    }
                    catch (Exception ex)
                    {
                        nLogger.Error(ex, "error creating logfile");
                        MessageBox.Show("Error creating export file", "error");
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    try
                    {
                        myWriter = new CvsWriter(txtExportTo.Text, BodyMeasurements.ToArray());
                        myWriter.clientParameters = ClientParameters.ToArray();
                    }
                    catch (Exception ex)
                    {
                        nLogger.Error(ex, "error creating logfile");
                        MessageBox.Show("Error creating export file", "error");
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                    

                // The header is written only after clientParameters is assigned, since the HTML
                // header iterates those properties.
                myWriter.WriteHeader();
                files = new List<string>();
                try
                {
                    // Any exception from the recursive scan, such as an unreachable share, aborts
                    // the run and disposes the writer, whose header is already written.
                    getAllFiles(txtRootFolder.Text, "*.c8z", ref files);
                }
                catch (Exception ex)
                {
                    nLogger.Error(ex, "error reading root folder");
                    MessageBox.Show("Error reading root folder", "error");
                    myWriter.Dispose();
                    Cursor = Cursors.Default;
                    return;
                }

                // The worker reports whole percentages, so a maximum of 100 lets them go straight
                // into Value.
                progressBar1.Maximum = 100;
                btnStart.Text = "cancel";
                backgroundWorker.RunWorkerAsync(userObject);
            }
            else
            {
                // Only a request is sent here; the worker stops at its next check and
                // RunWorkerCompleted restores the button and cursor. A click before then lands
                // here too, so no run starts while the worker is still busy.
                backgroundWorker.CancelAsync();
                btnStart.Text = "start";
            }
        }
        #endregion

        #region Backgroundworker events and functions
        /// <summary>
        /// Collects matches depth first, so a folder's own files come before those of its
        /// subfolders, and an error in any folder propagates to the caller. The list is only
        /// appended to.
        /// </summary>
        void getAllFiles(string rootFolder, string filter, ref List<string> files)
        {
            string[] filesInHere = Directory.GetFiles(rootFolder, filter);
            files.AddRange(filesInHere);
            string[] foldersInHere = Directory.GetDirectories(rootFolder);
            foreach (string folder in foldersInHere)
            {
                getAllFiles(folder, filter, ref files);
            }
        }

        /// <summary>
        /// Accepts a measurement only when it has no error flag, the client name has no TEST in any
        /// letter case, weight is at least 40, and the widths and shoulder height lie within fixed
        /// inclusive bounds. For example, a ShoulderWidth of 450 passes and 199 fails.
        /// </summary>
        public bool IsValid(Measurement m)
        {
            if (m.Error)
                return false;

            if (m.Client.Name.ToUpper().Contains("TEST"))
                return false;

            if (m.BodyDimensions.Weight < 40)
                return false;

            // Comparisons with NaN are always false, so without this check a NaN ShoulderWidth
            // would pass both bounds below.
            if (double.IsNaN(m.BodyDimensions.ShoulderWidth))
                return false;

            if (m.BodyDimensions.ShoulderWidth < 200)
                return false;

            if (m.BodyDimensions.ShoulderWidth > 700)
                return false;

            if (m.BodyDimensions.SternumWidth < 200)
                return false;

            if (m.BodyDimensions.SternumWidth > 700)
                return false;

            if (m.BodyDimensions.WaistWidth < 200)
                return false;

            if (m.BodyDimensions.WaistWidth > 700)
                return false;

            if (m.BodyDimensions.ButtocksWidth < 200)
                return false;

            if (m.BodyDimensions.ButtocksWidth > 700)
                return false;

            if (m.BodyDimensions.ShoulderHeight < 1200)
                return false;

            if (m.BodyDimensions.ShoulderHeight > 2000)
                return false;



            return true;
        }

        /// <summary>
        /// Writes one semicolon-separated line of 19 column names to the given writer, with a
        /// trailing semicolon after Error.
        /// </summary>
        public virtual void WriteHeaders(TextWriter writer)
        {
            System.Text.StringBuilder txt = new System.Text.StringBuilder();
            txt.Append("Date;");
            txt.Append("ID;");
            txt.Append("Client;");
            txt.Append("Client Remarks;");
            txt.Append("Country;");
            txt.Append("DateBirth;");
            txt.Append("Gender;");
            txt.Append("Weight;");
            txt.Append("Length;");
            txt.Append("ShoulderWidth;");
            txt.Append("SternumWidth;");
            txt.Append("WaistWidth;");
            txt.Append("ButtocksWidth;");
            txt.Append("ShoulderHeight;");
            txt.Append("SternumHeight;");
            txt.Append("WaistHeight;");
            txt.Append("ButtocksHeight;");
            txt.Append("FileName;");
            txt.Append("Error;");
            writer.WriteLine(txt.ToString());
        }

        public void Export(Measurement m)
        {

            // Each flag excludes a measurement only when its include box is clear. A checked,
            // non-special measurement with an error is written only if ERROR is ticked, while a
            // checked one with neither flag always passes.
            if ((m.Checked | chkIncludeNotChecked.Checked)
                && (!m.Error | chkIncludeError.Checked)
                && (!m.Special | chkIncludeSpecial.Checked))
            {
                myWriter.Write(m);

            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
           

            // i counts attempted files, failed ones included, so the bar still reaches 100 when
            // some files throw.
            int i = 0;
            foreach (string path in files)
            {
                // Cancellation is checked once per file, so a file already in work finishes first.
                // Setting e.Cancel makes RunWorkerCompleted see Cancelled.
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                try
                {
                    i++;
                    // Progress is reported before the file is read, so the label names the file in
                    // work. With 8 files the third reports (int)(300.0/8) = 37. An empty list
                    // never enters the loop, so no division by zero occurs.
                    backgroundWorker.ReportProgress((int)((i * 100.0) / files.Count), new UserObject(i, path));
                    // Exceptions from loading, filtering or writing are counted as an error, and
                    // the loop goes on with the next file. processed counts files that got through
                    // without throwing, whether written or filtered out.
                    Export(new Data.Measurement(path));
                    processed++;
                }
                catch (Exception ex)
                {
                    errors++;
                    nLogger.Error(ex, "Error processing " + path);
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            // UserState carries the one-based index and path from DoWork, for example "3/8 -
            // sample.c8z".
            lblCurrent.Text = ((UserObject)e.UserState).ID.ToString() + "/" + files.Count.ToString() + " - " + new FileInfo(((UserObject)e.UserState).FileName).Name;
            lblCurrent.Refresh();
            lblSummary.Text = "processed = " + processed.ToString() + ", skipped = " + skipped.ToString() + ", errors = " + errors.ToString() + " - elapsed time: " + sw.Elapsed.ToString();
            lblSummary.Refresh();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after both a normal end and a cancellation, so the writer is
            // closed in either case.
            myWriter.Dispose();
            sw.Stop();
            if (e.Cancelled)
            {
                // On cancel the summary keeps the last values shown by ProgressChanged.
                lblCurrent.Text = "cancelled";
            }
            else
            {
                lblSummary.Text = "processed = " + processed.ToString() + ", skipped = " + skipped.ToString() + ", errors = " + errors.ToString() + " - elapsed time: " + sw.Elapsed.ToString();
            }
            // btnStart_Click compares the upper-cased text, so "Start" and "start" both arm a new
            // run.
            btnStart.Text = "Start";
            Cursor = Cursors.Default;

        }

        #endregion

        /// <summary>
        /// Keeps the log scrolled to its newest text by moving the caret to the end on each change.
        /// </summary>
        private void txtLog_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            t.SelectionStart = t.Text.Length;
            t.ScrollToCaret();
            t.SelectionLength = 0;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName + " v." + new Version(Application.ProductVersion) + " - DATA CHECK";
            // Routes Trace output into txtLog.
            traceTextBox = new TextBoxTraceListener(txtLog);
            Trace.Listeners.Add(traceTextBox);

            //prepare client and body parameter lists
            PropertyInfo[] clientParameters = typeof(Client).GetProperties();
            // Checkboxes are stacked 3 pixels tighter than their height, so for a 24-pixel box the
            // tops run 2, 23, 44. Every box starts ticked, matching the initial state of the
            // master boxes.
            int y = 2;
            foreach (PropertyInfo propInfo in clientParameters)
            {
                CheckBox cb = new CheckBox();
                cb.Text = propInfo.Name;
                cb.Tag = propInfo;
                cb.Top = y;
                cb.Checked = true;
                y = y + cb.Height - 3;
                pClientParameters.Controls.Add(cb);
            }

            PropertyInfo[] bodyParameters = typeof(Antro).GetProperties();
            y = 2;
            foreach (PropertyInfo propInfo in bodyParameters)
            {
                CheckBox cb = new CheckBox();
                cb.Text = propInfo.Name;
                cb.Tag = propInfo;
                cb.Top = y;
                cb.Checked = true;
                y = y + cb.Height - 3;
                pBodyParameters.Controls.Add(cb);
            }
        }

        private void rHTML_CheckedChanged(object sender, EventArgs e)
        {
            // The image option is enabled only for HTML. The swap replaces the extension text in
            // the path, so d:\out\a.txt becomes d:\out\a.html.
            pSaveImages.Enabled = rHTML.Checked;
            if (rHTML.Checked)
                txtExportTo.Text = txtExportTo.Text.Replace(".txt", ".html");
            else
                txtExportTo.Text = txtExportTo.Text.Replace(".html", ".txt");
        }

        private void chkAllClientParameters_CheckedChanged(object sender, EventArgs e)
        {
            
            // The foreach casts each child to CheckBox, which holds because Main_Load adds only
            // checkboxes to this panel.
            foreach(CheckBox c in pClientParameters.Controls)
            {
                c.Checked = chkAllClientParameters.Checked;
            }
            
        }

        private void chkAllBodyParameters_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox c in pBodyParameters.Controls)
            {
                c.Checked = chkAllBodyParameters.Checked;
            }
        }
    }


    /// <summary>
    /// Writes the export as an HTML table. WriteHeader emits the opening tags and column names,
    /// Write adds one row per measurement, and Dispose closes the tags.
    /// </summary>
    class HtmlWriter : Writer
    {
        /// <summary>
        /// Zero-based row counter used as link text and as the prefix of saved image names. It
        /// advances after each completed row.
        /// </summary>
        int index;
        string saveImages = "";
        int imgWidth=80;
        int imgHeight=150;

        /// <summary>
        /// The header is not written here but by the caller, once clientParameters is set.
        /// </summary>
        internal HtmlWriter(string path, PropertyInfo[] properties, string SaveImagesPath) : base(path, properties)
        {
            saveImages = SaveImagesPath;
        }
        /// <summary>
        /// Column order must match Write: file link, date, client properties, body properties, then
        /// three image columns only when an image folder was given.
        /// </summary>
        internal override void WriteHeader()
        {
            
            writer.WriteLine("<html>");
            writer.WriteLine("<table>");
            writer.WriteLine("<body>");
            writer.Write("<tr>");
            writer.Write("<td>FileName</td>");
            writer.Write("<td>Date Measurement</td>");
            foreach (PropertyInfo prop in clientParameters)
            {
                writer.Write("<td>" + prop.Name + "</td>");
            }
            
            foreach (PropertyInfo prop in bodyParameters)
            {
                writer.Write("<td>" + prop.Name + "</td>");
            }
            if (saveImages != "")
            {
                writer.Write("<td>img left</td>");
                writer.Write("<td>img right</td>");
                writer.Write("<td>img side</td>");
            }

            writer.WriteLine("</tr>");
        }
        internal override void Write(Measurement m)
        {
            writer.Write("<tr>");
            writer.Write("<td><a href=\"" + WebUtility.HtmlEncode("file:////" + m.FileName.Replace("\\", "//")) + "\">" + index.ToString() + "</a></td>");
            writer.Write("<td>" + m.DateCreated.ToShortDateString() + "</td>");

            foreach (PropertyInfo prop in clientParameters)
            {
                // Line breaks become spaces and the value is HTML-encoded, so markup characters
                // show as text. A null property value throws here, and DoWork counts that file as
                // an error.
                writer.Write("<td>" + WebUtility.HtmlEncode(prop.GetValue(m.Client, null).ToString().Replace("\r", " ").Replace("\n"," "))+ "</td>");
            }
            foreach (PropertyInfo prop in bodyParameters)
            {
                // The unboxing cast needs each selected Antro property to be a double; otherwise
                // it throws and DoWork counts an error. F1 keeps one decimal, so 412.37 prints as
                // 412.4.
                writer.Write("<td>" + ((double)prop.GetValue(m.BodyDimensions, null)).ToString("F1") +"</td>");
            }

            if (saveImages != "")
            {
                string imageName;
                ImageHandler ih = new ImageHandler();
                // Images are named by row index, so row 4 writes images\4_left.jpg, 4_right.jpg
                // and 4_side.jpg. Each img src holds that same full path.
                imageName = saveImages + "\\" + index.ToString() + "_" + "left" + ".jpg";
                ih.Save(m.ImageFrontLeftEdge, imgWidth, imgHeight, 90, imageName);
                writer.Write("<td><img src=\"" + imageName + "\"></td>");

                imageName = saveImages + "\\" + index.ToString() + "_" + "right" + ".jpg";
                ih.Save(m.ImageFrontRightEdge, imgWidth, imgHeight, 90, imageName);
                writer.Write("<td><img src=\"" + imageName + "\"></td>");

                imageName = saveImages + "\\" + index.ToString() + "_" + "side" + ".jpg";
                ih.Save(m.ImageSideLeftEdge, imgWidth, imgHeight, 90, imageName);
                writer.Write("<td><img src=\"" + imageName + "\"></td>");
            }
            writer.WriteLine("</tr>");


            index++;
        }

        /// <summary>
        /// Both RunWorkerCompleted and the scan-failure path in btnStart_Click reach here, so every
        /// started HTML file gets its closing tags before base.Dispose runs.
        /// </summary>
        public override void Dispose()
        {
            writer.WriteLine("</table>");
            writer.WriteLine("</body>");
            writer.WriteLine("</html>");

            base.Dispose();
        }
    }
}
