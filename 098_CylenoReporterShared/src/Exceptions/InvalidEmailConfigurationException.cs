/*
 * Passes the message unchanged to BadRequestException and adds no members of its own.
 */
namespace Cyleno.Reporter.Shared.Exceptions
{
    public class InvalidEmailConfigurationException : BadRequestException
    {
        public InvalidEmailConfigurationException(string message) : base(message)
        {
        }
    }
}
