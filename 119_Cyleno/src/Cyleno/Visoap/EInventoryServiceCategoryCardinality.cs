/*
 * Int-backed category cardinality passed to ITagsRetriever.CreateCategory; EUnknown is 0.
 */
namespace Cyleno.Visoap {
public enum EInventoryServiceCategoryCardinality : int {
	EUnknown,
	ESingle,
	EMultiple
}

}
