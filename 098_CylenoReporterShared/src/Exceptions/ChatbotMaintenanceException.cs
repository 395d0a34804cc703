/*
 * UI exception for maintenance with status 503 unless the caller passes another, and a fixed text
 * when uiText is null.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ChatbotMaintenanceException : BaseUiException
    {
        private const string DefaultText = "Cyleno intelligence service is under maintenance";

        public ChatbotMaintenanceException(string uiText = null, int httpCode = 503, Exception innerException = null) : base(
            uiText ?? DefaultText,
            httpCode,
            innerException
        )
        {
        }
    }
}
