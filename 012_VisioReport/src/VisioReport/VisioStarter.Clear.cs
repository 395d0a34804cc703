using Visio = Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    public static partial class VisioStarter
    {
        /// <summary>Quits the Visio instance, if there is one (null after it was killed).</summary>
        private static void Clear(Visio.InvisibleAppClass visApp)
        {
            if (visApp == null)
            {
                return;
            }
            Logger.LogString("Quit Visio.");
            visApp.Quit();
        }
    }

    public static partial class VisioStarterVisible
    {
        /// <summary>Quits the Visio instance, if there is one.</summary>
        private static void Clear(Visio.ApplicationClass visApp)
        {
            if (visApp == null)
            {
                return;
            }
            Logger.LogString("Quit Visio.");
            visApp.Quit();
        }
    }
}
