/*
 * Holds validation messages keyed by name. HasErrors is true only for a non-null dictionary with
 * at least one key, even if that key has no messages.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.WebApiService.Validations
{
    public class ValidationSummary
    {
        public ValidationSummary(Dictionary<string, IEnumerable<string>> errors)
        {
            Errors = errors;
        }

        public bool HasErrors
        {
            get
            {
                var errors = Errors;
                return errors != null && errors.Count > 0;    
            }
        }
        
        public Dictionary<string, IEnumerable<string>> Errors { get; }
    }
}
