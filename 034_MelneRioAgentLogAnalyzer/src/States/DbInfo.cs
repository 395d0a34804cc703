/*
 * Describes the database as a single LiteDB document with id fixed at 1, recording the package and
 * database versions from LogAnalyzerConstants at construction.
 */
using System;
using LiteDB;
using MelneRio.Agent.LogAnalyzer.Core;

namespace MelneRio.Agent.LogAnalyzer.States
{
    [Serializable]
    public class DbInfo
    {
        [BsonId]
        public int Id { get; set; }

        public Version PackageVersion { get; set; }

        public Version DbVersion { get; set; }

        public DbInfo()
        {
            Id = 1;
            PackageVersion = LogAnalyzerConstants.LogAnalyzerVersion;
            DbVersion = LogAnalyzerConstants.DbVersion;
        }
    }
}
