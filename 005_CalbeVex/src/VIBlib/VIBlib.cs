// Imported by the catalogizer's files, which take no type from it; declared nowhere in the tree.
namespace VIBlib { }
