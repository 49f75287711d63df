/*
 * Both methods store one window's placement under keys made of form.Name plus _Left, _Top, _Width,
 * _Height and _State, so forms that share a Name also share these values. Loading has to run
 * before the form is shown, because WinForms reads StartPosition only when a form is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalsaNix.Properties;

namespace TalsaNix
{
    /// <summary>
    /// Keeps a window's size and position between runs (setting FormSavePostion) as user values.
    /// </summary>
    public static class SettingUtils
    {
        public static void LoadSizeAndPostion(Form form)
        {
            if (!Settings.Default.FormSavePostion)
                return;
            int width = C_Functions.GetUserValueInteger(form.Name + "_Width", 0);
            int height = C_Functions.GetUserValueInteger(form.Name + "_Height", 0);
            // With nothing saved, the width and height read as 0, so the form keeps its own size
            // and position.
            if (width <= 0 || height <= 0)
                return;
            // A missing left or top value falls back to the form's current location.
            Rectangle bounds = new Rectangle(C_Functions.GetUserValueInteger(form.Name + "_Left", form.Left),
                C_Functions.GetUserValueInteger(form.Name + "_Top", form.Top), width, height);
            // A position outside every screen (a screen removed since) is not restored.
            if (Screen.FromRectangle(bounds).WorkingArea.IntersectsWith(bounds))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
            }
            // The maximized state is restored even when the saved bounds were rejected as
            // off-screen.
            if (C_Functions.GetUserValueString(form.Name + "_State", "") == FormWindowState.Maximized.ToString())
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Saves the window's normal bounds and state, and the program's user settings.
        /// </summary>
        public static void SaveSizeAndPostion(Form form)
        {
            try
            {
                if (Settings.Default.FormSavePostion)
                {
                    // When the window is maximized or minimized, RestoreBounds gives its
                    // normal-window rectangle, so an un-maximized window comes back at a usable
                    // size.
                    Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                    C_Functions.SetUserValue(form.Name + "_Left", bounds.Left);
                    C_Functions.SetUserValue(form.Name + "_Top", bounds.Top);
                    C_Functions.SetUserValue(form.Name + "_Width", bounds.Width);
                    C_Functions.SetUserValue(form.Name + "_Height", bounds.Height);
                    // A minimized window is saved as Normal, so it never reopens minimized.
                    C_Functions.SetUserValue(form.Name + "_State", form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal);
                }
                // The settings are saved even when FormSavePostion is off, and any error here is
                // swallowed so that closing a form does not throw.
                Settings.Default.Save();
            }
            catch
            { }
        }
    }
}
