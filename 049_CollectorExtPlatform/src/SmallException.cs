namespace Collector.ExtPlatform
{
    /// <summary>
    /// An expected failure of a collection pass: TaskBase logs its message alone, without the stack.
    /// </summary>
    public class SmallException : Exception
    {
        public SmallException(string message) : base(message)
        {
        }
    }
}
