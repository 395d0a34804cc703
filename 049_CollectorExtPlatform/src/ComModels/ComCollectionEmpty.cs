using Serilog;
using Serilog.Core;
using System;
using System.Collections.Generic;

namespace Collector.ExtPlatform.ComModels
{
    public class ComCollectionEmpty : ComCollectionBase
    {
        public override ICollection<Models.DbRecord> AllRecords => new List<Models.DbRecord>();
        protected override ILogger Log { get; } = Logger.None;
        protected override CollectorConfig Config { get; }

        /// <summary>
        /// Each instance gets a new random id and an empty name, and always reports no records.
        /// </summary>
        public ComCollectionEmpty(Guid classId) : base(Guid.NewGuid(), "", classId) { }
    }
}
