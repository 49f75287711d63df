// Stand-in for the maker's licence client: there is no licence server, so it always refuses and hands the form an invalid licence; the form's own Lup then sets the Free edition.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using C_AppInfo;

namespace C_UsLib
{
    public class C_UsLibClientPublic
    {
        public C_UsLibClientPublic(Form form, string appCodes, string orderUrl)
        {
            // No code, key, setting or date is looked at: the licence is never valid.
            TStatValue statValue = new TStatValue
            {
                Valid = false,
                Code = "",
                Name = "Free",
                ApplicationName = Application.ProductName,
                ApplicationVersion = form.GetType().Assembly.GetName().Version,
                PurchaseUrl = orderUrl
            };

            MethodInfo lup = form.GetType().GetMethod("Lup", new Type[] { typeof(TStatValue) });
            if (lup == null)
                return;
            try
            {
                lup.Invoke(form, new object[] { statValue });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
