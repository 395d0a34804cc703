/*
 * Outcome holding only State and ErrorMessage, for operations returning no data.
 */
namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class VoidResponse: IVoidResponse
    {
        public ResponseState State { get; set; }

        public string ErrorMessage { get; set; }
    }
}
