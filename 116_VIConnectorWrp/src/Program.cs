using System;

namespace VIConnectorWrp
{
    /// <summary>
    /// Entry point does nothing; the library's use comes from ConnectToVC.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
