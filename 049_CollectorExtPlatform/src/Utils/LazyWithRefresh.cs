namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// A lazy value that is created again by its factory once it is older than the refresh interval; SetValue puts a
    /// fresh value in its place.
    /// </summary>
    public class LazyWithRefresh<T>
    {
        private readonly Func<T> _factory;
        private readonly LazyThreadSafetyMode _mode;
        private readonly TimeSpan _refresh;
        private Lazy<T> _lazy;
        private DateTime _created;

        public LazyWithRefresh(Func<T> factory, LazyThreadSafetyMode mode, TimeSpan refresh)
        {
            _factory = factory;
            _mode = mode;
            _refresh = refresh;
            Reset(new Lazy<T>(factory, mode));
        }

        public T Value
        {
            get
            {
                lock (this)
                {
                    if (DateTime.UtcNow - _created > _refresh)
                        Reset(new Lazy<T>(_factory, _mode));
                    return _lazy.Value;
                }
            }
        }

        public void SetValue(T value)
        {
            lock (this)
                Reset(new Lazy<T>(() => value));
        }

        private void Reset(Lazy<T> lazy)
        {
            _lazy = lazy;
            _created = DateTime.UtcNow;
        }
    }
}
