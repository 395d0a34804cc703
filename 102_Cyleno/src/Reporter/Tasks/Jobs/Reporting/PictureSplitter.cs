using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Cuts a captured dashboard image into parts for e-mail; dashboard e-mails are not part of this build's jobs.
    /// </summary>
    public static class PictureSplitter
    {
        public static System.IO.MemoryStream[] DoSplit(string imageFile) => throw new NotSupportedException("not part of this build");
    }
}
