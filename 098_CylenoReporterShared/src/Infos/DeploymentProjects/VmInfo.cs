namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Информация о виртуальной машине
	/// </summary>
	public class VmInfo
    {
		/// <summary>
		/// Id ВМ
		/// </summary>
		public int VmId { get; set; }

		/// <summary>
		/// Имя ВМ
		/// </summary>
		public string Name { get; set; }
    }
}
