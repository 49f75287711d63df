using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace TalsaNix
{
    /// <summary>
    /// Result of running the embedded scripts of one text: the text with the script results put
    /// in, whether every script ran, and the errors of those that did not.
    /// </summary>
    public class EScriptResult
    {
        public string stringResult;
        public bool withoutErrors = true;
        public List<Exception> exceptionListOfSripts;

        public EScriptResult()
        {
            exceptionListOfSripts = new List<Exception>();
        }
    }
}

namespace EmbeddedScriptInterface
{
    /// <summary>
    /// Implemented by every compiled embedded script (I_EmbeddedScripts wraps the user's snippet
    /// in a class implementing it). Public and in this assembly, because the scripts are compiled
    /// against the running assembly only.
    /// </summary>
    public interface EmbededScriptTypeDB
    {
        void RunScript(DataRow Campaign, DbDataReader Address, out string result);
    }
}
