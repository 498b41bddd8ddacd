/*
 * An Instagram account of the Unfollow screen: its name, its password and the HTTP helper that
 * holds its logged-in session.
 */
namespace SocialAutoBot
{
    public class InstagramUser
    {
        public string username = string.Empty;

        public string password = string.Empty;

        public JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();
    }
}
