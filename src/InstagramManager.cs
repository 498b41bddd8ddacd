/*
 * The Unfollow screen's worker: for one account it logs in, reads whom the account follows and
 * who follows it, and unfollows those that the screen's settings pick, each request going through
 * Proxies so that the proxies the Use Proxy box loads are used when there are any.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace SocialAutoBot
{
    public class InstagramManager
    {
        public frmUnFollowerInstagram objfrmUnFollowerInstagram = null;

        public int minDelayInstagramManager = 10;

        public int MaxDelayInstagramManager = 20;

        private const string InstagramHomeUrl = "http://www.instagram.com";

        private const string DateFirstSeenFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Runs on its own thread for the InstagramUser in the object[] it is given.
        /// </summary>
        public void StartUnFollowMultiThreads(object parameters)
        {
            try
            {
                lock (objfrmUnFollowerInstagram.lstThreadsFollower)
                {
                    objfrmUnFollowerInstagram.lstThreadsFollower.Add(Thread.CurrentThread);
                }
                Thread.CurrentThread.IsBackground = true;

                InstagramUser objInstagramUser = (InstagramUser)((object[])parameters)[0];
                if (LoginInstagram(objInstagramUser))
                {
                    UnFollowNotFollowingBack(objInstagramUser);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  StartUnFollowMultiThreads  in InstagramManager ", FBGlobals.AllExceptionLoggerFilePath);
            }
            finally
            {
                lock (objfrmUnFollowerInstagram.lockrThreadControllerFollower)
                {
                    objfrmUnFollowerInstagram.countThreadControllerFollower--;
                    Monitor.Pulse(objfrmUnFollowerInstagram.lockrThreadControllerFollower);
                }
            }
        }

        private bool LoginInstagram(InstagramUser objInstagramUser)
        {
            objfrmUnFollowerInstagram.Addtologger("Logging in with " + objInstagramUser.username);
            JalnotecHttpHelper objJalnotecHttpHelper = objInstagramUser.jalnotecHttpHelper;
            string postData = "username=" + HttpUtility.UrlEncode(objInstagramUser.username) + "&password=" + HttpUtility.UrlEncode(objInstagramUser.password);
            string response = new Proxies().PostDataWithProxy(InstagramHomeUrl + "/accounts/login/", postData, InstagramHomeUrl, Globals.GramFeedDomainName, ref objJalnotecHttpHelper);
            if (JalnotecHttpHelper.ParseJson(response, "authenticated") != "true")
            {
                objfrmUnFollowerInstagram.Addtologger("Login failed with " + objInstagramUser.username);
                return false;
            }
            objfrmUnFollowerInstagram.Addtologger("Logged in with " + objInstagramUser.username);
            return true;
        }

        private void UnFollowNotFollowingBack(InstagramUser objInstagramUser)
        {
            JalnotecHttpHelper objJalnotecHttpHelper = objInstagramUser.jalnotecHttpHelper;
            List<string> lstFollowing = GetUserList(objInstagramUser, "following");
            List<string> lstFollowers = GetUserList(objInstagramUser, "followers");
            objfrmUnFollowerInstagram.Addtologger(objInstagramUser.username + " follows " + lstFollowing.Count + " and has " + lstFollowers.Count + " followers");

            List<string> lstCandidates = objfrmUnFollowerInstagram.IsUnfollowAll ? lstFollowing : lstFollowing.Except(lstFollowers).ToList();
            int countUnfollowed = 0;
            foreach (string followingName in lstCandidates)
            {
                if (countUnfollowed >= objfrmUnFollowerInstagram.countNoOfUnfollow)
                {
                    break;
                }
                if (!objfrmUnFollowerInstagram.IsUnfollowAll && objfrmUnFollowerInstagram.NoOfDaysCount > 0 && !IsSeenLongEnough(objInstagramUser.username, followingName))
                {
                    objfrmUnFollowerInstagram.Addtologger(followingName + " is kept until " + objfrmUnFollowerInstagram.NoOfDaysCount + " days have passed With UserName : " + objInstagramUser.username);
                    continue;
                }
                if (countUnfollowed > 0)
                {
                    int delay = JalnotecHttpHelper.GenerateRandom(minDelayInstagramManager * 1000, MaxDelayInstagramManager * 1000);
                    objfrmUnFollowerInstagram.Addtologger("Delaying for " + delay / 1000 + " Seconds With UserName : " + objInstagramUser.username);
                    Thread.Sleep(delay);
                }
                string response = new Proxies().PostDataWithProxy(InstagramHomeUrl + "/web/friendships/" + HttpUtility.UrlEncode(followingName) + "/unfollow/", string.Empty, InstagramHomeUrl, Globals.GramFeedDomainName, ref objJalnotecHttpHelper);
                if (JalnotecHttpHelper.ParseJson(response, "status") == "ok")
                {
                    countUnfollowed++;
                    objfrmUnFollowerInstagram.Addtologger("Unfollowed " + followingName + " With UserName : " + objInstagramUser.username);
                }
                else
                {
                    objfrmUnFollowerInstagram.Addtologger("Could not unfollow " + followingName + " With UserName : " + objInstagramUser.username);
                }
            }
            objfrmUnFollowerInstagram.Addtologger("Process completed With UserName : " + objInstagramUser.username + ", unfollowed " + countUnfollowed);
        }

        /// <summary>
        /// The names listed on the account's following or followers page.
        /// </summary>
        private List<string> GetUserList(InstagramUser objInstagramUser, string listName)
        {
            List<string> lstUsers = new List<string>();
            string pageSource = new Proxies().FindPageSourceWithProxyWithSameObj(InstagramHomeUrl + "/" + HttpUtility.UrlEncode(objInstagramUser.username) + "/" + listName + "/", Globals.GramFeedDomainName, objInstagramUser.jalnotecHttpHelper);
            foreach (string item in Regex.Split(pageSource, "class=\"user\" href=\"/").Skip(1))
            {
                string userName = item.Substring(0, item.IndexOf('/'));
                if (!string.IsNullOrEmpty(userName) && !lstUsers.Contains(userName))
                {
                    lstUsers.Add(userName);
                }
            }
            return lstUsers;
        }

        /// <summary>
        /// True once the pair was first seen at least the screen's number of days ago; the first
        /// time a pair is seen, it is stored with today's date.
        /// </summary>
        private bool IsSeenLongEnough(string userName, string followingName)
        {
            DataTable dtFollowerDetails = DataBaseQuery.selectFollowersDetails(userName, followingName);
            if (dtFollowerDetails == null || dtFollowerDetails.Rows.Count == 0)
            {
                DataBaseHandler.SelectQuery("INSERT INTO FollowerDetails (UserName, FollowerName, DateFirstSeen) VALUES (@userName, @followerName, @dateFirstSeen)", "FollowerDetails", new SQLiteParameter("@userName", userName), new SQLiteParameter("@followerName", followingName), new SQLiteParameter("@dateFirstSeen", DateTime.Now.ToString(DateFirstSeenFormat, CultureInfo.InvariantCulture)));
                return false;
            }
            DateTime dateFirstSeen = DateTime.ParseExact(dtFollowerDetails.Rows[0]["DateFirstSeen"].ToString(), DateFirstSeenFormat, CultureInfo.InvariantCulture);
            return (DateTime.Now - dateFirstSeen).TotalDays >= objfrmUnFollowerInstagram.NoOfDaysCount;
        }
    }
}
