// Stand-in for the maker's licence record (C_AppInfo.TStatValue): the values the licence client hands to the program.
using System;

namespace C_AppInfo
{
    public class TStatValue
    {
        public bool Valid { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Lic { get; set; }
        public string LicenseOwner { get; set; }
        public string ApplicationName { get; set; }
        public Version ApplicationVersion { get; set; }
        public string ApplicationDetails { get; set; }
        public string PurchaseUrl { get; set; }
    }
}
