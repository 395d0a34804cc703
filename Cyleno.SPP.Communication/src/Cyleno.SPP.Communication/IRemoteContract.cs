namespace Cyleno.SPP.Communication;

/// <summary>
/// Marker of remote contract interfaces; an interface deriving from it is published even without a
/// TypeContractDeclaration attribute.
/// </summary>
public interface IRemoteContract
{
}
