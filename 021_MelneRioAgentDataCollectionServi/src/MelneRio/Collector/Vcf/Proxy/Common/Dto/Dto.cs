// FieldMethodContract and MethodCallContract import this namespace and take no type from it (their DTOs are 033's); declared empty so the using resolves.
namespace MelneRio.Collector.Vcf.Proxy.Common.Dto
{
}
