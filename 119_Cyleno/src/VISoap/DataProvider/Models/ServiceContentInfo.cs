/*
 * Wraps one ServiceContent object in a read-only property.
 */
using Evteto.Calderex.Vim;

namespace VISoap.DataProvider.Models;

public class ServiceContentInfo(ServiceContent serviceContent)
{
    public ServiceContent ServiceContent { get; } = serviceContent;
}
