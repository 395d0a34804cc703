using System;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.Enums;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// ISysLogSendService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class SysLogSendService : ISysLogSendService
    {
        public void AddMessage(SyslogSeverity severity, string msg) => throw new NotSupportedException("not part of this build");
        public void ReloadSettings() => throw new NotSupportedException("not part of this build");
    }
}
