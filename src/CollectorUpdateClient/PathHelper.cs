/*
 * Resolves relative paths against the app's base directory; absolute paths are only normalized.
 */
using System;
using System.IO;

namespace Telemetry.Utils.CommonUtils.Common
{
    public static class PathHelper
    {
        public static string CombineWithStartupPath(string path)
        {
            return Path.GetFullPath(path, AppContext.BaseDirectory);
        }
    }
}
