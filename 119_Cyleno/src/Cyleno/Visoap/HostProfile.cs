/*
 * Holds a host profile's reference, name, dates, reference host, configuration and attached
 * entities as given to the constructor, plus a list of compliance results.
 */
using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
	public class HostProfile
	{
		private ManagedObjectReference _mor;

		private string _name;

		private DateTime _dateCreated;

		private DateTime _dateModified;

		private ManagedObjectReference _referenceHost;

		private HostProfileConfigInfo _configInfo;

		/// <summary>
		/// Starts empty; the constructor does not fill it, and ComplianceResults returns this same
		/// list, so entries added through it stay on the profile.
		/// </summary>
		private List<ComplianceResult> complianceResults = new List<ComplianceResult>();

		private ManagedObjectReference[] _attachedEntities;

		public ManagedObjectReference Mor => _mor;

		public string Name => _name;

		public DateTime DateModified => _dateModified;

		public DateTime DateCreated => _dateCreated;

		public ManagedObjectReference ReferenceHost => _referenceHost;

		public HostProfileConfigInfo ConfigInfo => _configInfo;

		/// <summary>
		/// Returned as passed to the constructor, not copied; null stays null.
		/// </summary>
		public ManagedObjectReference[] AttachedEntities => _attachedEntities;

		public List<ComplianceResult> ComplianceResults => complianceResults;

		public HostProfile(ManagedObjectReference mor, string name, DateTime dateCreated, DateTime dateModified, ManagedObjectReference referenceHost, HostProfileConfigInfo configInfo, ManagedObjectReference[] attachedEntities)
		{
			_mor = mor;
			_name = name;
			_dateCreated = dateCreated;
			_dateModified = dateModified;
			_referenceHost = referenceHost;
			_configInfo = configInfo;
			_attachedEntities = attachedEntities;
		}
	}
}
