/*
 * Reports exceptions that map to status 500 from MVC actions, but only when they are already
 * handled or custom errors are enabled.
 */
using System;
using System.Web.Mvc;

namespace Solvatix.Client.Mvc
{
	public class SolvatixExceptionFilter : IExceptionFilter
	{
		public void OnException(ExceptionContext filterContext)
		{
		    if (!SolvatixAspHelper.LogException(filterContext.Exception))
		    {
		        return;
		    }

            // In other cases the exception propagates, and the module's Error handler can report
            // it.
            if (filterContext.ExceptionHandled || filterContext.HttpContext.IsCustomErrorEnabled)
		    {
                SolvatixClient.ReportException(filterContext.Exception);
		    }
		}

	}
}
