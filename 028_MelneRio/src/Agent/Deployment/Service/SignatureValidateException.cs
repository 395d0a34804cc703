/*
 * Signals a failed file signature check, formatting the file name into SecurityConstants' message
 * template.
 */
using System;

namespace MelneRio.Agent.Deployment.Service
{
    [Serializable]
    public class SignatureValidateException : Exception
    {
        public SignatureValidateException(string fileName) :
            base(string.Format(SecurityConstants.VacAgentFilesValidateFailed, fileName))
        {
        }
    }
}
