/*
 * Extends the base requester contract with read access to an Inventory.
 */
using Cyleno.DM.Requester.Server.Inventory;

namespace Cyleno.DM.Requester.Server;

    internal interface IRequester : Cyleno.DM.Requester.IRequester
    {
        Inventory.Inventory Inventory { get; }
    }
