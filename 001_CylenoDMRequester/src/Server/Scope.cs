/*
 * Declares an internal Scope class with no members, fields or methods.
 */
using System.Collections.Concurrent;
using Cyleno.DM.Requester.Issues;

namespace Cyleno.DM.Requester.Server;

internal class Scope
{
}
