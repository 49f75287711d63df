using System;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// Helpers of the user interface: resources, checks of addresses, questions, links.
    /// </summary>
    public static class I_Functions
    {
        private static readonly Regex emailRegex = new Regex(@"^[\w!#$%&'*+/=?^`{|}~-]+(\.[\w!#$%&'*+/=?^`{|}~-]+)*@([\w-]+\.)+[\w-]{2,}$", RegexOptions.IgnoreCase);
        private static readonly Regex domainRegex = new Regex(@"^([\w-]+\.)+[\w-]{2,}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// A string of the program's resources in the current UI culture; null when there is none.
        /// </summary>
        public static string getResourceString(string name)
        {
            return Properties.Resources.ResourceManager.GetString(name, Properties.Resources.Culture);
        }

        public static bool isEmailAddress(string email)
        {
            return !String.IsNullOrEmpty(email) && emailRegex.IsMatch(email.Trim());
        }

        /// <summary>
        /// 1 for an e-mail address, 2 for a whole domain, 0 for anything else (with showMessage the user is told).
        /// </summary>
        public static byte ValidateBlockAddress(string address, bool showMessage)
        {
            if (isEmailAddress(address))
                return 1;
            if (!String.IsNullOrEmpty(address) && domainRegex.IsMatch(address.Trim()))
                return 2;
            if (showMessage)
                I_MessageBox.Show(Properties.Resources.NotValidEmail, Properties.Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return 0;
        }

        public static bool DeleteRecordConfirmation()
        {
            return I_MessageBox.Show(getResourceString("DeleteRecordConfirmation"), Properties.Resources.ConfirmationTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// The program's own folder for temporary files.
        /// </summary>
        public static string GetTempFolderPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "TalsaNix");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// True when the file exists; otherwise says whether the folder or the file is missing.
        /// </summary>
        public static bool FileAndDirectoryExist(string fileName)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!String.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                I_MessageBox.Show(directory, Properties.Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!File.Exists(fileName))
            {
                I_MessageBox.Show(fileName, Properties.Resources.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public static T NumToEnum<T>(int number)
        {
            return (T)Enum.ToObject(typeof(T), number);
        }

        /// <summary>
        /// Removes the given utm_* parameters from every http(s) link of the text and, unless remove is set,
        /// appends the non-empty ones. In HTML only href links are changed.
        /// </summary>
        public static string UrlGoogleUtmParamRemoveAppend(string text, NameValueCollection utmParams, bool remove, bool isHtml)
        {
            if (String.IsNullOrEmpty(text))
                return text;
            string pattern = isHtml ? "(?<=href\\s*=\\s*[\"'])https?://[^\"'\\s]+" : "https?://[^\\s\"'<>]+";
            return Regex.Replace(text, pattern, delegate (Match match)
            {
                string url = match.Value;
                string fragment = "";
                int hash = url.IndexOf('#');
                if (hash >= 0)
                {
                    fragment = url.Substring(hash);
                    url = url.Substring(0, hash);
                }
                int question = url.IndexOf('?');
                string query = question >= 0 ? url.Substring(question + 1) : "";
                if (question >= 0)
                    url = url.Substring(0, question);

                string separator = isHtml ? "&amp;" : "&";
                string newQuery = "";
                foreach (string part in query.Replace("&amp;", "&").Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (utmParams[part.Split('=')[0]] == null)
                        newQuery += (newQuery == "" ? "" : separator) + part;
                }
                if (!remove)
                {
                    foreach (string key in utmParams.AllKeys)
                    {
                        if (!String.IsNullOrEmpty(utmParams[key]))
                            newQuery += (newQuery == "" ? "" : separator) + key + "=" + HttpUtility.UrlEncode(utmParams[key]);
                    }
                }
                return url + (newQuery == "" ? "" : "?" + newQuery) + fragment;
            }, RegexOptions.IgnoreCase);
        }
    }
}
