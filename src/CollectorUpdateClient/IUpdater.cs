/*
 * Implemented by AppUpdater; call UpdateAndRun before CleanupTempData.
 */
namespace Telemetry.BL.Updater
{
    public interface IUpdater
    {
        void UpdateAndRun();
        void CleanupTempData();
    }
}
