/*
 * Reads integer settings from the "Settings" section of a .cfg file named after the executing
 * assembly and kept beside it.
 */
using System.Reflection;
using System.IO;

namespace EntropyViewer
{        
    internal static class IniFile
    {
        /// <summary>
        /// The path is rebuilt and the file read on every call. GetPrivateProfileInt returns def
        /// when the key or the file is missing.
        /// </summary>
        static uint GetUInt(string key, int def = 0)
        {
            var assemblyPath = Assembly.GetExecutingAssembly().Location;
            var cfgPath = Path.ChangeExtension(assemblyPath, ".cfg");

            return NativeMethods.GetPrivateProfileInt("Settings", key, def, cfgPath);
        }

        #region (Properties) Public members
        public static uint GraphViewMode
        {
            get { return GetUInt("ViewMode"); }
        }
        #endregion
    }
}
