/*
 * Immutable result of a name check, usually built through the two factory methods below.
 */
namespace Cyleno.Reporter.Shared.Infos.Common
{
    public class CheckNameResult
    {
        public bool Result { get; }
        public string Message { get; }

        public CheckNameResult(bool result, string message)
        {
            Result = result;
            Message = message;
        }

        public static CheckNameResult SuccessResult()
        {
            return new CheckNameResult(true, "Success");
        }

        /// <summary>
        /// For the name Sales this gives Result false and the Message Name "Sales" already exists.
        /// </summary>
        public static CheckNameResult AlreadyExistsResult(string name)
        {
            return new CheckNameResult(false, $"Name \"{name}\" already exists");
        }
    }
}
