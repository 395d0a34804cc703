#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto {

  /// <summary>Holder for reflection information generated from MelneRioEnum.proto</summary>
  public static partial class MelneRioEnumReflection {

    #region Descriptor
    /// <summary>
    /// Backing field for Descriptor; this file only ever reads it, so the value comes from whatever
    /// assigns it elsewhere in the class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Returns the stored descriptor for MelneRioEnum.proto without copying or rebuilding it.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
  }
}

#endregion Designer generated code
