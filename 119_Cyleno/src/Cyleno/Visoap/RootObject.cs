/*
 * A named node in an object tree holding a child list, a key, a type and an arbitrary tag. When
 * the tag is an ObjectContent, the node also yields that object's reference.
 */
using System.Collections.Generic;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public class RootObject
   {
      public List<RootObject> mChildren = new List<RootObject>();
      public string mObjectKey;
      public string mName;
      public string mObjectType;
      public object mTag;

      public RootObject(string name, string type, string key, object tag)
      {
         mName = name;
         mObjectType = type;
         mObjectKey = key;
         mTag = tag;
      }
      /// <summary>
      /// Joins reference type and value with a bar, so type "Folder" with value "group-d1" gives
      /// "Folder|group-d1". It returns null for a missing tag or any non-ObjectContent tag.
      /// </summary>
      public string MoRef
      {
         get
         {
            if (mTag == null)
            {
               return null;
            }
            if (mTag is ObjectContent)
            {
               return ((ObjectContent)mTag).obj.type + "|" + ((ObjectContent)mTag).obj.Value;
            }
            return null;
         }
      }
      public ManagedObjectReference GetManagedObjectReference()
      {
         if (mTag is ObjectContent)
            return (mTag as ObjectContent).obj;

         return null;
      }
   }
}
