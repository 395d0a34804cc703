// Flesh/Field.cs imports this namespace and takes no type from it (IField, ISerializable are 051's); no file declares it.
namespace MelneRio.Collector.Interfaces.XML { }
