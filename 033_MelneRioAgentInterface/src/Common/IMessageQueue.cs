/*
 * Declares a generic queue: Enqueue adds messages, Read streams them asynchronously, and Close is
 * a separate call.
 */
namespace MelneRio.Agent.Interface.Common;

public interface IMessageQueue<TMessage>
{
    void Enqueue(TMessage message);

    IAsyncEnumerable<TMessage> Read(CancellationToken cancellationToken);

    void Close();
}
