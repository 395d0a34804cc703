using System;
using System.Collections.Generic;
using System.Reflection;

namespace Utilities
{
    /// <summary>
    /// Helps to make deep copy of objects.
    /// </summary>
    public static class ObjectCloner
    {
        /// <summary>
        /// Public entry point; the copy policy comes from the ClonableAttribute on each object's
        /// runtime type, checked again at every nested reference.
        /// </summary>
        public static object CloneObject(object obj)
        {
            return CloneObjectPrivate(obj);
        }

        /// <summary>
        /// Makes a deep copy of an object through reflection.
        /// </summary>
        /// <param name="obj">The object to copy.</param>
        /// <returns>Returns deep copy of an object.</returns>
        private static object CloneObjectPrivate(object obj)
        {
            if (obj != null)
            {
                Attribute attr = Attribute.GetCustomAttribute(obj.GetType(), typeof(ClonableAttribute));
                if (attr != null)
                {
                    ClonableAttribute clonableAttr = (ClonableAttribute) attr;

                    // ShallowCopy returns the same instance, so the caller shares it; NullCopy
                    // drops it from the copy entirely. Types with DeepCopy or no attribute fall
                    // through to the reflection copy.
                    if (clonableAttr.CloneMode == CloneMode.ShallowCopy)
                    {
                        return obj;
                    }
                    else if (clonableAttr.CloneMode == CloneMode.NullCopy)
                    {
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }

            // MemberwiseClone is protected on object, so it is reached through reflection with
            // NonPublic. The result starts as a shallow copy that the loops below then deepen.
            object res = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, null);

            /* There are 2 cases:
            * 1) if array
            * 2) otherwise
            */
            Type resType = obj.GetType();

            if (res != null)
            {
                // Arrays expose no element fields, so elements are copied by index through the
                // Array API; each running number is spread over the dimensions, the last varying
                // fastest, so any rank and lower bound are walked.
                if (resType.IsArray)
                {
                    /* The difference is that we can't get info about fields */
                    Array objAsArray = (Array) obj;
                    Array resAsArray = (Array) res;

                    int len = resAsArray.Length;
                    int[] indices = new int[resAsArray.Rank];
                    for (int index = 0; index < len; index++)
                    {
                        for (int dim = indices.Length - 1, rest = index; dim >= 0; rest /= resAsArray.GetLength(dim), dim--)
                        {
                            indices[dim] = resAsArray.GetLowerBound(dim) + rest % resAsArray.GetLength(dim);
                        }
                        object tmpObj = objAsArray.GetValue(indices);
                        /*Add obj copy to arrayCopy */
                        object brandNewCopy = null;
                        if (tmpObj != null)
                        {
                            // Strings are immutable and value types are already copied by the
                            // clone, so both are stored as they are; only other reference types
                            // recurse.
                            if ((tmpObj is string) || tmpObj.GetType().IsValueType)
                            {
                                brandNewCopy = tmpObj;
                            }
                            else
                            {
                                // Recursion has no record of visited objects, so a reference cycle
                                // in the graph never ends and two references to one object become
                                // two separate copies.
                                brandNewCopy = CloneObjectPrivate(tmpObj);
                            }
                        }

                        resAsArray.SetValue(brandNewCopy, indices);
                    }
                }
                else
                {
                    // GetFields does not return the private fields of base classes, so each class
                    // of the hierarchy lists its own fields and those are deepened too.
                    List<FieldInfo> infos = new List<FieldInfo>();
                    for (Type type = resType; type != null; type = type.BaseType)
                        infos.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));

                    foreach (FieldInfo info in infos)
                    {
                        object value = info.GetValue(obj);

                        if (value == null)
                        {
                            info.SetValue(res, value);
                        }
                        else if ((value is string) || value.GetType().IsValueType)
                        {
                            info.SetValue(res, value);
                        }
                        else
                        {
                            info.SetValue(res, CloneObjectPrivate(value));
                        }
                    }
                }
            }

            return res;
        }
    }
}
