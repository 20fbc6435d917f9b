// Stands in for Dalrilia.Update.Update, the client of the maker's update server, which can't be
// had. Only the members src/SoftwareMaintenance.cs calls. There is no update server, so it
// reports no update available, and there is never anything to install.
using System;
using System.Collections.Generic;

namespace Dalrilia.Update
{
    public static class Update
    {
        /// <summary>
        /// Would download the update description file and return its lines, indexed by
        /// UpdateInfo. There is no update server: returns an empty list (no update available),
        /// touches nothing on disk and opens no connection.
        /// </summary>
        public static List<string> getUpdateInfo(string serverBaseUrl, string updateFileName, string tempDirectory, int attempts)
        {
            return new List<string>();
        }

        /// <summary>
        /// Would download and start the installer, then restart the application. No update is ever
        /// reported, so there is nothing to install: throws NotSupportedException.
        /// </summary>
        public static void InstallUpdateRestart(string patch, string fileSize, string appDirectory, string appName,
            string appPath, string tag, string updaterPath)
        {
            throw new NotSupportedException("There is no update server, so there is no update to install.");
        }
    }
}
