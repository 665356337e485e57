using System.Collections.Generic;
using System.Web.Mvc;

namespace Solvatix.Client.Mvc
{
    public class SolvatixFilterProvider : IFilterProvider
    {
        public IEnumerable<Filter> GetFilters(ControllerContext controllerContext, ActionDescriptor actionDescriptor)
        {
            // Exception filters run in reverse order, so the lowest order and scope run last.
            yield return new Filter(new SolvatixExceptionFilter(), FilterScope.First, int.MinValue);
        }
    }
}
