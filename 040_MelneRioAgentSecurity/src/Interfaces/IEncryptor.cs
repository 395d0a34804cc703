/*
 * Encrypts byte arrays and reverses the result with Decrypt. Because it is disposable, callers
 * dispose it after use.
 */
using System;

namespace MelneRio.Agent.Security.Interfaces;

public interface IEncryptor : IDisposable
{
    byte[] Encrypt(byte[] value);
    byte[] Decrypt(byte[] encryptedValue);
}
