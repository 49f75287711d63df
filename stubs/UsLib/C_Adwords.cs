// Stand-in for the maker's ad component: it shows nothing.
using C_AppInfo;

namespace UsLibWeb
{
    public class C_Adwords
    {
        public TStatValue StatValue { get; set; }
        public bool Enabled { get; set; }
    }
}
