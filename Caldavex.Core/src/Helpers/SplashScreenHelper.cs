/*
 * Caches remote splash screen images on disk, one file per time-of-day cell ID in the given
 * folder. For each cell with a remote source, and only while connectivity reports internet, it
 * checks whether a fresh download is needed. If so, it downloads into a temporary file and
 * replaces the cached file only when the download completes without error or cancellation. Errors
 * for one cell are swallowed, so the remaining cells are still processed.
 */
using Caldavex.Core.ViewModels.Screens;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Core.Helpers
{
    public static class SplashScreenHelper
    {
        public static async Task SaveImages(IList<TimeOfDayCell> timeOfDayCells, string path)
        {
            // TryResolve leaves connectivity null when no IConnectivity is registered, and then no
            // download happens.
            Mvx.IoCProvider.TryResolve(out IConnectivity? connectivity);

            foreach (var timeOfDayCell in timeOfDayCells)
            {
                if (timeOfDayCell.Image.IsRemoteSource)
                {
                    if (connectivity?.NetworkAccess == NetworkAccess.Internet)
                    {
                        try
                        {
                            if (NeedDowloandNewSplashScreen(new Uri(timeOfDayCell.Image.Source), timeOfDayCell.ID, path))
                            {
                                using var webClient = new WebClient();

                                // These file names must match the ones NeedDowloandNewSplashScreen
                                // checks, or every run would download again.
                                var cacheFileTmp = Path.Combine(path, string.Format("splashcreen_{0}_tmp.png", timeOfDayCell.ID));
                                var cacheFile = Path.Combine(path, string.Format("splashcreen_{0}.png", timeOfDayCell.ID));

                                // Downloading to a temporary name and moving on success keeps the
                                // old cached image intact if a download fails. The old file is
                                // deleted first because File.Move does not overwrite an existing
                                // target.
                                webClient.DownloadFileCompleted += (sender, e) =>
                                {
                                    if (e.Error == null && !e.Cancelled)
                                    {
                                        if (File.Exists(cacheFile))
                                            File.Delete(cacheFile);

                                        File.Move(cacheFileTmp, cacheFile);
                                    }
                                };

                                await webClient.DownloadFileTaskAsync(timeOfDayCell.Image.Source, cacheFileTmp);
                            }
                        }
                        catch (Exception) {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no cached file exists and also when anything fails, so errors lead to
        /// a download rather than to keeping the cache.
        /// </summary>
        private static bool NeedDowloandNewSplashScreen(Uri uri, int image_id, string path)
        {
            try
            {
                if (!File.Exists(Path.Combine(path, string.Format("splashcreen_{0}.png", image_id))))
                    return true;

                // A blocking request made only to read the Last-Modified header. An error status
                // makes GetResponse throw a WebException, which the catch turns into true.
                var req = (HttpWebRequest)WebRequest.Create(uri);
                var res = (HttpWebResponse)req.GetResponse();

                // Example: a file created 10 days ago, with a remote date 3 months ago, is newer
                // than the remote and under a month old, and the remote is within a year, so the
                // cache is kept.
                var local = File.GetCreationTime(Path.Combine(path, string.Format("splashcreen_{0}.png", image_id)));
                res.Close();

                // The cache is kept only when the local file is newer than the "Last-Modified" header,
                // under a month old, and the remote date is within a year; a missing header means
                // download.
                if (DateTime.TryParse(res.Headers.Get("Last-Modified"), out DateTime remote))
                    if (DateTime.Compare(local, remote) > 0)
                        if (local > DateTime.Now.AddMonths(-1))
                            if (remote > DateTime.Now.AddYears(-1))
                                return false;

                return true;
            }
            catch (Exception) {
                return true;
            }
        }
    }
}
