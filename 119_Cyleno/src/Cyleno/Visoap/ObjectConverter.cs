/*
 * Converts an object graph from one set of generated API types to the same-named types in another
 * namespace and assembly by copying instance fields. Convert returns nulls, System-namespace
 * values and objects already in the target module unchanged. Otherwise it builds the target type
 * name, and CreateTargetArray or CreateTargetObject copies elements or name-matched fields,
 * converting enums by name and recursing into other reference values with the same target assembly
 * and namespace.
 */
using Cyleno.ErrorHandling.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;

namespace Cyleno.Visoap
{
   /// <summary>
   /// Copies caldeRex API objects field by field into the same-named type of another namespace and
   /// assembly, recursing into nested objects and arrays.
   /// </summary>
   public class ObjectConverter
   {
      /// <summary>
      /// Targets the assembly cached for VimApi and uses the enum member's name, VimApi, as the
      /// target namespace.
      /// </summary>
      public static object ToCurrent(object sourceObject)
      {
         return Convert(sourceObject, CAssemblyCache.GetAndCacheAssembly(ObjectConverter.NameSpaces.VimApi), ObjectConverter.NameSpaces.VimApi.ToString());
      }

      /// <summary>
      /// targetNamespaceType is any type from the target set; only its assembly and namespace are
      /// used.
      /// </summary>
      public static object Convert(object sourceObject, Type targetNamespaceType)
      {
         return Convert(sourceObject, targetNamespaceType.Assembly, targetNamespaceType.Namespace);
      }

      private static object Convert(object sourceObject,
          Assembly targetAssembly, string targetNamespace)
      {
         if (sourceObject == null)
         {
            return null;
         }

         Type sourceObjectType = sourceObject.GetType();

         // Returning these unchanged ends the recursion: strings and primitives live in System,
         // and a value already in the target module needs no copy.
         if (sourceObjectType.Namespace == "System" ||
             sourceObjectType.Module.Name == Path.GetFileName(targetAssembly.ManifestModule.Name))
         {
            return sourceObject;
         }

         Type targetType = CreateTargetType(sourceObject.GetType(), targetAssembly, targetNamespace);

         if (targetType.IsArray)
         {
            return CreateTargetArray((Array)sourceObject, targetType);
         }
         else
         {
            return CreateTargetObject(sourceObject, targetType);
         }
      }


      private static Type CreateTargetType(Type sourceType,
          Assembly targetAssembly, string targetNamespace)
      {
         //get full type name based on namespace name
         string fullTargetTypeName = targetNamespace + "." + sourceType.Name;

         // The target name uses the source's simple name, so Foo from any namespace maps to
         // targetNamespace.Foo; for an array type the name is Foo[], which Assembly.GetType
         // resolves to the array type.
         try
         {
            //trying to find type in the target assembly
            Type targetType = targetAssembly.GetType(fullTargetTypeName);

            if (targetType == null)
            {
               throw new CommonException(
                   "Failed to get type \"{0}\" from assembly \"{1}\"",
                   fullTargetTypeName, targetAssembly.FullName);
            }

            return targetType;
         }
         catch (Exception e)
         {
            // Any failure, including the not-found case thrown just above, reaches the caller as a
            // CommonException with the same message and the original as inner exception.
            throw new CommonException(e,
                "Failed to get type \"{0}\" from assembly \"{1}\"",
                fullTargetTypeName, targetAssembly.FullName);
         }
      }

      private static object CreateTargetObject(object sourceObject,
          Type targetType)
      {
         // The target type needs a public parameterless constructor for Activator.CreateInstance.
         object targetObject = Activator.CreateInstance(targetType);
         FieldInfo[] sourceFields = GetFieldsInfoByTypeIncludingBase(sourceObject.GetType());
         FieldInfo[] targetFields = GetFieldsInfoByTypeIncludingBase(targetType);

         // Only fields present by name on both sides are copied; target fields with no source
         // match keep the values set by the constructor.
         foreach (var fieldInfo in GetIntersection(sourceFields, targetFields))
         {
            FieldInfo fieldInfoToSet = GetCorrespondingFieldInfo(targetFields, fieldInfo);
            object sourceValue = fieldInfo.GetValue(sourceObject);

            if (sourceValue == null)
            {
               fieldInfoToSet.SetValue(targetObject, sourceValue);
            }
            else if (sourceValue.GetType().IsEnum)
            {
               // Enum values are matched by name, and the Nullable wrapper is removed first so
               // that a field of type E? parses into E.
               Type targetEnumType = Nullable.GetUnderlyingType(fieldInfoToSet.FieldType) ?? fieldInfoToSet.FieldType;
               fieldInfoToSet.SetValue(targetObject, Enum.Parse(targetEnumType, sourceValue.ToString()));
            }
            else if (sourceValue is string || sourceValue.GetType().IsValueType)
            {
               fieldInfoToSet.SetValue(targetObject, sourceValue);
            }
            else
            {
               // Passing targetType here supplies only its assembly and namespace for the nested
               // value's own lookup.
               fieldInfoToSet.SetValue(targetObject, Convert(
                   sourceValue, targetType));
            }
         }

         return targetObject;
      }

      private static Array CreateTargetArray(Array sourceArray,
          Type targetType)
      {
         // The new array has the source length; null elements stay null.
         Array targetArray = Array.CreateInstance(
             targetType.GetElementType(),
             sourceArray.Length);

         for (int i = 0; i < sourceArray.Length; i++)
         {
            object sourceValue = sourceArray.GetValue(i);
            object convertedValue = null;

            if (sourceValue != null)
            {
               if (sourceValue.GetType().IsEnum)
               {
                  // Elements are handled like fields, but the enum is parsed straight into the
                  // element type.
                  convertedValue = Enum.Parse(targetType.GetElementType(), sourceValue.ToString());
               }
               else if (sourceValue is string || sourceValue.GetType().IsValueType)
               {
                  convertedValue = sourceValue;
               }
               else
               {
                  convertedValue = Convert(sourceValue, targetType);
               }
            }

            targetArray.SetValue(convertedValue, i);
         }

         return targetArray;
      }

      /// <summary>
      /// Returns the first field with the same name; the throw is reached only when no name
      /// matches.
      /// </summary>
      private static FieldInfo GetCorrespondingFieldInfo(
          FieldInfo[] fieldsInfoToSearch,
          FieldInfo fieldInfo)
      {
         foreach (var element in fieldsInfoToSearch)
         {
            if (element.Name == fieldInfo.Name)
            {
               return element;
            }
         }

         throw new CommonException("Corresponding field with name \"{0}\" not found",
                 fieldInfo.Name);
      }

      /// <summary>
      /// Retrieve type fields.
      /// Unlike original type.GetFields() method, this method
      /// include the base class fields.
      /// </summary>
      /// <param name="type">object type</param>
      /// <returns>
      /// array of FieldInfo objects that represent information about the 
      /// fields of the type
      /// </returns>
      private static FieldInfo[] GetFieldsInfoByTypeIncludingBase(Type type)
      {
         // Base types are walked up to System.Object because GetFields on a type does not return
         // private fields declared by its base classes.
         List<FieldInfo> fieldInfoList = new List<FieldInfo>(
             GetFieldsInfoByType(type));

         for (Type baseType = type.BaseType;
             baseType != null;
             baseType = baseType.BaseType)
         {
            fieldInfoList.AddRange(
                GetFieldsInfoByType(baseType));
         }

         return fieldInfoList.ToArray();
      }

      /// <summary>
      /// Keeps the fields of array1 whose names appear in array2, in array1's order, using a
      /// case-sensitive comparison.
      /// </summary>
      private static FieldInfo[] GetIntersection(
          FieldInfo[] array1,
          FieldInfo[] array2)
      {
         List<FieldInfo> intersection = new List<FieldInfo>();

         foreach (var fieldInfo in array1)
         {
            foreach (var fieldInfoSearch in array2)
            {
               if (fieldInfo.Name == fieldInfoSearch.Name)
               {
                  intersection.Add(fieldInfo);
               }
            }
         }

         return intersection.ToArray();
      }

      private static FieldInfo[] GetFieldsInfoByType(Type type)
      {
         return type.GetFields(BindingFlags.Instance
                     | BindingFlags.NonPublic
                     | BindingFlags.Public
                     | BindingFlags.IgnoreCase);
      }

      /// <summary>
      /// Member names double as namespace names, as ToCurrent passes VimApi.ToString() as the
      /// target namespace.
      /// </summary>
      public enum NameSpaces
      {
         VimApi,
         Vim2Api,
         Vim5Api
      }
   }
}
