/*
 * Gives two ways to size a message: an exact size, found by protobuf-serializing the object, and a
 * quick estimate from a DTO's DataLength.
 */
using System.IO;
using ProtoBuf;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

namespace MelneRio.Agent.DataCollectionService
{
    public static class ProtobufMessageSizeCalculator
    {
        public static long Calculate(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            // Serializes into a throwaway MemoryStream; the stream length after writing is the
            // encoded size in bytes.
            using var ms = new MemoryStream();
            Serializer.Serialize(ms, obj);
            return ms.Length;
        }

        public static long FastCalculate(NotificationMessageDto dto)
        {
            // Integer division rounds down, so a DataLength of 7 gives 3.
            return dto.DataLength / 2;
        }
    }
}
