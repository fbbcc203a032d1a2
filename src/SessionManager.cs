/*
 * Shares one static string-keyed dictionary of objects across the whole process, and its setter
 * lets any caller replace it.
 */
using System;
using System.Collections.Generic;

namespace WebGarnetra
{
    public static class SessionManager
    {
        
        public static Dictionary<string, Object> Session { get { return _Session; } set { _Session = value; } }

        private static Dictionary<string, Object> _Session = new Dictionary<string, object>();

    }

}
