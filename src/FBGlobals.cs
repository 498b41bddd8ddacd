/*
 * Settings shared by the screens: the running operating system, the exception log and the
 * YouTubeDownloader's CSV paths, and the Facebook addresses FriendManager posts to.
 */
using System;
using System.IO;

namespace SocialAutoBot
{
    public class FBGlobals
    {
        public static string typeOfOperatingSystem = Environment.OSVersion.ToString();

        public static string AllExceptionLoggerFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AllExceptionLogger.txt");

        public static string path_YouTubeDownloaderLink = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YouTubeDownUrl.csv");

        public static string path_LinuxYouTubeDownloaderLink = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YouTubeDownUrl.csv");

        private static readonly FBGlobals instance = new FBGlobals();

        public static FBGlobals Instance
        {
            get { return instance; }
        }

        public string fbhomeurl = "https://www.facebook.com/";

        public string PostPicOnWallPostAjaxComposeUriHashUrl = "https://www.facebook.com/ajax/composerx/attachment/media/chooser/";
    }
}
