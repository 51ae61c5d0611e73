/*
 * Lists the drives that are ready and are either fixed or removable, ordered from the most free
 * space to the least.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zenvitor.ScreenCapture
{
    public static class DriveProcessorcs
    {

        public static List<DriveInfo> GetDrivesInfoOrdered()
        {
            DriveInfo[] drives = DriveInfo.GetDrives();
            if (drives == null)
            {
                return null;
            }
            List<DriveInfo> driveInfoList = new List<DriveInfo>();
            foreach (DriveInfo di in drives)
            {
                // IsReady is checked before the comparer reads AvailableFreeSpace, which throws
                // for a drive that is not ready.
                if (di != null && di.IsReady && (di.DriveType == DriveType.Fixed || di.DriveType == DriveType.Removable))
                {
                    driveInfoList.Add(di);
                }
            }
            // The comparer is reversed, so a drive with 10 GB free compared with one with 50 GB
            // returns 1 and sorts after it; List.Sort is not stable, so drives with equal free
            // space may come out in any order.
            driveInfoList.Sort(delegate (DriveInfo x, DriveInfo y)
            {
                if (x == null || y == null)
                    throw new ArgumentNullException();
                else if (x.AvailableFreeSpace < y.AvailableFreeSpace)
                    return 1;
                else if (x.AvailableFreeSpace > y.AvailableFreeSpace)
                    return -1;
                else
                    return 0;
            });
            return driveInfoList;
        }
    }
}
