using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WebStandIn;
using Xunit;

namespace SocialAutoBot.Tests
{
    public class ProxyTests
    {
        private static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static DataTable WorkingProxies()
        {
            return new DataBaseQuery().SelectAllDataFromWorkingProxy().Tables["tbl_WorkingProxy"];
        }

        [Fact]
        public void CheckingStoresWorkingProxiesWithTheirUserAndNotTheDeadOne()
        {
            StandInServer web = Screen.StartWeb("pagesize 1");
            using (Screen screen = new Screen("proxy"))
            {
                new DataBaseQuery().DeleteAllDataFromWorkingProxy();
                Globals.lstUploadedProxy.Clear();
                Globals.lstUploadedProxy.Add("127.0.0.1:" + web.Port);
                Globals.lstUploadedProxy.Add("127.0.0.1:" + ClosedPort());
                Globals.lstUploadedProxy.Add("127.0.0.1:" + web.Port + ":proxyuser:proxypass");

                screen.Click("btnStartCheckingProxy");
                Assert.True(Screen.WaitFor(() => screen.Log("lstloggerProxy").Contains("All Prxoxies are Checked"), 60));

                DataTable table = WorkingProxies();
                Assert.Equal(2, table.Rows.Count);
                Assert.All(table.Rows.Cast<DataRow>(), row => Assert.Equal(web.Port.ToString(), row["Port"].ToString()));
                Assert.Equal(new[] { "", "proxyuser" }, table.Rows.Cast<DataRow>().Select(row => row["UserName"].ToString()).OrderBy(name => name));
                Assert.Single(screen.Log("lstloggerProxy"), line => line.StartsWith("Non Working Proxy"));
                bool startEnabled = false;
                screen.Do(() => startEnabled = screen.Get<Button>("btnStartCheckingProxy").Enabled);
                Assert.True(startEnabled);
            }
            web.Stop();
        }

        [Fact]
        public void UploadingAnotherFileDuringACheckLetsTheCheckFinish()
        {
            StandInServer web = Screen.StartWeb("pagesize 1");
            using (Screen screen = new Screen("proxy"))
            {
                Globals.lstUploadedProxy.Clear();
                Globals.lstUploadedProxy.AddRange(Enumerable.Range(0, 8).Select(i => "127.0.0.1:" + ClosedPort()));
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "127.0.0.1:" + web.Port);

                screen.Click("btnStartCheckingProxy");
                Assert.True(Screen.WaitFor(() => screen.Log("lstloggerProxy").Contains("Proxy Checking Started"), 10));
                screen.Click("btnUploadProxy");
                Form dialog = null;
                Assert.True(Screen.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != screen.Form && f.Visible)) != null, 10));
                dialog.Invoke(new MethodInvoker(() =>
                {
                    Screen.Controls(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Screen.Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }));

                Assert.True(Screen.WaitFor(() => screen.Log("lstloggerProxy").Contains("All Prxoxies are Checked"), 60));
                Assert.Contains("No of Proxies Uploaded : 1", screen.Log("lstloggerProxy"));
                Assert.Equal(8, screen.Log("lstloggerProxy").Count(line => line.StartsWith("Non Working Proxy")));
            }
            web.Stop();
        }

        [Fact]
        public void StartWithoutProxiesAsksForThemAndCanBeClickedAgain()
        {
            using (Screen screen = new Screen("proxy"))
            {
                Globals.lstUploadedProxy.Clear();
                screen.Click("btnStartCheckingProxy");
                Assert.True(Screen.WaitFor(() => screen.Log("lstloggerProxy").Contains("Please Upload Valid Proxies First"), 10));
                bool startEnabled = false;
                Assert.True(Screen.WaitFor(() => { screen.Do(() => startEnabled = screen.Get<Button>("btnStartCheckingProxy").Enabled); return startEnabled; }, 10));
            }
        }

        [Fact]
        public void DeleteEmptiesTheWorkingProxiesOnYes()
        {
            using (Screen screen = new Screen("proxy"))
            {
                DataBaseHandler.InsertQuery("insert into tbl_WorkingProxy(Address,Port,UserName,Password,Domain) values('127.0.0.1',8181,'','','gramfeed')", "tbl_WorkingProxy");
                Assert.NotEqual(0, WorkingProxies().Rows.Count);

                screen.Form.BeginInvoke(new MethodInvoker(() => screen.Get<Button>("btnDelete").PerformClick()));
                Form question = null;
                Assert.True(Screen.WaitFor(() => (question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Multiple Scraper Working Proxies")) != null, 10));
                question.Invoke(new MethodInvoker(() => question.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick()));

                Assert.True(Screen.WaitFor(() => screen.Log("lstloggerProxy").Contains("All working Proxies are deleted"), 10));
                Assert.Equal(0, WorkingProxies().Rows.Count);
            }
        }
    }
}
