/*
 * Keeps a per-thread callback that supplies key/value data for exception reports; a new scope
 * replaces it, and Dispose clears it.
 */
using System;
using System.Collections.Generic;

namespace Solvatix.Client
{
    public class SolvatixScope : IDisposable
    {
        [ThreadStatic]
        private static Func<Dictionary<string, string>> _getData;

        public SolvatixScope(Func<Dictionary<string, string>> getData)
        {
            _getData = getData;
        }

        internal static Dictionary<string, string> Data
        {
            // The callback runs on each read, so values reflect report time; with no scope set, an
            // empty dictionary is returned.
            get { return _getData == null ? new Dictionary<string, string>() : _getData(); }
        }

        public void Dispose()
        {
            _getData = null;
        }
    }
}
