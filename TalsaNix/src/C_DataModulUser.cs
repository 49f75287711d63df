using System;
using System.Data;

namespace TalsaNix
{
    /// <summary>Program users (Table_User).</summary>
    public static class C_DataModulUser
    {
        /// <summary>Writes the changed users in one transaction; returns the rows written.</summary>
        public static int Update(C_DataSetUser dataSetUser)
        {
            return Program.DataModul.Update(dataSetUser);
        }
    }
}
