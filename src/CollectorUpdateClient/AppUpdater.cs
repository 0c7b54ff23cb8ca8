/*
 * Downloads a zip from serviceUri into tmpPath, unpacks it over appPath, then launches appExeName;
 * CleanupTempData deletes tmpPath recursively afterwards.
 */
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;

namespace Telemetry.BL.Updater
{
    public class AppUpdater(string serviceUri, string tmpPath, string appPath, string appExeName) : IUpdater
    {
        public void UpdateAndRun()
        {
            string zipPath = Path.Combine(tmpPath, "update.zip");
            Directory.CreateDirectory(tmpPath);
            // Blocks until the whole archive is in memory, then writes it to disk.
            File.WriteAllBytes(zipPath, new HttpClient().GetByteArrayAsync(serviceUri).Result);
            // Overwrites files already present in appPath.
            ZipFile.ExtractToDirectory(zipPath, appPath, true);
            Process.Start(Path.Combine(appPath, appExeName));
        }

        public void CleanupTempData()
        {
            Directory.Delete(tmpPath, true);
        }
    }
}
