using System;
using System.Web;

namespace Solvatix.Client.Mvc
{
    static class SolvatixAspHelper
    {
        public static bool LogException(Exception ex)
        {
            // Wrapping in HttpException, unless it is one, yields the status an ASP.NET response would get, so only
            // exceptions mapping to 500 are reported; null is never reported.
            return ex != null && (ex as HttpException ?? new HttpException(null, ex)).GetHttpCode() == 500;
        }
    }
}
