/*
 * Reads properties of managed objects through an IVim25ServiceClient. Every retrieval method
 * narrows down to the three-argument RetrieveContentForMultipleObjects, which builds a property
 * filter spec for the objects and names and calls RetrieveProperties. The single-property and
 * dictionary variants then hand the returned ObjectContent array to ObjectContentParser.
 */
using System.Collections.Generic;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
	public class VIPropertyRetriever
	{
		private VISoap.DataProvider.Interfaces.IVim25ServiceClient _serviceClient;
		public VIPropertyRetriever(VISoap.DataProvider.Interfaces.IVim25ServiceClient serviceClient)
		{
			_serviceClient = serviceClient;
		}

		public object RetrievePropertyForObject(ManagedObjectReference mor, string propertyName)
		{
				return ObjectContentParser.RetrievePropertyForObject(mor, 
					propertyName,
					RetrieveContentForObject(mor, propertyName));

		}

		public Dictionary<string, object> RetrievePropertiesForObject(ManagedObjectReference mor, string[] propertyNames)
		{
			return ObjectContentParser.ParseObjectContent(mor, RetrieveContentForObject(mor, propertyNames));
		}

		public ObjectContent[] RetrieveContentForObject(ManagedObjectReference mor, string propertyName)
		{
			// Only an exact empty string takes the no-names path. A null propertyName is wrapped
			// as a one-element array holding null.
			if (propertyName == string.Empty)
			{
				return RetrieveContentForObject(mor, new string[0]);
			}
			else
			{
				return RetrieveContentForObject(mor, new string[] { propertyName });
			}
		}
        
        public ObjectContent[] RetrieveContentForObject(ManagedObjectReference mor, string[] propertyNames)
		{
			// A null or empty names array is passed on as null, so both cases build the same
			// filter spec.
			if (propertyNames == null || propertyNames.Length == 0)
			{
				return RetrieveContentForMultipleObjects(new ManagedObjectReference[] { mor }, null);
			}
			else
			{
				return RetrieveContentForMultipleObjects(new ManagedObjectReference[] { mor }, propertyNames);
			}
		}

		public ObjectContent[] RetrieveContentForMultipleObjects(ManagedObjectReference[] mors, string[] propertyNames)
		{
			// Logging defaults to on for this overload.
			return RetrieveContentForMultipleObjects(mors, propertyNames, true);
		}

		public ObjectContent[] RetrieveContentForMultipleObjects(ManagedObjectReference[] mors, string[] propertyNames, bool log)
		{
			return _serviceClient.RetrieveProperties(PropertyFilterSpecBuilder.GeneratePropertyFilerSpecForMultipleObjects(mors, propertyNames), log);
		}
	}
}
