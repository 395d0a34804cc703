/*
 * Defines the common option set: a single option, the connection priority, which defaults to
 * Normal and sits in the inherited Options_ array.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected class CommonOptionsSet : Apus.Connection.Manager.OptionsSet<CommonOptionsSet>
        {
            private enum Id { Priority }

            public CommonOptionsSet()
            {
                Options_ = new Apus.Connection.Manager.IOption[]
                {
                    new Apus.Connection.Manager.Option<Apus.Connection.Priority>(Apus.Connection.Priority.Normal)
                };
            }

            /// <summary>
            /// The enum value is the array index, so the Id order must match the element order in
            /// the constructor; Id.Priority is 0, the first element. A wrong type argument yields
            /// null through the as cast.
            /// </summary>
            private Apus.Connection.Manager.Option<T> GetOption<T>(Id id)
            {
                return Options_[(int)id] as Apus.Connection.Manager.Option<T>;
            }

            public Apus.Connection.Manager.Option<Apus.Connection.Priority> Priority => GetOption<Apus.Connection.Priority>(Id.Priority);
        }
    }
}
