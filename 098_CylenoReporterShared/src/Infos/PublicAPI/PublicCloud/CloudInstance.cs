/*
 * Pairs an instance id with a name, and the cloud policy classes hold sequences of it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Validation;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public class CloudInstance
    {
        public string InstanceId { get; set; }

        public string InstanceName { get; set; }
    }
}
