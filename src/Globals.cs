/*
 * Static settings shared across forms for proxy checking: an uploaded proxy list, the proxies
 * found valid, the proxy worker threads with their count and a stop flag, and a domain name
 * string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace SocialAutoBot
{
    public static class Globals
    {
        #region Proxy Verifier
        public static bool checkAddAccountFrmOpen = false;
        public static List<string> lstUploadedProxy = new List<string>();
        public static bool is_proxy_stop = false;
        public static int NoOfProxyThreadsRunning = 0;
        public static string GramFeedDomainName = "gramfeed";
        public static List<string> ValidProxies_Gramfeed = new List<string>();
        public static List<Thread> lstThreadProxy = new List<Thread>();
        
        #endregion
    }
}
