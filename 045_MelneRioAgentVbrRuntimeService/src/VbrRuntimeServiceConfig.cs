/*
 * Satellite configuration for this service. Its constructor presets SatelliteType to the package's
 * satellite type.
 */
using MelneRio.Agent.Core;
using MelneRio.Agent.VbrRuntimeService.Interface;

namespace MelneRio.Agent.VbrRuntimeService;

public class VbrRuntimeServiceConfig : SatelliteConfig
{
	public VbrRuntimeServiceConfig()
	{
		SatelliteType = VbrRuntimeServicePackage.SatelliteType;
	}
}
