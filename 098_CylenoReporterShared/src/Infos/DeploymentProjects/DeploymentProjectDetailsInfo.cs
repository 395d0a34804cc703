namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
	/// <summary>
	/// Детальная информация о проекте
	/// </summary>
	public class DeploymentProjectDetailsInfo : DeploymentProjectInfo
	{
		/// <summary>
		/// Элементы проекта
		/// </summary>
		public DeploymentProjectItemInfo[] ProjectItems { get; set; }
	}
}
