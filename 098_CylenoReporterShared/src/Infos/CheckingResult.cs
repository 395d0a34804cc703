/*
 * Holds a pass/fail outcome with a message; both setters are private, so outside code can fill
 * them only through the two static factories below.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class CheckingResult
    {
        public bool Result { get; private set; }

        public string Message { get; private set; }

        /// <summary>
        /// Message is always the fixed text "Success".
        /// </summary>
        public static CheckingResult SuccessResult()
        {
            return new CheckingResult
            {
                Result = true,
                Message = "Success"
            };
        }

        public static CheckingResult ErrorResult(string message)
        {
            return new CheckingResult
            {
                Result = false,
                Message = message
            };
        }
    }
}
