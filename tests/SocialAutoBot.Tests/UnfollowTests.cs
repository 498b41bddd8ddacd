using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WebStandIn;
using Xunit;

namespace SocialAutoBot.Tests
{
    public class UnfollowTests : IDisposable
    {
        // alice follows four and is followed back by bob and carol; bob is not followed back by carol.
        private readonly StandInServer web = Screen.StartWeb(
            "instagram.account alice alicepass", "instagram.account bob bobpass",
            "instagram.follows alice bob carol dave erin", "instagram.follows bob alice carol", "instagram.follows carol alice");

        public UnfollowTests()
        {
            DataBaseHandler.SelectQuery("DELETE FROM FollowerDetails", "FollowerDetails");
        }

        public void Dispose()
        {
            web.Stop();
        }

        private static Screen Open(string accounts, string count, string days = "0", string minDelay = "0", string maxDelay = "0")
        {
            string accountsFile = Path.GetTempFileName();
            File.WriteAllText(accountsFile, accounts.Replace(' ', '\n'));
            InstagramGlobals.listAccountsInstagram.Clear();
            InstagramGlobals.loadedAccountsDictionaryInstagram.Clear();
            Screen screen = new Screen("unfollow", accountsFile);
            screen.Do(() =>
            {
                screen.Get<TextBox>("txtNoOfUnfollowCount").Text = count;
                screen.Get<TextBox>("txtDaysUnfollow").Text = days;
                screen.Get<TextBox>("txtThreadCount").Text = "1";
                screen.Get<TextBox>("txtMinDelay").Text = minDelay;
                screen.Get<TextBox>("txtMaxDelay").Text = maxDelay;
            });
            return screen;
        }

        private static void StartAndWait(Screen screen, int accounts)
        {
            screen.Click("btnProcessStart");
            Assert.True(Screen.WaitFor(() => screen.Log("txtViewUnfollow").Count(line => line.StartsWith("Process completed") || line.StartsWith("Login failed")) == accounts, 30));
        }

        private string Following(string userName, string password)
        {
            JalnotecHttpHelper helper = new JalnotecHttpHelper();
            helper.postFormData(new Uri("http://www.instagram.com/accounts/login/"), "username=" + userName + "&password=" + password);
            string page = helper.getHtmlfromUrl(new Uri("http://www.instagram.com/" + userName + "/following/"), "");
            return string.Join(" ", Regex.Matches(page, "class=\"user\" href=\"/([^/]+)/").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void StartUnfollowsOnlyThoseNotFollowingBackUpToTheCountForEachAccount()
        {
            using (Screen screen = Open("alice:alicepass bob:bobpass", "1"))
            {
                StartAndWait(screen, 2);
            }
            Assert.Equal("bob carol erin", Following("alice", "alicepass"));
            Assert.Equal("alice", Following("bob", "bobpass"));
        }

        [Fact]
        public void UnfollowAllTakesEveryoneFollowed()
        {
            using (Screen screen = Open("alice:alicepass", "10"))
            {
                screen.Do(() => screen.Get<CheckBox>("chkUnfollowAll").Checked = true);
                StartAndWait(screen, 1);
            }
            Assert.Equal("", Following("alice", "alicepass"));
        }

        [Fact]
        public void DaysRuleKeepsAPairSeenTodayAndUnfollowsOneSeenLongAgo()
        {
            DataBaseHandler.SelectQuery("INSERT INTO FollowerDetails (UserName, FollowerName, DateFirstSeen) VALUES ('alice', 'dave', @date)", "FollowerDetails",
                new SQLiteParameter("@date", DateTime.Now.AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss")));
            using (Screen screen = Open("alice:alicepass", "10", days: "3"))
            {
                StartAndWait(screen, 1);
            }
            Assert.Equal("bob carol erin", Following("alice", "alicepass"));
            Assert.Equal(1, DataBaseQuery.selectFollowersDetails("alice", "erin").Rows.Count);
        }

        [Fact]
        public void WrongPasswordUnfollowsNothing()
        {
            using (Screen screen = Open("alice:wrongpass", "10"))
            {
                StartAndWait(screen, 1);
                Assert.Contains("Login failed with alice", screen.Log("txtViewUnfollow"));
            }
            Assert.Equal("bob carol dave erin", Following("alice", "alicepass"));
        }

        [Fact]
        public void UseProxySendsTheRequestsThroughTheStoredWorkingProxy()
        {
            new DataBaseQuery().DeleteAllDataFromWorkingProxy();
            DataBaseHandler.InsertQuery("insert into tbl_WorkingProxy(Address,Port,UserName,Password,Domain) values('127.0.0.1'," + web.Port + ",'','','gramfeed')", "tbl_WorkingProxy");
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 1);
            using (Screen screen = Open("alice:alicepass", "10"))
            {
                screen.Do(() => screen.Get<CheckBox>("ckkProxy_UnFollow").Checked = true);
                StartAndWait(screen, 1);
                screen.Do(() => screen.Get<CheckBox>("ckkProxy_UnFollow").Checked = false);
            }
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", web.Port);
            Assert.Equal("bob carol", Following("alice", "alicepass"));
        }

        [Fact]
        public void StopEndsARunBetweenUnfollows()
        {
            using (Screen screen = Open("alice:alicepass bob:bobpass", "10", minDelay: "30", maxDelay: "31"))
            {
                screen.Click("btnProcessStart");
                Assert.True(Screen.WaitFor(() => screen.Log("txtViewUnfollow").Any(line => line.StartsWith("Delaying for")), 30));
                screen.Click("btnStopProcess");
                Assert.True(Screen.WaitFor(() => screen.Log("txtViewUnfollow").Contains("Process Stopped !"), 10));
                // Time for bob, who waits for the one thread, to be unfollowing if the run went on.
                Screen.WaitFor(() => screen.Log("txtViewUnfollow").Any(line => line.StartsWith("Process completed With UserName : bob")), 5);
            }
            Assert.Equal("bob carol erin", Following("alice", "alicepass"));
            Assert.Equal("alice carol", Following("bob", "bobpass"));
        }
    }
}
