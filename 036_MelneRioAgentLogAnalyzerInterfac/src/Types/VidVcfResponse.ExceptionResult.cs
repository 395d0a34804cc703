using System;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public partial class VidVcfResponse<T>
    {
        public partial class ResponseException
        {
            private partial class ExceptionResult
            {
                /// <summary>
                /// Carries the sender's message; ToString gives the sender's full text.
                /// </summary>
                public ExceptionResult(ResponseException surrogate)
                    : base(surrogate.Message)
                {
                    _surrogate = surrogate;
                }
            }
        }
    }
}
