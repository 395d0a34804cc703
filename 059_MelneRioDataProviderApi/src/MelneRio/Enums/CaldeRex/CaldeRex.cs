// The entity interfaces import this namespace but take no type from it (their enums are declared beside them).
namespace MelneRio.Enums.CaldeRex { }
