/*
 * Declares a lock with an error code and message, set by Lock and cleared by Unlock.
 */
namespace Cyleno.Reporter.Shared.Interfaces;
public interface IWebServiceLocker
{
    bool IsLocked { get; }

    int ErrorCode { get; }

    string ErrorMessage { get; }

    void Lock(int errorCode, string errorMessage);

    void Unlock();
}
