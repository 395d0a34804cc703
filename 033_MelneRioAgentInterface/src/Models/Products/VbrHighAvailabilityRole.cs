/*
 * High availability roles; Unknown is zero, Primary one and Secondary two.
 */
namespace MelneRio.Agent.Interface.Models.Products;

public enum VbrHighAvailabilityRole
{
    Unknown = 0,
    Primary,
    Secondary
}
