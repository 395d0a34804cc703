using System;
using System.Data;
using System.IO;

namespace Cyleno.Reporter.Entities.Procedures.Extensions;

public static class DataReaderHelper
{
    /// <summary>
    /// Reads the whole column in chunks of 1024 bytes until GetBytes returns 0. A 2500 byte value
    /// takes reads of 1024, 1024 and 452 bytes, then a final 0.
    /// </summary>
    public static byte[] ReadByteArray(this IDataReader reader, int c)
    {
        var bufferSize = 1024;
        var buffer = new byte[bufferSize];
        long dataIndex = 0;
        long receivedLength;
        using var stream = new MemoryStream();
        
        while ((receivedLength = reader.GetBytes(c, dataIndex, buffer, 0, buffer.Length)) != 0)
        {
            dataIndex += receivedLength;
            stream.Write(buffer, 0, (int)receivedLength);
        }
        
        return stream.ToArray();
    }
    
    /// <summary>
    /// Should be used instead of Convert.ChangeType for conversions to Version because null result caused issues in mapping layer.
    /// </summary>
    public static object? ConvertToVersion(object value, Type conversionType)
    {
        // Non-string and empty input both give null. Malformed text makes Version.Parse throw.
        if (value is not string source || string.IsNullOrEmpty(source))
            return null;

        return Version.Parse(source);
    }
}
