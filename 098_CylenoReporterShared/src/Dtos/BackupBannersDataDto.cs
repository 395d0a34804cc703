/*
 * Groups three read-only collections of BackupServerDto, stored as given by the constructor and
 * exposed through getter-only properties, plus a flag that tells whether all three are empty.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class BackupBannersDataDto
    {
        private IReadOnlyCollection<BackupServerDto> _backupLicenses;
        private IReadOnlyCollection<BackupServerDto> _backupVersions;
        private IReadOnlyCollection<BackupServerDto> _dataCollection;

        public BackupBannersDataDto(IReadOnlyCollection<BackupServerDto> backupLicenses, 
            IReadOnlyCollection<BackupServerDto> backupVersions, 
            IReadOnlyCollection<BackupServerDto> dataCollection)
        {
            _backupLicenses = backupLicenses;
            _backupVersions = backupVersions;
            _dataCollection = dataCollection;
        }

        public IReadOnlyCollection<BackupServerDto> BackupLicenses => _backupLicenses;

        public IReadOnlyCollection<BackupServerDto> BackupVersions => _backupVersions;

        public IReadOnlyCollection<BackupServerDto> DataCollection => _dataCollection;

        /// <summary>
        /// True only when all three collections have zero items, so one server in any list makes it
        /// false. A null collection passed to the constructor makes this property throw
        /// NullReferenceException.
        /// </summary>
        public bool Empty => _backupLicenses.Count == 0 
                             && _backupVersions.Count == 0
                             && _dataCollection.Count == 0;
    }
}
