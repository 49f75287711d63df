/*
 * Turns Internet Explorer navigation sounds on or off for the current process. It calls urlmon's
 * CoInternetSetFeatureEnabled through P/Invoke and silently ignores any failure, such as a missing
 * DLL.
 */
using System;
using System.Runtime.InteropServices;

namespace EasyEmailClassLibrary
{
    public class C_IeSettings
    {
        const Int32 DISABLE_NAVIGATION_SOUNDS = 21;
        const Int32 SET_FEATURE_ON_PROCESS = 0x00000002;

        [DllImport("urlmon.dll")]
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern Int32 CoInternetSetFeatureEnabled(
            Int32 FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] Int32 dwFlags,
            Boolean fEnable);

        public static void IENavigationSound(Boolean enableSound)
        {
            try
            {
                // The feature is a "disable" switch, so the requested sound state is negated.
                CoInternetSetFeatureEnabled(DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, !enableSound);
            }
            catch { }
        }
    }
}
