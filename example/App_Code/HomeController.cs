/*
 * Two MVC actions that always throw; Fail leaves its id in a thread scope, and Handled flags its
 * exception as handled.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Solvatix.Client;

public class HomeController : Controller
{
    public ActionResult Fail(string id)
    {
        // The request's own scope ends this one.
        new SolvatixScope(() => new Dictionary<string, string> { { "id", id } });
        throw new InvalidOperationException("Fail " + id);
    }

    [MarkHandled]
    public ActionResult Handled(string id)
    {
        throw new InvalidOperationException("Handled " + id);
    }
}

public class MarkHandledAttribute : FilterAttribute, IExceptionFilter
{
    public void OnException(ExceptionContext filterContext)
    {
        // With this set, MVC does not rethrow the exception once the exception filters finish.
        filterContext.ExceptionHandled = true;
    }
}
