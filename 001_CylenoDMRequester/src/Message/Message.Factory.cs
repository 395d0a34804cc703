/*
 * Exposes one shared factory instance through which callers begin building a message.
 */
namespace Cyleno.DM.Requester.Message
{
    public abstract partial class Message
    {
        public static Public.Factory Factory { get; } = new Private.Factory();
    }
}
