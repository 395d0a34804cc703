namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
    /// <summary>
    /// The steps of the channel's fluent requests (Query, Call, Get): options first, then Execute.
    /// </summary>
    public partial class Channel
    {
        public interface sInvocationOptions<node> : sOptions<node> { }

        public interface nQueryOptions : sEnumerationOptions<nQueryOptions>, sExecute { }

        // Call: input or options, then Execute.
        public interface nCall : sInvocationInput<nCallOptions>, sInvocationOptions<nCall>, sExecute { }
        public interface nCallOptions : sInvocationOptions<nCallOptions>, sExecute { }

        public interface nGet : sExecute { }
    }
}
