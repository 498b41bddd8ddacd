/*
 * HTTP client for the screens' web jobs. Each instance keeps its own cookies, so a logged-in
 * session lives in one instance. A request goes through the given proxy when an address is given,
 * else through the system's proxy; any failure gives an empty page, which callers test for.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SocialAutoBot
{
    public class JalnotecHttpHelper
    {
        private CookieContainer gCookies = new CookieContainer();

        private static Random objRandom = new Random();

        public string getHtmlfromUrl(Uri url, string Referer)
        {
            try
            {
                return ReadResponse(CreateRequest(url, Referer, string.Empty, 0, string.Empty, string.Empty));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// The form that callers use with a third string, which no request of this program needs.
        /// </summary>
        public string getHtmlfromUrl(Uri url, string Referer, string Token)
        {
            return getHtmlfromUrl(url, Referer);
        }

        public string getHtmlfromUrlProxy(Uri url, string proxyAddress, int port, string proxyUsername, string proxyPassword)
        {
            try
            {
                return ReadResponse(CreateRequest(url, string.Empty, proxyAddress, port, proxyUsername, proxyPassword));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
                return string.Empty;
            }
        }

        public string postFormData(Uri formActionUrl, string postData)
        {
            return postFormDataProxy(formActionUrl, postData, string.Empty, string.Empty, 0, string.Empty, string.Empty);
        }

        public string postFormDataProxy(Uri formActionUrl, string postData, string Referer, string proxyAddress, int port, string proxyUsername, string proxyPassword)
        {
            try
            {
                HttpWebRequest gRequest = CreateRequest(formActionUrl, Referer, proxyAddress, port, proxyUsername, proxyPassword);
                gRequest.Method = "POST";
                gRequest.ContentType = "application/x-www-form-urlencoded";
                byte[] postBytes = Encoding.UTF8.GetBytes(postData ?? string.Empty);
                gRequest.ContentLength = postBytes.Length;
                using (Stream postStream = gRequest.GetRequestStream())
                {
                    postStream.Write(postBytes, 0, postBytes.Length);
                }
                return ReadResponse(gRequest);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
                return string.Empty;
            }
        }

        private HttpWebRequest CreateRequest(Uri url, string Referer, string proxyAddress, int port, string proxyUsername, string proxyPassword)
        {
            HttpWebRequest gRequest = (HttpWebRequest)WebRequest.Create(url);
            gRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:31.0) Gecko/20100101 Firefox/31.0";
            gRequest.CookieContainer = gCookies;
            if (!string.IsNullOrEmpty(Referer))
            {
                gRequest.Referer = Referer;
            }
            if (!string.IsNullOrEmpty(proxyAddress))
            {
                WebProxy objWebProxy = new WebProxy(proxyAddress, port);
                if (!string.IsNullOrEmpty(proxyUsername))
                {
                    objWebProxy.Credentials = new NetworkCredential(proxyUsername, proxyPassword);
                }
                gRequest.Proxy = objWebProxy;
            }
            return gRequest;
        }

        private static string ReadResponse(HttpWebRequest gRequest)
        {
            using (HttpWebResponse gResponse = (HttpWebResponse)gRequest.GetResponse())
            using (StreamReader reader = new StreamReader(gResponse.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The text between the first start marker and the next end marker after it, or "" when
        /// either is missing.
        /// </summary>
        public static string getBetween(string strSource, string strStart, string strEnd)
        {
            if (string.IsNullOrEmpty(strSource) || !strSource.Contains(strStart))
            {
                return string.Empty;
            }
            int start = strSource.IndexOf(strStart) + strStart.Length;
            int end = strSource.IndexOf(strEnd, start);
            if (end < 0)
            {
                return string.Empty;
            }
            return strSource.Substring(start, end - start);
        }

        /// <summary>
        /// The value of the page's input named paramName, or "".
        /// </summary>
        public static string GetParamValue(string pageSource, string paramName)
        {
            Match match = Regex.Match(pageSource ?? string.Empty, "<input[^>]*name=\"" + Regex.Escape(paramName) + "\"[^>]*>", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return string.Empty;
            }
            return Regex.Match(match.Value, "value=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        /// <summary>
        /// The value of "key":"value" in the page, or "".
        /// </summary>
        public static string ParseJson(string data, string paramName)
        {
            return Regex.Match(data ?? string.Empty, "\"" + Regex.Escape(paramName) + "\"\\s*:\\s*\"([^\"]*)\"").Groups[1].Value;
        }

        public static int GenerateRandom(int minValue, int maxValue)
        {
            lock (objRandom)
            {
                return objRandom.Next(minValue, maxValue);
            }
        }
    }
}
