/*
 * Each application instance reports unhandled 500 errors, gives every request its own
 * SolvatixScope that is disposed at EndRequest, and registers SolvatixFilterProvider with MVC once
 * per process.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Solvatix.Client.Mvc
{
    public class SolvatixModule : IHttpModule
    {
        private static bool _initialised = false;
        private static readonly object _lock = new object();

	    public void Init(HttpApplication context)
	    {
            context.Error += (sender, e) =>
            {
                // A null exception is rejected by LogException.
                var ex = HttpContext.Current.Server.GetLastError();

                if (SolvatixAspHelper.LogException(ex))
                {
                    SolvatixClient.ReportException(ex);
                }
            };


            context.BeginRequest += (sender, args) =>
            {
                // Opens the request's scope.
                HttpContext.Current.Items["__SolvatixScope"] =
                    new SolvatixScope(() => new Dictionary<string, string>());
            };

            context.EndRequest += (sender, args) =>
            {
                // The cast yields null if the item is missing.
                var scope = HttpContext.Current.Items["__SolvatixScope"] as SolvatixScope;
                if (scope != null) scope.Dispose();
            };

            // Init runs for each HttpApplication instance, so this static flag adds the provider
            // only once.
            if (_initialised) return;

            lock (_lock)
            {
                // Checked again inside the lock, since another instance may have set the flag
                // after the first check.
                if (_initialised) return;
                _initialised = true;
                FilterProviders.Providers.Add(new SolvatixFilterProvider());
            }

	    }

        public void Dispose()
        {
        }
	}
}
