/*
 * Holds the chart area indices used across the viewer and the Win32 call that reads the settings
 * file.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace EntropyViewer
{
    #region Types
    /// <summary>
    /// These indices follow the order in which the designer adds the areas to the chart, so
    /// reordering them there would break these constants.
    /// </summary>
    internal static class Areas
    {
        public const int Main = 0;      // MainArea
        public const int Bitmap = 1;    // BitmapArea
    }
    #endregion

    #region API
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        internal static extern uint GetPrivateProfileInt(string lpAppName,
            string lpKeyName, int nDefault, string lpFileName);
    }
    #endregion
}
