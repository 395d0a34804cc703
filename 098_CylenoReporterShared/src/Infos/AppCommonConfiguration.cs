/*
 * Groups two configuration values: the authentication flag options and the banner settings object.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.Banners;

namespace Cyleno.Reporter.Shared.Infos
{
    public class AppCommonConfiguration
    {
        public AuthenticationFlags AuthenticationOptions { get; set; }

        public BannersSettingsInfo BannersSettigns { get; set; }
    }
}
