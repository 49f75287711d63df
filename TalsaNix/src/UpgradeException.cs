using System;

namespace TalsaNix
{
    /// <summary>
    /// A failed upgrade of the database.
    /// </summary>
    public class UpgradeException : Exception
    {
        public UpgradeException(string message)
            : base(message)
        {
        }
    }
}
