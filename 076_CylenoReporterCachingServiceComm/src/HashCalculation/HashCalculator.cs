/*
 * Hashes the bytes an object's byte getter produces with the given algorithm and returns the
 * digest as lowercase hexadecimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Cyleno.Reporter.CachingService.Common.HashCalculation;

public interface IStringHashCalculator<in T>
{
    string CalculateHash(T obj);
}

class HashCalculator<T> : IStringHashCalculator<T>
{
    private readonly HashAlgorithm _hashAlgorithm;
    private readonly IByteGetter<T> _byteGetter;

    public HashCalculator(HashAlgorithm hashAlgorithm, IByteGetter<T> byteGetters)
    {
        _hashAlgorithm = hashAlgorithm ?? throw new ArgumentNullException(nameof(hashAlgorithm));
        _byteGetter = byteGetters ?? throw new ArgumentNullException(nameof(byteGetters));
    }

    public string CalculateHash(T obj)
    {
        // One HashAlgorithm instance serves every call; ToArray materializes the lazy byte
        // sequence for ComputeHash.
        return ByteArrayToString(_hashAlgorithm.ComputeHash(_byteGetter.GetBytes(obj).ToArray()));
    }

    private static string ByteArrayToString(IEnumerable<byte> bytes)
    {
        var sb = new StringBuilder();

        foreach (byte t in bytes)
        {
            // Two lowercase hex digits per byte, e.g. 10 becomes "0a", so a 32-byte digest yields
            // 64 characters.
            sb.AppendFormat("{0:x2}", t);
        }

        return sb.ToString();
    }
}
