// Namespaces that files of this part import without taking a type from them; they declare nothing.

// Imported by Client/Client.cs and Logic/Issue/Break/Termination.cs, UntrustedResponse.cs.
namespace Cyleno.DM.Requester.Interaction.Exchange
{
}

// Imported by Server/Post.cs.
namespace Cyleno.DM.Requester.Settings
{
}

// Imported by Server/Repository.cs.
namespace Cyleno.DM.Requester.Operations.Helpers
{
}
