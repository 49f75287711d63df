namespace TalsaNix
{

    /// <summary>
    /// Represents the upgrade mechanism.
    /// </summary>
    public class C_Upgrade
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public C_Upgrade()
        {
        }
    }
}
