/*
 * Start of the program: makes the tables that the screens read and write, where missing, then
 * opens the screen named by the first argument: proxy (also when none is given), youtube, or
 * unfollow, which takes an accounts file of username:password lines as its next argument.
 */
using System;
using System.Windows.Forms;

namespace SocialAutoBot
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DataBaseHandler.CreateTable("CREATE TABLE IF NOT EXISTS tbl_WorkingProxy (Address TEXT, Port INTEGER, UserName TEXT, Password TEXT, Domain TEXT)");
            DataBaseHandler.CreateTable("CREATE TABLE IF NOT EXISTS FollowerDetails (UserName TEXT, FollowerName TEXT, DateFirstSeen TEXT)");
            DataBaseHandler.CreateTable("CREATE TABLE IF NOT EXISTS AccountManager (UserName TEXT, Password TEXT, Module TEXT)");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string screen = args.Length > 0 ? args[0].ToLower() : "proxy";
            if (screen == "youtube")
            {
                Application.Run(new frmYouTubeDownloader());
            }
            else if (screen == "unfollow")
            {
                if (args.Length > 1)
                {
                    foreach (string account in JalnotecFileHelper.ReadFile(args[1]))
                    {
                        if (account.Contains(":"))
                        {
                            InstagramUser objInstagramUser = new InstagramUser();
                            objInstagramUser.username = account.Remove(account.IndexOf(':'));
                            objInstagramUser.password = account.Substring(account.IndexOf(':') + 1);
                            InstagramGlobals.listAccountsInstagram.Add(account);
                            InstagramGlobals.loadedAccountsDictionaryInstagram[objInstagramUser.username] = objInstagramUser;
                        }
                    }
                }
                Application.Run(new frmUnFollowerInstagram());
            }
            else
            {
                Application.Run(new frmProxy());
            }
        }
    }
}
