using System;

namespace Utilities
{
    /// <summary>
    /// Attribute to place on classes and structs to define how their instances are copied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true, AllowMultiple = false)]
    public sealed class ClonableAttribute : Attribute
    {
        /// <summary>
        /// DeepCopy is the policy when the attribute is placed without an argument, the same as
        /// when it is absent.
        /// </summary>
        private CloneMode cloneMode = CloneMode.DeepCopy;

        /// <summary>
        /// Represents the clone policy for particular object (graph).
        /// </summary>
        public CloneMode CloneMode
        {
            get { return cloneMode; }
        }

        public ClonableAttribute(CloneMode cloneMode)
        {
            this.cloneMode = cloneMode;
        }

        public ClonableAttribute() : this(CloneMode.DeepCopy)
        { }
    }
}
