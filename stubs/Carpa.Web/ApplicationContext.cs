/*
 * Stand-in for the web framework's ApplicationContext (the framework is not to be had here). It
 * holds the values of the current web session; each thread is one request, so each thread has its
 * own session. Setting a value, "dbname" above all, is the web host's part.
 */
namespace Carpa.Web.Common
{
    using System;
    using System.Collections.Generic;

    public static class ApplicationContext
    {
        [ThreadStatic]
        private static Dictionary<string, object> _session;

        private static Dictionary<string, object> Session
        {
            get
            {
                return _session ?? (_session = new Dictionary<string, object>());
            }
        }

        public static object GetSessionValue(string name)
        {
            object value;
            return Session.TryGetValue(name, out value) ? value : null;
        }

        public static void SetSessionValue(string name, object value)
        {
            Session[name] = value;
        }
    }
}
