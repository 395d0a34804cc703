// DataSetViProp.Accessors.cs imports CalbeVex (005's namespace) and takes no type from it; declared here so the using resolves.
namespace CalbeVex { }
