/*
 * UI exception for a missing object with status 404 by default. It is built from free text or from
 * a type and an optional id.
 */
using System;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class ObjectNotFoundException : BaseUiException
    {
        private const string DefaultText = "Object not found";
        private const string NotFoundNamedTemplate = "{0} not found";
        private const string NotFoundIdentificationTemplate = "{0} with ID \"{1}\" not found";

        public ObjectNotFoundException(string uiText = null, int httpCode = 404, Exception innerException = default)
            : base(uiText ?? DefaultText, httpCode, innerException)
        {
        }

        /// <summary>
        /// With an id, the text holds the prettified type name and the id, as in: name with ID "7"
        /// not found. Without an id it reads: name not found. Both forms then go through the first
        /// constructor.
        /// </summary>
        public ObjectNotFoundException(Type objectType, object objectId = null, int httpCode = 404, Exception innerException = default)
            : this(objectId != null
                ? string.Format(NotFoundIdentificationTemplate, TypeNamePrettifier.GetPrettyName(objectType), objectId)
                : string.Format(NotFoundNamedTemplate, TypeNamePrettifier.GetPrettyName(objectType)), httpCode, innerException)
        {
        }
    }
}
