/*
 * A Facebook account that FriendManager works with: its name, the port of its proxy and the
 * HTTP helper that holds its logged-in session.
 */
namespace SocialAutoBot
{
    public class FacebookUser
    {
        public string username = string.Empty;

        public string proxyport = string.Empty;

        public JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();
    }
}
