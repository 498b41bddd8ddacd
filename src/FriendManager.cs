using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;



namespace SocialAutoBot
{
    public partial class FriendManager
    {
        #region"For Post to Fan pages by friend request process using"

        public static int NoofFriendToScrapToAddFriendForFanPage = 0;

        public static int noOfFriendsToAdd = 0;

        #endregion

        #region"For Post to Fan pages by friend request process using"

        public static Event CampaignStopLogevents = new Event();

        //Get delay for friendmanager process using
        public static int minDelayFriendManager = 10;
        public static int maxDelayFriendManager = 20;
        #endregion

        #region "For NewsFeed"

        //Send friend request using Keywords
        public static List<string> lstRequestFriendsKeywords = new List<string>();

        ///Number Of FriendRequest to Send using FriendManger
        public static int NoOfFriendRequestFriendManager = 10;//Default Value

        #endregion

        #region"For Accept Friends Process using"
        //Accept friends by gender process using
        public static bool Friends_AcceptFriends_Female = false;
        public static bool Friends_AcceptFriends_Male = false;

        //Accept & Send friend request to suggestions
        public static bool Friends_AcceptSendFrndToSuggestions = false;
        //Process using
        public static string Friends_AcceptSendFrndProcessUsing = string.Empty;
        #endregion

        #region "Wall Poster"
        public static bool IsUniqueMessagePosting = false;
        public static bool IsUniquePicPosting = false;

        //Wall Poster
        public static int TotalNoOfWallPosterCounter = 0;
        public static int messageCountWallPoster = 0;
        public static bool statusForGreetingMsgWallPoster = false;


        //Variables for Thread Management
        public static int minDelayWallPoster = 10;
        public static int maxDelayWallPoster = 20;

        //Variables for privacy
        public static bool isPrivacyOnlyMe = false;
        #endregion

        #region "For Post Picture On Wall"

        public static int NumberOfFriendsSendPicOnWall = 5;
        //Variables for Thread Management
        public static int minDelayPostPicOnWal = 10;
        public static int maxDelayPostPicOnWal = 20;

        public static int TotalNoOfWallPoster_Counter = 0;
        #endregion

        /// <summary>
        ///  Post To own wall
        /// </summary>
        /// <param name="fbUser">
        /// A <see cref="FacebookUser"/>
        /// </param>
        private void PostAlluploadedPicOnOwnWall(ref FacebookUser fbUser)
        {
            JalnotecHttpHelper jalnotecHttpHelper = fbUser.jalnotecHttpHelper;
            bool isPosted = false;
            int proxyport = 80;
            string composerId = string.Empty;
            string targetid = string.Empty;
            string referenceDialogConfigId = string.Empty;
            Regex r1 = new Regex("^[0-9]*$");
            if (!string.IsNullOrEmpty(fbUser.proxyport) && r1.IsMatch(fbUser.proxyport))
            {
                proxyport = int.Parse(fbUser.proxyport);
            }
            try
            {
                string pageSource = jalnotecHttpHelper.getHtmlfromUrl(new Uri(FBGlobals.Instance.fbhomeurl), "", "");

                string fb_UserId = "";
                string fb_DTSG = "";

                fb_UserId = JalnotecHttpHelper.GetParamValue(pageSource, "user");
                if (string.IsNullOrEmpty(fb_UserId))
                {
                    fb_UserId = JalnotecHttpHelper.ParseJson(pageSource, "user");
                }
                fb_DTSG = JalnotecHttpHelper.GetParamValue(pageSource, "fb_dtsg");
                if (string.IsNullOrEmpty(fb_DTSG))
                {
                    fb_DTSG = JalnotecHttpHelper.ParseJson(pageSource, "fb_dtsg");
                }
                try
                {
                    composerId = JalnotecHttpHelper.GetParamValue(pageSource, "composerid");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error : " + ex.StackTrace);
                }
                try
                {
                    targetid = JalnotecHttpHelper.GetParamValue(pageSource, "xhpc_targetid");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error : " + ex.StackTrace);
                }
                try
                {
                    string PostGetBackdropVideosPhotosAlbums = FBGlobals.Instance.PostPicOnWallPostAjaxComposeUriHashUrl;
                    string PostGetBackdropVideosPhotosAlbumsData = "fb_dtsg=" + fb_DTSG + "&composerid=" + composerId + "&targetid=" + targetid + "&ishome=1&loaded_components[0]=maininput&loaded_components[1]=mainprivacywidget&loaded_components[2]=maininput&loaded_components[3]=mainprivacywidget&nctr[_mod]=pagelet_composer&__user=" + fb_UserId + "&__a=1&phstamp=16581679711110554116411";
                    string PostGetBackdropVideosPhotosAlbumsResponse = jalnotecHttpHelper.postFormData(new Uri(PostGetBackdropVideosPhotosAlbums), PostGetBackdropVideosPhotosAlbumsData);
                    if (string.IsNullOrEmpty(PostGetBackdropVideosPhotosAlbumsResponse))
                    {
                        PostGetBackdropVideosPhotosAlbums = FBGlobals.Instance.PostPicOnWallPostAjaxComposeUriHashUrl;
                        PostGetBackdropVideosPhotosAlbumsResponse = jalnotecHttpHelper.postFormData(new Uri(PostGetBackdropVideosPhotosAlbums), PostGetBackdropVideosPhotosAlbumsData);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error : " + ex.StackTrace);
                }
                foreach (string item in lstPicturecollectionPostPicOnWall)
                {
                    string message = string.Empty;
                    if (lstMessageCollectionPostPicOnWall.Count > 0 && this.chkWallPostPicOnWallWithMessage)
                    {
                        try
                        {
                            message = lstMessageCollectionPostPicOnWall[new Random().Next(0, lstMessageCollectionPostPicOnWall.Count)];
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Error : " + ex.StackTrace);
                        }

                    }
                    else
                    {
                        message = "";
                    }
                    string postResponse = string.Empty;
                    if (isPosted)
                    {
                        AddToLogger_FriendsManager("Posted Picture On Own Wall !");
                        if (string.IsNullOrEmpty(message))
                        {
                            AddToLogger_FriendsManager("Posted Picture " + item + " On Own Wall with UserName : " + fbUser.username);
                            //Delaying part using the Random function
                            try
                            {
                                int random = JalnotecHttpHelper.GenerateRandom(minDelayPostPicOnWal * 1000, maxDelayPostPicOnWal * 1000);
                                AddToLogger_FriendsManager("Delaying for " + random / 1000 + " Seconds With UserName : " + fbUser.username);
                                Thread.Sleep(random);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Error : " + ex.StackTrace);
                            }
                        }
                        else
                        {
                            AddToLogger_FriendsManager("Posted Picture " + item + "  with Message " + message + "On Own Wall With UserName : " + fbUser.username);
                            //Delaying part using the Random function
                            try
                            {
                                int random = JalnotecHttpHelper.GenerateRandom(minDelayPostPicOnWal * 1000, maxDelayPostPicOnWal * 1000);
                                AddToLogger_FriendsManager("Delaying for " + random / 1000 + " Seconds With UserName : " + fbUser.username);
                                Thread.Sleep(random);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Error : " + ex.StackTrace);
                            }
                        }

                    }
                    else
                    {
                        AddToLogger_FriendsManager("Picture Not Posted To on Wall Using UserName : " + fbUser.username);
                        //Delaying part using the Random function
                        try
                        {
                            int random = JalnotecHttpHelper.GenerateRandom(minDelayPostPicOnWal * 1000, maxDelayPostPicOnWal * 1000);
                            AddToLogger_FriendsManager("Delaying for " + random / 1000 + " Seconds With UserName : " + fbUser.username);
                            Thread.Sleep(random);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Error : " + ex.StackTrace);
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.StackTrace);
            }
        }
    }
}
