/*
 * Represents an HvScVmmServer entity as a MoRef. The server name is used as both Value and Name,
 * Type is the fixed MoRefType constant, and the name and version are set once at construction.
 */
#region Using derectives
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
#endregion

namespace MelneRio.DataProvider.HyperV.Entities
{
    internal class HvScVmmServer : MoRef, IHvScVmmServer
    {
        #region Members

        #region Constants

        public const string MoRefType = "HvScVmmServer";

        #endregion

        public string Name { get; }
        public string Version { get; }
        #endregion

        #region ctor

        public HvScVmmServer(string name, string version) :
            base()
        {
            Type = MoRefType;
            Value = name;
            Name = name;
            Version = version;
        }

        #endregion
    }
}
