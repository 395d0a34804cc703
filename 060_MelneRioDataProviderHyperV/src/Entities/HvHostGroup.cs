/*
 * Host group entity whose Value is its Guid in string form, so groups sharing a name stay
 * distinct; callers set Parent and ParentName.
 */
using System;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
	internal class HvHostGroup : Api.MoRef, IHvHostGroup
	{
        public static string MoRefType => "HvHostGroup";

        public HvHostGroup(string name, Guid id)
        {
            Type = MoRefType;
            Value = id.ToString();
            Name = name;
        }

        public string Name { get; }
        public Api.IMoRef Parent { get; set; }

        public string ParentName { get; set; } = string.Empty;
	}
}
