using System;
using System.Web;

namespace Solvatix.Client.Mvc
{
    static class SolvatixAspHelper
    {
        public static bool LogException(Exception ex)
        {
            // Wrapping in HttpException yields the status an ASP.NET response would get, so only
            // exceptions mapping to 500 are reported; null is never reported.
            return ex != null && new HttpException(null, ex).GetHttpCode() == 500;
        }
    }
}
