/*
 * Declares the tag-service operations used against one host: reading tags and their assignments,
 * creating and deleting tags and categories, and attaching or detaching a tag on one or many
 * entities. Tags and categories are addressed by Full_ID, and entities by a reference string
 * paired with a type string. The last members expose service locations and the version for callers
 * that embed these calls.
 */
namespace Cyleno.Visoap {
using System;
using System.Collections.Generic;
using VISoap.TagsRetriever;
using VISoap.PSHelper;


public interface ITagsRetriever {

	// for service error message	
	string HostName {get;}
	
	// Getting tags => list of tags
	Dictionary<Full_ID, VmwTag> GetTags();
	
	// Embedding tags
	Full_ID CreateTag(    Full_ID cat_Full_ID,    string name,   string description);
	void  DeleteTag(Full_ID tag_Full_ID);
	
	// Attaching tags	
	List<VmwTagAssignment> GetTagAssignment();	

	void AttachTagToEntity(Full_ID tagFull_ID, string entityRef, string entityType);

	/// <summary>
	/// Batch form of AttachTagToEntity: each tuple carries the same Ref and Type pair as the single
	/// call, but this form returns a string.
	/// </summary>
	string AttachTagToMultipleObjects( Full_ID tagFull_ID, IEnumerable<(string Ref, string Type)> entities);

	void DetachTagFromEntity(Full_ID tagFull_ID, string entityRef, string entityType);

	string DetachTagFromMultipleObjects( Full_ID tagFull_ID, IEnumerable<(string Ref, string Type)> entities);

	// categories
	Full_ID CreateCategory(string name, string description, EInventoryServiceCategoryCardinality cardinality);
	void DeleteCategory(Full_ID cat_Full_ID);

	CInvSvcCategoryInfo[] QueryAllCategoryInfos();


	// for embedding convenience
    bool IsServiceIdLocal(CInvSvcQueryServiceId entityId);
    string GetPSC_Uri();
    string[] GetLinkedPscUris();
	Version GetVIVersion();	
}
}
