namespace MelneRio.Collector.Foundation.Facade
{
    /// <summary>
    /// Represents an instance that changes its <seealso cref="State"/> and <seealso cref="Description"/> 
    /// implementing <seealso cref="IStateDescription"/> interface. This class is thread-safe.
    /// </summary>
    /// <typeparam name="TState">
    /// Enumeration passed as State description parameter, usually ETaskState, EHostState or EHostProcessState
    /// </typeparam>
    public class StateDescription<TState> : IStateDescription
        where TState : Enum
    {
        // _state field variable is protected by lock & fully exposed via the public property getter/setter
        // NOTE: Lock also protects the accompanied Description
        private TState _state;

        /// <summary>
        /// Starts with the enum's zero value and a null Description until a state change sets one.
        /// </summary>
        public StateDescription()
        {
        }

        public StateDescription(TState state, string description)
        {
            _state = state;
            Description = description;
        }

        /// <summary>
        /// Creates a copy of a thread-safe instance in its current state.
        /// </summary>
        /// <returns>New copy of the <see cref="StateDescription{TState}"/> class.</returns>
        public StateDescription<TState> Clone()
        {
            // Locks this instance so the copy never pairs a state with another state's
            // description.
            lock (this)
                return new StateDescription<TState>(_state, Description);
        }

        /// <summary>
        /// Sets the state of the instance to the specified value.
        /// When the state is changed, the given description text is an added
        /// for the state value.
        /// </summary>
        /// <param name="newState">State value</param>
        /// <param name="description">State description text</param>
        /// <returns>True if state has changed - False otherwise</returns>
        public bool SetState(TState newState, string description)
        {
            // The state and its description change together under one lock; readers of State use
            // the same lock.
            lock (this)
            {
                // Setting the current state again is ignored and keeps the old description, even
                // if a new one was passed.
                if (!_state.Equals(newState))
                {
                    _state = newState;
                    Description = description;
                    return true;
                }
            }

            return false;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the state value of the instance.
        /// This is just a shortcut for <see cref="SetState"/> canned call to this method.
        /// If you want to set the state and the description, use the <see cref="SetState"/>.
        /// </summary>
        public TState State
        {
            // Description is read without the lock, so it can briefly lag behind State for another
            // thread.
            get { lock (this) return _state; }
            // The enum's name becomes the description, for example Running gives "Running".
            set => SetState(value, value.ToString()!);
        }

        /// <summary>
        /// Gets the description of the instance state.
        /// </summary>
        public string Description { get; private set; } = null!;

        #endregion
    }
}
