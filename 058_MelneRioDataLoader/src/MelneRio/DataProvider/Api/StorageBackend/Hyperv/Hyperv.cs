// Named by a using in Performance/PerfCategoryInfo.cs, which takes no type from it; declared nowhere else.
namespace MelneRio.DataProvider.Api.StorageBackend.Hyperv
{
}
