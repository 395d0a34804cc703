/*
 * Creates a random password from 25 bytes drawn from the cryptographic random number generator,
 * returned as Base64: 25 bytes make 36 characters ending in "==".
 */
using System;
using System.Security.Cryptography;

namespace MelneRio.Agent.Security.Utils;

public static class PasswordGenerator
{
    public static string GeneratePassword()
    {
        return Convert.ToBase64String(GenerateKey());
    }

    private static byte[] GenerateKey()
    {
        byte[] array = new byte[25];
        using RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create();
        randomNumberGenerator.GetBytes(array);
        return array;
    }
}
