/*
 * Kinds of encryption; only certificate-based encryption is defined.
 */
namespace MelneRio.Agent.Security.Models;

public enum EncryptionType
{
    Certificate
}
