using System;

namespace DBCommon
{
    /// <summary>
    /// A root that an enumerating task collects from (vCenter/ESX host, vCloud, Hyper-V, backup
    /// server): the connection and root-object data that every container class carries.
    /// </summary>
    public interface ITaskContainer
    {
        int ID { get; }
        int Port { get; }
        string Host { get; }
        string User { get; }
        string Password { get; }
        string RootObjectKey { get; }
        string RootObjectMoRef { get; }
        string RootObjectName { get; }
        bool IsDeleted { get; }
        DateTime CreatedDate { get; }
        DateTime ModificationDate { get; }
        bool UseCustomCredentials { get; }
    }

    /// <summary>
    /// A container whose root type is stored as a number in its task-container row.
    /// </summary>
    public interface IRootTypeContainer
    {
        int RootTypeContainer { get; }
    }
}
