/*
 * Holds two plain data classes with no methods: one bundles a proxy with the results recorded for
 * it, and the other is a set of public boolean switches that all start false.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace MilaVo
{
    public class ProxyDetail
    {
        public WebProxy Proxy;

        public string ProxyString;

        public int ContentLength;

        public long Milliseconds;

        /// <summary>
        /// Reference fields such as this stay null until set, so readers should test for null.
        /// </summary>
        public Exception Error;
    }

    /// <summary>
    /// Setting a flag has no effect inside this class.
    /// </summary>
    public class CheckProxyWeb
    {
        public bool CnProxy = false;

        public bool Heibai = false;

        public bool Proxy360 = false;

        public bool Dailiip = false;

        public bool Xker = false;

        public bool Daili18 = false;

        public bool Wl35 = false;

        public bool Proxied51 = false;

        public bool Nntime = false;

        public bool Realbooster = false;

        public bool Simpleproxylist = false;

        public bool Proxyiplist = false;

        public bool Webs = false;

    }


}
