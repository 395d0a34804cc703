/*
 * Declares an empty abstract base type for raw channels, with no members.
 */
namespace Cyleno.DM.Requester.Interaction.Channels
{
    public abstract class Raw
    {

    }
}
