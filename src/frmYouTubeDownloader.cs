/*
 * Collects video watch links from one of two showcase sites chosen in the drop-down. It works on a
 * worker thread started by the Start button, reads listing pages one after another and appends
 * each new link to a CSV file, stopping once the user-set count is reached or a page gives no new
 * link. Each worker registers itself in lstThreadsFollower so the Stop button can abort it. The
 * workers write status lines only through Addtologger, which marshals them onto the UI thread.
 * The export checkbox sets the output path in FBGlobals, and the workers read that path for each
 * link they write.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace SocialAutoBot
{
    public partial class frmYouTubeDownloader : Form
    {
        /// <summary>
        /// Holds the text of the selected drop-down item; set by the Start handler and read by the
        /// workers only for their opening log line.
        /// </summary>
        string inputProcessFromDropDown = string.Empty;
        /// <summary>
        /// Every worker thread adds itself here on start, and the Stop handler aborts whatever this
        /// list holds.
        /// </summary>
        public List<Thread> lstThreadsFollower = new List<Thread>();
        /// <summary>
        /// Target number of links per run; the default of 50 matches the count box's initial text
        /// and is overwritten on each Start.
        /// </summary>
        int countNOOfFollowersandUrlDownload = 50;
        public frmYouTubeDownloader()
        {
            InitializeComponent();
        }

        private void frmYouTubeDownloader_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Validates the count, reads the site choice, then starts one worker thread for that site;
        /// the click handler itself returns at once.
        /// </summary>
        private void btnProcessStart_Click(object sender, EventArgs e)
        {
            if (FBUtils.ValidateNumber(this.txtNoOfCount.Text.Trim()))
            {
                // A count text of "50" becomes 50 here; an invalid count logs a message and starts
                // nothing.
                countNOOfFollowersandUrlDownload = Convert.ToInt16(this.txtNoOfCount.Text.Trim());
            }
            else
            {
                Addtologger("Please Enter Proper Count Settings");
                return;
            }

            // SelectedItem is null while nothing is picked, so ToString throws and the catch
            // leaves the field at its previous value (empty on the first run).
            try
            {
                inputProcessFromDropDown = this.cmbYouTubeDownLoadVideo.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            if (string.IsNullOrEmpty(inputProcessFromDropDown))
            {
                Addtologger("Please Select One option from DropDown");
            }
            else if (inputProcessFromDropDown == "http://devour.com")
            {
                // A new thread is used so page downloads do not block the UI thread; Addtologger
                // handles the cross-thread log writes.
                new Thread(() =>
                {
                    Addtologger("Process started for DownLoad Url");
                    startProcessForDownLoadUrlUsingDevour();
                }).Start();
            }
            else if (inputProcessFromDropDown == "http://bestofyoutube.com")
            {
                new Thread(() =>
                {
                    Addtologger("Process started for DownLoad Url");
                    startProcessForDownLoadUrlUsingBestOfYoutube();
                }).Start();
            }
        }

        /// <summary>
        /// Walks listing pages page=1, 2, 3 and so on, turning every embedded player ID on each
        /// page into a watch link until the target count is reached or a page gives no new link.
        /// </summary>
        private void startProcessForDownLoadUrlUsingBestOfYoutube()
        {
            string Response = string.Empty;

            JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();

            List<string> lstDownLoadUrl = new List<string>();
            int CountPageLink = 1;//http://bestofyoutube.com/index.php?page=1
            string url = "http://bestofyoutube.com/index.php?page=" + CountPageLink;
            try
            {
                // Registers this thread before any work starts so Stop can find it.
                lstThreadsFollower.Add(Thread.CurrentThread);
                lstThreadsFollower.Distinct();
                // As a background thread it does not keep the process alive after the window
                // closes.
                Thread.CurrentThread.IsBackground = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
            }

            try
            {
                Addtologger("Process Using Website = " + inputProcessFromDropDown);
                // The loop exits through a return once the count is reached or a page gives no
                // new link, or through an exception that escapes to the outer catch.
                while (true)
                {
                    int countBeforePage = lstDownLoadUrl.Count;
                    try
                    {
                        Response = jalnotecHttpHelper.getHtmlfromUrl(new Uri(url), "", "");
                    }
                    catch (Exception ex)
                    {
                        // A failed request leaves no page, so the previous page is not read again.
                        Response = string.Empty;
                        JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
                    }

                    if (!string.IsNullOrEmpty(Response))
                    {
                        if (Response.Contains("youtube"))
                        {
                            // Each piece after a split starts right after an embed marker, so it
                            // begins with the video ID.
                            string[] Latestgallery1 = Regex.Split(Response, "youtube.com/embed");

                            if (Latestgallery1.Length > 1)
                            {
                                // The first piece is the HTML before the first marker and holds no
                                // ID.
                                Latestgallery1 = Latestgallery1.Skip(1).ToArray();


                                foreach (string input in Latestgallery1)
                                {
                                    try
                                    {

                                        // Example: a piece starting with /abc123" gives abc123
                                        // once the slash is removed. A piece with no double quote
                                        // makes IndexOf return -1, Substring throws, and the inner
                                        // catch skips only that piece.
                                        string TempInput = input.Substring(0, input.IndexOf("\"")).Replace("/", "").Trim();

                                        TempInput = "https://www.youtube.com/watch?v=" + TempInput;
                                        // A link already collected is neither written nor counted again.
                                        if (lstDownLoadUrl.Contains(TempInput))
                                        {
                                            continue;
                                        }
                                        Addtologger("The youtube Url is " + TempInput);

                                        // The operating-system string picks the output file;
                                        // anything that matches neither Windows nor Unix falls
                                        // back to the Windows path.
                                        if (FBGlobals.typeOfOperatingSystem.Contains("Win") || FBGlobals.typeOfOperatingSystem.Contains("win"))
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_YouTubeDownloaderLink);
                                        }
                                        else if (FBGlobals.typeOfOperatingSystem.Contains("Unix") || FBGlobals.typeOfOperatingSystem.Contains("unix"))
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_LinuxYouTubeDownloaderLink);
                                        }
                                        else
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_YouTubeDownloaderLink);
                                        }

                                        lstDownLoadUrl.Add(TempInput);

                                        // The check runs after each link is added, so a target of
                                        // 50 returns right after the 50th link, even partway
                                        // through a page.
                                        if (lstDownLoadUrl.Count >= countNOOfFollowersandUrlDownload)
                                        {
                                            Addtologger("Process completed.");
                                            return;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.Write(ex.Message);
                                        JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Addtologger("NO Url Found");
                    }

                    // An empty or failed page, or one holding only links already collected, means
                    // the site has no more, so the run ends with what it has.
                    if (lstDownLoadUrl.Count == countBeforePage)
                    {
                        Addtologger("Process completed.");
                        return;
                    }
                    CountPageLink++;
                    url = "http://bestofyoutube.com/index.php?page=" + CountPageLink;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same page-walking loop as the other worker, but each listing entry links to a detail
        /// page that must be fetched to find the embedded player ID.
        /// </summary>
        private void startProcessForDownLoadUrlUsingDevour()
        {
            string Response = string.Empty;

            JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();

            List<string> lstDownLoadUrl = new List<string>();
            // Listing pages are addressed as /1, /2 and so on.
            int CountPageLink = 1;//http://devour.com/1
            string url = "http://devour.com/" + CountPageLink;
            try
            {
                lstThreadsFollower.Add(Thread.CurrentThread);
                lstThreadsFollower.Distinct();
                Thread.CurrentThread.IsBackground = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingDevour  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
            }

            try
            {
                Addtologger("Process Using Website = " + inputProcessFromDropDown);
                while (true)
                {
                    int countBeforePage = lstDownLoadUrl.Count;
                    try
                    {
                        Response = jalnotecHttpHelper.getHtmlfromUrl(new Uri(url), "", "");
                    }
                    catch (Exception ex)
                    {
                        // As in the other worker, a failed request leaves no page.
                        Response = string.Empty;
                        JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
                    }

                    if (!string.IsNullOrEmpty(Response))
                    {
                        // Listing entries are found by splitting on the image-wrapper div that
                        // opens each one.
                        if (Response.Contains(@"<div class=""image-wrapper"">"))
                        {
                            string[] Latestgallery1 = Regex.Split(Response, @"<div class=""image-wrapper"">");

                            if (Latestgallery1.Length > 1)
                            {
                                Latestgallery1 = Latestgallery1.Skip(1).ToArray();


                                foreach (string input in Latestgallery1)
                                {
                                    try
                                    {

                                        // Takes the entry's link target from the text between
                                        // href= and >, with quotes removed.
                                        string TempInput = JalnotecHttpHelper.getBetween(input, "href=", ">").Replace("\"", "").Trim();

                                        // Entries with no link, or whose link contains any of these
                                        // four fragments, are skipped without being fetched.
                                        if (string.IsNullOrEmpty(TempInput) || TempInput.Contains("video/the-little-nordics") || TempInput.Contains("big-wave-surfing") || TempInput.Contains("best-movies-of-2014") || TempInput.Contains("the-sound-of-godzilla"))
                                        {
                                            continue;
                                        }
                                        if (!string.IsNullOrEmpty(TempInput))
                                        {
                                            // Response is overwritten with the detail page, which
                                            // is safe for this page because the listing has
                                            // already been split into the array being looped over.
                                            Response = jalnotecHttpHelper.getHtmlfromUrlProxy(new Uri(TempInput), "", 0, "", "");
                                            // The ID is read from just after the embed marker up
                                            // to the next ?, with slashes removed; a detail page
                                            // without it is skipped.
                                            TempInput = JalnotecHttpHelper.getBetween(Response, "youtube.com/embed", "?").Replace("/", "");
                                            if (string.IsNullOrEmpty(TempInput))
                                            {
                                                continue;
                                            }
                                            TempInput = "https://www.youtube.com/watch?v=" + TempInput;
                                        }
                                        if (lstDownLoadUrl.Contains(TempInput))
                                        {
                                            continue;
                                        }
                                        Addtologger("The Url is: " + TempInput);

                                        if (FBGlobals.typeOfOperatingSystem.Contains("Win") || FBGlobals.typeOfOperatingSystem.Contains("win"))
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_YouTubeDownloaderLink);
                                        }
                                        else if (FBGlobals.typeOfOperatingSystem.Contains("Unix") || FBGlobals.typeOfOperatingSystem.Contains("unix"))
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_LinuxYouTubeDownloaderLink);
                                        }

                                        else
                                        {
                                            JalnotecFileHelper.AppendStringToTextfileNewLine(TempInput, FBGlobals.path_YouTubeDownloaderLink);
                                        }

                                        lstDownLoadUrl.Add(TempInput);

                                        // Same stop rule as the other worker: return as soon as
                                        // the collected count reaches the target.
                                        if (lstDownLoadUrl.Count >= countNOOfFollowersandUrlDownload)
                                        {
                                            Addtologger("Process completed.");
                                            return;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.Write(ex.Message);
                                        JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Addtologger("NO Url Found");
                    }

                    if (lstDownLoadUrl.Count == countBeforePage)
                    {
                        Addtologger("Process completed.");
                        return;
                    }
                    CountPageLink++;
                    url = "http://devour.com/" + CountPageLink;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  startProcessForDownLoadUrlUsingBestOfYoutube  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }


        /// <summary>
        /// Aborts every registered worker thread, then logs that the process stopped.
        /// </summary>
        private void btnStopProcess_Click(object sender, EventArgs e)
        {
            try
            {
                List<Thread> lstThreadsTobeStopped = new List<Thread>();
                // Iterating over a copy allows Remove on the original list inside the loop, which
                // a foreach over that list would not allow.
                lstThreadsTobeStopped = lstThreadsFollower.Distinct().ToList();
                foreach (Thread trd in lstThreadsTobeStopped)
                {
                    try
                    {
                        // Abort raises a ThreadAbortException inside the worker, which ends its
                        // loop wherever it is.
                        trd.Abort();
                        lstThreadsFollower.Remove(trd);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Error : " + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
            }
            Addtologger("Process Stopped !");
        }

        /// <summary>
        /// Can be called from any thread; Invoke runs the ListBox update on the UI thread and
        /// blocks the caller until it finishes.
        /// </summary>
        public void Addtologger(string log)
        {
            try
            {
                // If the form's handle is gone (for example after the window closes), Invoke
                // throws, and the catch writes that to the exception log rather than letting a
                // worker crash.
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.textviewYouTubeDownLoader.Items.Add(log);
                }));
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmYouTubeDownloader ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        private void cmbYouTubeDownLoadVideo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires on both checking and unchecking, so every toggle opens the folder picker;
        /// cancelling the dialog leaves the path unchanged.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string filename = dialog.SelectedPath;

                // Only the path for the detected operating system is set, with the matching
                // separator, so the workers' own OS check finds the new value.
                if (FBGlobals.typeOfOperatingSystem.Contains("Win") || FBGlobals.typeOfOperatingSystem.Contains("win"))
                {
                    FBGlobals.path_YouTubeDownloaderLink = filename + @"\YouTubeDownUrl.csv";
                    Addtologger("Path Selected : " + FBGlobals.path_YouTubeDownloaderLink);
                }
                else if (FBGlobals.typeOfOperatingSystem.Contains("Unix") || FBGlobals.typeOfOperatingSystem.Contains("unix"))
                {
                    FBGlobals.path_LinuxYouTubeDownloaderLink = filename + "/YouTubeDownUrl.csv";
                    Addtologger("Path Selected : " + FBGlobals.path_LinuxYouTubeDownloaderLink);
                }
                else
                {
                    FBGlobals.path_YouTubeDownloaderLink = filename + @"\YouTubeDownUrl.csv";
                    Addtologger("Path Selected : " + FBGlobals.path_YouTubeDownloaderLink);
                }

            }
        }
    }
}
