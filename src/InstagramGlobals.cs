/*
 * The Instagram accounts loaded at start: their "username:password" lines, and each InstagramUser
 * by user name.
 */
using System.Collections.Generic;

namespace SocialAutoBot
{
    public class InstagramGlobals
    {
        public static List<string> listAccountsInstagram = new List<string>();

        public static Dictionary<string, InstagramUser> loadedAccountsDictionaryInstagram = new Dictionary<string, InstagramUser>();
    }
}
