using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace MilaVo
{
    /// <summary>
    /// Collects proxies from the proxy list pages chosen in a CheckProxyWeb and keeps those that
    /// fetch the check page within the time-out. The address of each list page is read from the
    /// appSettings key "ProxySource." + the flag name (for example "ProxySource.CnProxy"); a page
    /// is read for every "host:port" it holds.
    /// </summary>
    public class ProxyTools
    {
        private int _timeout;
        private int _threadCount;
        private string _checkUrl;
        private CheckProxyWeb _web;

        /// <summary>
        /// The proxies that passed the check, fastest first; filled by Start.
        /// </summary>
        public List<ProxyDetail> proxyResultList = new List<ProxyDetail>();

        /// <param name="timeout">Time-out of one check in milliseconds.</param>
        /// <param name="threadCount">Number of proxies checked at the same time.</param>
        /// <param name="checkUrl">The page each proxy must fetch.</param>
        /// <param name="web">The proxy list pages to read.</param>
        public ProxyTools(int timeout, int threadCount, string checkUrl, CheckProxyWeb web)
        {
            _timeout = timeout;
            _threadCount = Math.Max(1, threadCount);
            _checkUrl = checkUrl;
            _web = web;
        }

        /// <summary>
        /// Reads the chosen list pages, checks every proxy found and returns when all are checked.
        /// </summary>
        public void Start()
        {
            Queue<string> candidates = new Queue<string>();
            foreach (System.Reflection.FieldInfo flag in typeof(CheckProxyWeb).GetFields())
            {
                string source = ConfigurationManager.AppSettings["ProxySource." + flag.Name];
                if (!(bool)flag.GetValue(_web) || string.IsNullOrEmpty(source))
                {
                    continue;
                }
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        foreach (Match m in Regex.Matches(client.DownloadString(source), @"\b(\d{1,3}(?:\.\d{1,3}){3}):(\d{1,5})\b"))
                        {
                            if (!candidates.Contains(m.Value))
                            {
                                candidates.Enqueue(m.Value);
                            }
                        }
                    }
                }
                catch (WebException)
                {
                }
            }

            List<ProxyDetail> results = new List<ProxyDetail>();
            Thread[] threads = new Thread[_threadCount];
            for (int i = 0; i < threads.Length; i++)
            {
                threads[i] = new Thread(delegate()
                {
                    while (true)
                    {
                        string proxy;
                        lock (candidates)
                        {
                            if (candidates.Count == 0)
                            {
                                return;
                            }
                            proxy = candidates.Dequeue();
                        }
                        ProxyDetail detail = Check(proxy);
                        lock (results)
                        {
                            results.Add(detail);
                        }
                    }
                });
                threads[i].IsBackground = true;
                threads[i].Start();
            }
            foreach (Thread t in threads)
            {
                t.Join();
            }
            results.RemoveAll(d => d.Error != null);
            results.Sort((a, b) => a.Milliseconds.CompareTo(b.Milliseconds));
            proxyResultList = results;
        }

        private ProxyDetail Check(string proxy)
        {
            ProxyDetail detail = new ProxyDetail();
            detail.ProxyString = proxy;
            detail.Proxy = new WebProxy(proxy);
            Stopwatch watch = Stopwatch.StartNew();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_checkUrl);
                request.Proxy = detail.Proxy;
                request.Timeout = _timeout;
                request.ReadWriteTimeout = _timeout;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    detail.ContentLength = reader.ReadToEnd().Length;
                }
            }
            catch (Exception ex)
            {
                detail.Error = ex;
            }
            detail.Milliseconds = watch.ElapsedMilliseconds;
            return detail;
        }
    }

    /// <summary>
    /// The proxies in use by the tile downloader; ProxyIndex is the one to try next, and it moves
    /// on when a proxy fails.
    /// </summary>
    public static class ProxyConfig
    {
        private static List<ProxyDetail> _proxys = new List<ProxyDetail>();

        public static int ProxyIndex { get; set; }

        public static int ProxyCount
        {
            get { return _proxys.Count; }
        }

        public static WebProxy GetProxy()
        {
            return _proxys[ProxyIndex].Proxy;
        }

        /// <summary>
        /// Replaces the proxies and starts again from the first.
        /// </summary>
        public static void SetProxys(List<ProxyDetail> proxys)
        {
            _proxys = proxys;
            ProxyIndex = 0;
        }
    }
}
