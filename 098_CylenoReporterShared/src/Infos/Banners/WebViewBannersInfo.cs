/*
 * Banner data for the web view: a license-exceeded flag and three string sequences, one for each
 * kind of backup banner.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Banners
{
    public class WebViewBannersInfo
    {
        public bool MelneRioLicenseExceeded { get; set; }
        public IEnumerable<string> BackupLicensesBanner { get; set; }
        public IEnumerable<string> BackupVersionsBanner { get; set; }
        public IEnumerable<string> DataCollectionBanner { get; set; }
    }
}
