using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Thresholds for deploy project
	/// </summary>
	public class ThresholdsInfo
    {
		/// <summary>
		/// Максимальная используемая процессорная мощность в процентах
		/// </summary>
		[Required]
		[Range(0, 100, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
		public int CpuMaxLoad { get; set; }
		
		/// <summary>
		/// Максимальное используемое количество памяти в процентах
		/// </summary>
		[Required]
		[Range(0, 100, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
		public int MemoryMaxLoad { get; set; }
		
		/// <summary>
		/// Максимальное используемое количество свободного пространства в процентах
		/// </summary>
		[Required]
		[Range(0, 100, ErrorMessage = "Failed to verify parameter \"{0}\" value must be from {1} to {2}")]
		public int StorageMaxLoad { get; set; }

		/// <summary>
		/// Количество ВИ на ядро.
		/// </summary>
		public short VirtualCpuPerCore { get; set; }
    }
}
