/*
 * Produces retry delays that double on each call up to a cap.
 */
namespace MelneRio.Agent.Core.Utils;

public class ExponentialRetrier
{
    private TimeSpan _currentDelay;
    private readonly TimeSpan _maximumDelay;

    public ExponentialRetrier(TimeSpan initialDelay, TimeSpan maximumDelay)
    {
        // Halved here so the first doubling returns exactly the initial delay.
        _currentDelay = initialDelay / 2d;
        _maximumDelay = maximumDelay;
    }

    public TimeSpan GetNextDelay()
    {
        _currentDelay *= 2d;
        // With 1s initial and 5s maximum, successive calls give 1s, 2s, 4s, 5s, 5s.
        if (_currentDelay > _maximumDelay)
            _currentDelay = _maximumDelay;
        return _currentDelay;
    }

    public bool WillRetry() => true;
}
