/*
 * Builds a plain-text exception report, appends the current thread's scope data and posts it to a
 * configured endpoint.
 */
using System;
using System.Net;
using System.Text;
using System.Web.Configuration;

namespace Solvatix.Client
{
    public static class SolvatixClient
    {
        public static void ReportException(Exception exception)
        {
            var report = new StringBuilder(exception.ToString()).AppendLine();
            foreach (var item in SolvatixScope.Data)
            {
                // Each entry becomes one line, such as "Scoped.id: 5".
                report.AppendLine("Scoped." + item.Key + ": " + item.Value);
            }

            // Each report uses a new WebClient, and the upload blocks until the endpoint responds.
            new WebClient().UploadString(WebConfigurationManager.AppSettings["SolvatixEndpoint"], report.ToString());
        }
    }
}
