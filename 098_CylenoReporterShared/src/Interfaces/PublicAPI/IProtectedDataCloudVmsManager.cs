using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for protected cloud VMs, their backups and their restore points. There are two
	/// parallel sets of methods: the first returns the original Info types, the "2" set returns the
	/// Info2 types. The sets are not symmetric. Only the "2" set can fetch a single VM by uid, and
	/// the first set has no "All" prefix on its VM list. Lookups by one uid still return pages, so
	/// callers must unwrap the result. Changing one set's types does not affect the other set.
	/// </summary>
	public interface IProtectedDataCloudVmsManager
	{
        /// <summary>
        /// Gets protected cloud virtual machine instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of cloud virtual machines</returns>
        Task<IPage<ProtectedCloudVmInfo, object>> GetCloudVirtualMachinesAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of protected cloud virtual machine backups</returns>
        Task<IPage<ProtectedCloudVmBackupInfo, object>> GetAllCloudVirtualMachineBackupsAsync(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudVirtualMachineUid">cloud virtual machine uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of cloud virtual machine protection</returns>
        Task<IPage<ProtectedCloudVmBackupInfo, object>> GetCloudVirtualMachineBackupsAsync(Guid cloudVirtualMachineUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine restore point instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudVirtualMachineUid">cloud virtual machine uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud virtual machine restore points</returns>
        Task<IPage<ProtectedCloudVmRestorePointInfo, object>> GetCloudVirtualMachineBackupRestorePointsAsync(Guid cloudVirtualMachineUid, SortAndFindQuery query = null);
        


        /// <summary>
        /// Gets protected cloud virtual machine instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of cloud virtual machines</returns>
        Task<IPage<ProtectedCloudVmInfo2, object>> GetAllCloudVirtualMachinesAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudVmUid">cloud vm uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>protected cloud virtual machines</returns>
        Task<IPage<ProtectedCloudVmInfo2, object>> GetCloudVirtualMachineAsync2(Guid cloudVmUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine backup instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="query"></param>
        /// <returns>page of protected cloud virtual machine backups</returns>
        Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetAllCloudVirtualMachineBackupsAsync2(SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine backups instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudVirtualMachineUid">cloud virtual machine uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of cloud virtual machine protection</returns>
        Task<IPage<ProtectedCloudVmBackupInfo2, object>> GetCloudVirtualMachineBackupsAsync2(Guid cloudVirtualMachineUid, SortAndFindQuery query = null);
        /// <summary>
        /// Gets protected cloud virtual machine restore point instances with specified pages query filtration options (page index, page size, Oderby fields collection)
        /// </summary>
        /// <param name="cloudVirtualMachineUid">cloud virtual machine uid in VBR</param>
        /// <param name="query"></param>
        /// <returns>page of protected cloud virtual machine restore points</returns>
        Task<IPage<ProtectedCloudVmRestorePointInfo2, object>> GetCloudVirtualMachineBackupRestorePointsAsync2(Guid cloudVirtualMachineUid, SortAndFindQuery query = null);
    }
}
