/*
 * Loads proxy lines from a text file into the shared Globals.lstUploadedProxy list, keeping a line
 * only if splitting it on colons gives 2, 4 or 6 parts, then sends each kept entry to
 * Proxies.checkProxyMethod on the thread pool. Start and Stop share Globals.is_proxy_stop: the
 * checking loop reads it and Globals.NoOfProxyThreadsRunning to know when to finish, and Stop
 * aborts the threads in Globals.lstThreadProxy. The grid shows DataBaseQuery's working-proxy
 * table, and Delete empties that table. Addtologger sends messages to the UI thread, so background
 * code that reaches this form through Proxies.objfrmProxy can log here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;




namespace SocialAutoBot
{
    public partial class frmProxy : Form
    {
        public frmProxy()
        {
            InitializeComponent();
        }

        #region Proxy Settings

        private void btnUploadProxy_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(() => UploadProxy());
            th.Start(); 
        }

        private void UploadProxy()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = Application.StartupPath;
                ofd.Filter = "Text Files (*.txt)|*.txt";

                // The OpenFileDialog must be shown on the UI thread, so the whole load runs inside
                // Invoke while the background thread waits for it.
                Invoke(new MethodInvoker(delegate
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // Once the user clicks OK, a new file replaces the earlier list instead of
                        // adding to it, even if the file has no lines.
                        Globals.lstUploadedProxy.Clear();
                        List<string> lstc = JalnotecFileHelper.ReadFile(ofd.FileName);
                        if (lstc.Count > 0)
                        {
                            foreach (string a in lstc)
                            {
                                if (a.Contains(":"))
                                {
                                    try
                                    {
                                        string[] ab = Regex.Split(a, ":");
                                        if (ab.Count() == 2 || ab.Count() == 4 || ab.Count() == 6)
                                        {
                                            Globals.lstUploadedProxy.Add(a);
                                        }

                                        else
                                        {
                                            Addtologger("Proxie : " + a + "is not in correct format , can not load");
                                        }

                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    Addtologger("Proxie : " + a + "is not in correct format , can not load");
                                }
                            }
                        }
                        // The path and count are shown even when the file was empty or every line
                        // was rejected.
                        txtUploadProxy.Text = ofd.FileName;
                        Addtologger("No of Proxies Uploaded : " + Globals.lstUploadedProxy.Count);
                    }
                }));
            }
            catch { }
        }

        private void frmProxy_Load(object sender, EventArgs e)
        {
            try
            {
                // Stores this instance so Proxies code can reach the form, for example to call
                // Addtologger.
                Proxies.objfrmProxy = this;
            }
            catch { }  
        }

        public void Addtologger(string log)
        {
            try
            {
                // Invoke lets worker threads call this method, and the caller waits until the UI
                // thread has added the item.
                Invoke(new MethodInvoker(delegate
                {
                    lstloggerProxy.Items.Add(log);
                }));
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmProxy ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            RefreshProxydgv();
        }

        private void RefreshProxydgv()
        {
            try
            {
               
                DataBaseQuery ObjQueries = new DataBaseQuery();
                DataSet ds = ObjQueries.SelectAllDataFromWorkingProxy();
                // Binds the first table of the result, and any failure leaves the grid as it was.
                dataGridViewProxy.DataSource = ds.Tables[0].DefaultView;
            }
            catch { }
        }

        private void btnStartCheckingProxy_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the monitor loop sees every check finish, Stop is
            // clicked or no proxies are loaded, and the flag is reset so an earlier stop does not
            // end the new run.
            btnStartCheckingProxy.Enabled = false;
            Globals.is_proxy_stop = false;

            Thread taskbotahread = new Thread(() => StartCheckingProxy());
            taskbotahread.Start();

        }

        private void StartCheckingProxy()
        {
            if (Globals.lstUploadedProxy.Count == 0)
            {
                Addtologger("Please Upload Valid Proxies First");
                try { btnStartCheckingProxy.Invoke(new Action(() => { btnStartCheckingProxy.Enabled = true; })); }
                catch { }
                return;
            }
            Addtologger("Proxy Checking Started");

            // Caps the process-wide pool at 50 worker threads and 10 I/O threads, so more queued
            // checks wait for a free thread.
            System.Threading.ThreadPool.SetMaxThreads(50, 10);
            // Loops over a copy, so an upload that replaces the list meanwhile does not break it.
            foreach (string item in Globals.lstUploadedProxy.ToList())
            {
                if (Globals.is_proxy_stop)
                {
                    return;
                }

                try
                {
                    Proxies obj_Proxies = new Proxies();
                    // Each entry gets its own Proxies instance and is passed as a one-element
                    // object array. With the 500 ms pause, queueing 100 proxies takes about 50
                    // seconds, and the stop flag is checked between entries.
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(obj_Proxies.checkProxyMethod), new object[] { item });
                    Thread.Sleep(500);
                }
                catch
                {

                }

            }


            // Polls every 5 seconds, and the run only counts as done once
            // Globals.NoOfProxyThreadsRunning reaches 0. This form reads that counter but never
            // changes it.
            while (true)
            {
                Thread.Sleep(5000);
                if (Globals.is_proxy_stop)
                {
                    break;
                }

                if (Globals.NoOfProxyThreadsRunning == 0)
                {
                    Addtologger("All Prxoxies are Checked");
                    // This runs on a worker thread, so the button is re-enabled through Invoke.
                    try { btnStartCheckingProxy.Invoke(new Action(() => { btnStartCheckingProxy.Enabled = true; })); }
                    catch { }
                    Globals.is_proxy_stop = true;
                    break;
                }
            }

        }

        private void btnStopProxyChecking_Click(object sender, EventArgs e)
        {
            // The flag is set first so that both loops in StartCheckingProxy exit. The aborts run
            // on their own thread so the form stays responsive.
            Globals.is_proxy_stop = true;
            btnStartCheckingProxy.Enabled = true;
            Thread taskbotahread = new Thread(() => StopProxyChecking());
            taskbotahread.Start();
        }

        public void StopProxyChecking()
        {
            try
            {
                List<Thread> allthreads = Globals.lstThreadProxy;
                // Looping over a separate, de-duplicated copy lets Remove change the shared list
                // without breaking the enumeration.
                allthreads = allthreads.Distinct().ToList();

                foreach (Thread item in allthreads)
                {
                    try
                    {
                        // Each abort has its own catch, so one failure does not skip the remaining
                        // threads.
                        item.Abort();
                        Globals.lstThreadProxy.Remove(item);
                    }
                    catch { }
                }
                Addtologger("Proxy Checking Stoped");
            }
            catch { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing No leaves the database unchanged. After a delete, the grid is refreshed
                // to show the emptied table.
                if (MessageBox.Show("Are you sure want to delete all working Proxies ?", "Multiple Scraper Working Proxies", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DataBaseQuery ObjQueries = new DataBaseQuery();
                    DataSet ds = ObjQueries.DeleteAllDataFromWorkingProxy();
                    Addtologger("All working Proxies are deleted");
                    RefreshProxydgv();
                }
            }
            catch { }
        }



        #endregion

       
    }
}
