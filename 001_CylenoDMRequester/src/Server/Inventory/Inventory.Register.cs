/*
 * Defines named registers that carry a typed value and raise an event each time that value is
 * assigned. Register adds a name to the Id it inherits from Object and exposes untyped Get and
 * Set. Generic<T> stores the value; on every assignment through Value or Set, it asks the subclass
 * for a typed Modified event through CreateChanged and raises Events with it. The typed subclasses
 * for short, string, short? and short[] supply those event types. The static Create methods build
 * the private concrete subclasses, which are the only concrete register types here.
 */
namespace Cyleno.DM.Requester.Server.Inventory;

internal abstract class Register
    :
    Object
{
    #region Protected
    protected Register(string name)
    {
        _Name = name;
    }
    #endregion
    #region Create
    /// <summary>
    /// Each factory returns a private concrete subclass, whose construction also takes the next Id
    /// from the Object counter.
    /// </summary>
    public static Register Create(string name, short value)
    {
        return new Private.Short(name, value);
    }

    public static Register Create(string name, short? value)
    {
        return new Private.Nullable.Short(name, value);
    }

    public static Register Create(string name, string value)
    {
        return new Private.String(name, value);
    }
    #endregion
    #region Members
    private readonly string _Name;
    #endregion
    #region Properties
    public string Name => _Name;
    #endregion
    #region Abstract
    public abstract object Get();
    public abstract void Set(object value);
    #endregion
    #region Events
    /// <summary>
    /// Declared on Register but raised from the nested Generic&lt;T&gt;, which nesting allows. The
    /// sender is the register and the argument is a Modified subclass.
    /// </summary>
    public event EventHandler<RegisterEvent>? Events;
    #endregion
    #region Nested
    public abstract class Generic<T>
        :
        Register
    {
        #region Members
        /// <summary>
        /// The constructor writes this field directly, so the initial value raises no event.
        /// </summary>
        protected T _Value;
        #endregion
        #region Properties
        public T Value
        {
            get => _Value;
            // Every assignment raises Events, even when the new value equals the old one. old is
            // captured first so the event carries both values, and handlers already see the new
            // value in _Value.
            set
            {
                var old = _Value;

                _Value = value;

                Events?.Invoke(this, CreateChanged(old, value));
            }
        }
        #endregion
        #region Override
        /// <summary>
        /// Returns the value boxed; for string or nullable registers it can still be null despite
        /// the ! operator.
        /// </summary>
        public override object Get() => Value!;

        public override void Set(object value)
        {
            // This is an exact type test on the boxed argument. A boxed int 5 fails for a short
            // register and throws InvalidCastException, while (short)5 passes; a boxed short also
            // passes for a short? register. A null argument fails the test for every register type
            // here, so Set(null) throws.
            if(value is T)
                Value = (T)value;
            else
                throw new InvalidCastException();
        }
        #endregion
        #region Abstract
        /// <summary>
        /// The subclass builds its typed event from the value before and the value after the
        /// assignment.
        /// </summary>
        protected abstract RegisterEvent CreateChanged(T old, T @new);
        #endregion
        #region Protected
        protected Generic(string name, T value)
            :
            base(name)
        {
            _Value = value;
        }
        #endregion
        #region Nested
        public class Modified : RegisterEvent.Modified
        {
            #region Properties
            /// <summary>
            /// Typed values; the base class exposes them boxed through GetOld and GetNew.
            /// </summary>
            public T Old { get; init; }
            public T New { get; init; }
            #endregion
            #region Overrides
            protected override object GetOld() => Old!;
            protected override object GetNew() => New!;
            #endregion
        }
        #endregion
    }
    public abstract class Short
        :
        Generic<short>
    {
        #region Protected
        protected Short(string name, short value)
            :
            base(name, value)
        {
        }
        #endregion
        #region Events
        /// <summary>
        /// Returns the Short-specific event type, so subscribers can recognise changes to short
        /// registers by their type.
        /// </summary>
        protected override RegisterEvent CreateChanged(short old, short @new) => new Event.Modified() { Old = old, New = @new };
        #endregion
        #region Nested

        public static class Event
        {
            public class Modified
                :
                Generic<short>.Modified
            {
            }
        }
        #endregion
    }
    public abstract class String
        :
        Generic<string>
    {
        #region Protected
        protected String(string name, string value)
            :
            base(name, value)
        {
        }
        #endregion
        #region Events
        /// <summary>
        /// Same pattern for string registers; Old or New can be null.
        /// </summary>
        protected override RegisterEvent CreateChanged(string old, string @new) => new Event.Modified() { Old = old, New = @new };
        #endregion
        #region Nested

        public static class Event
        {
            public class Modified
                :
                Generic<string>.Modified
            {
            }
        }
        #endregion
    }
    public static class Nullable
    {
        #region Nested
        public abstract class Short
            :
            Generic<short?>
        {
            #region Protected
            protected Short(string name, short? value)
                :
                base(name, value)
            {
            }
            #endregion
            #region Events
            /// <summary>
            /// A change to or from null is reported with a null Old or New.
            /// </summary>
            protected override RegisterEvent CreateChanged(short? old, short? @new) => new Event.Modified() { Old = old, New = @new };
            #endregion
            #region Nested

            public static class Event
            {
                public class Modified
                    :
                    Generic<short?>.Modified
                {
                }
            }
            #endregion
        }
        #endregion
    }
    public static class Array
    {
        #region Nested
        public abstract class Short
            :
            Generic<short[]>
        {
            #region Protected
            protected Short(string name, short[] value)
                :
                base(name, value)
            {
            }
            #endregion
            #region Events
            protected override RegisterEvent CreateChanged(short[] old, short[] @new) => new Event.Modified() { Old = old, New = @new };
            #endregion
            #region Nested

            public static class Event
            {
                public class Modified
                    :
                    Generic<short[]>.Modified
                {
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
    #region Private
    /// <summary>
    /// Private is visible only inside Register, so these concrete types can be built only through
    /// Register.Create.
    /// </summary>
    private static class Private
    {
        #region Nested
        public class Short
            :
            Register.Short
        {
            #region Constructor
            public Short(string name, short value)
                :
                base(name, value)
            {
            }
            #endregion
        }
        public class String
            :
            Register.String
        {
            #region Constructor
            public String(string name, string value)
                :
                base(name, value)
            {
            }
            #endregion
        }

        public static class Nullable
        {
            #region Nested
            public class Short
                :
                Register.Nullable.Short
            {
                #region Constructor
                public Short(string name, short? value)
                    :
                    base(name, value)
                {
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
