/*
 * Emits a class at runtime, using Reflection.Emit, that implements IDataMapperReader<TModel>. Its
 * Read method turns the current row of an IDataReader into a new TModel. Build creates a fresh
 * dynamic type, has GenerateReadMethod emit Read, and instantiates the result. For each public
 * property, the column name comes from its Column attribute or else the property name, and columns
 * the reader lacks are skipped. Each found column's ordinal and field type are baked into the IL,
 * so a mapper only fits readers with that column layout, and GenerateReadCall picks the emit path
 * per property using MethodMapper's reader calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;

namespace Cyleno.Reporter.Entities.Procedures.Extensions;

/// <summary>
/// TModel needs a public parameterless constructor, and every property whose column is present
/// needs a setter; otherwise generation throws.
/// </summary>
public class DataMapperTypeBuilder<TModel>
{
    private readonly Type _type;

    public DataMapperTypeBuilder()
    {
        _type = typeof(TModel);
    }

    /// <summary>
    /// Every call creates a new dynamic assembly and type, and the returned mapper can then be
    /// reused for each row of readers with the same columns. The reader must already describe its
    /// result set, because GetOrdinal and GetFieldType are queried here, not per row.
    /// </summary>
    public IDataMapperReader<TModel> Build(IDataReader reader)
    {
        var builder = GetTypeBuilder();

        GenerateReadMethod(reader, builder);

        var result = builder.CreateType();
        if (result == null)
            throw new Exception("Failed to build type");

        // No constructor is defined on the built type, so CreateType adds a default one, which
        // Activator calls here.
        return (IDataMapperReader<TModel>)Activator.CreateInstance(result)!;
    }

    private void GenerateReadMethod(IDataReader reader, TypeBuilder builder)
    {
        // FamANDAssem and Family together set the same bits as MethodAttributes.Public. With
        // Virtual and NewSlot this gives a public virtual method that the runtime can bind to an
        // interface method by name and signature, without DefineMethodOverride. Its one argument
        // is arg 1, since arg 0 is this.
        var readMethod = builder.DefineMethod("Read",
            MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
            _type, [typeof(IDataReader)]);

        var defaultCtor = _type.GetConstructor(Type.EmptyTypes);
        if (defaultCtor == null)
            throw new InvalidOperationException("Can't find default constructor for type " + _type.FullName);

        var generator = readMethod.GetILGenerator();
        // This local holds the new model; each property store loads it onto the stack below the
        // value, and it is returned at the end.
        var localItem = generator.DeclareLocal(_type);
        generator.Emit(OpCodes.Newobj, defaultCtor);
        generator.Emit(OpCodes.Stloc, localItem);

        foreach (var property in _type.GetProperties())
        {
            // The Column attribute name takes precedence; e.g. ObjectTypeId with
            // Column("ObjectType") looks up the column ObjectType.
            var fieldName = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;

            int ord;
            // GetOrdinal throws for a name the reader lacks; any exception here skips the
            // property, which then keeps the value its constructor gave it.
            try
            {
                ord = reader.GetOrdinal(fieldName);
            }
            catch
            {
                continue;
            }

            var sourceType = reader.GetFieldType(ord);
            GenerateReadCall(generator, localItem, ord, property, sourceType);
        }

        generator.Emit(OpCodes.Ldloc, localItem);
        generator.Emit(OpCodes.Ret);
    }

    private void GenerateReadCall(ILGenerator generator, LocalBuilder localItem, int ord, PropertyInfo property,
        Type sourceType)
    {
        if (sourceType == null)
            throw new ArgumentNullException(nameof(sourceType));

        // IsDBNull is declared on IDataRecord, so one callvirt works for any reader passed to
        // Read.
        var methodIsDBNull = typeof(IDataRecord).GetMethod(nameof(IDataRecord.IsDBNull));
        if (methodIsDBNull == null)
            throw new Exception("Can't find method IDataRecord.IsDBNull");

        if (property.SetMethod == null)
            throw new Exception("Property '" + property.Name + "' has no setter");

        // There are three paths: equal types are read and set directly, a Nullable<T> property
        // over a T column is read then wrapped, and any other pair is read then converted.
        if (property.PropertyType != sourceType)
        {
            // E.g. an int? property over an int column: GetInt32(ord) is called and its result is
            // passed to new Nullable<int>(value) before the setter.
            if (Nullable.GetUnderlyingType(property.PropertyType) == sourceType)
            {
                // simple case where property is nullable with same underlying type as source type
                var readMethod = MethodMapper[sourceType];
                if (readMethod == null)
                    throw new Exception($"Can't find read method for type '{sourceType.FullName}'");

                generator.Emit(OpCodes.Ldarg_1);
                generator.Emit(OpCodes.Ldc_I4, ord);
                var labelEnd = generator.DefineLabel();

                // if (reader.IsDBNull(ord)) jumps past the assignment, so a NULL column leaves the
                // property at its constructed value, e.g. null for a nullable.
                generator.EmitCall(OpCodes.Callvirt, methodIsDBNull, null);
                generator.Emit(OpCodes.Brtrue_S, labelEnd);

                // item.Prop = reader.GetXXXX(i);
                generator.Emit(OpCodes.Ldloc, localItem);
                generator.Emit(OpCodes.Ldarg_1);
                generator.Emit(OpCodes.Ldc_I4, ord);
                // IDataRecord getters are instance methods taking the ordinal, while ReadByteArray
                // is a static extension taking (reader, ordinal), so both need the same stack
                // layout and only the call opcode differs.
                generator.EmitCall(readMethod.IsStatic ? OpCodes.Call : OpCodes.Callvirt, readMethod, null);

                // c'tor for nullable
                var ctorDesc = property.PropertyType.GetConstructor(new[] { sourceType });
                if (ctorDesc == null)
                    throw new Exception($"Can't find Nullable ctor for type '{sourceType}'");

                // The new Nullable sits above the item on the stack, which is the order the setter
                // call expects.
                generator.Emit(OpCodes.Newobj, ctorDesc);

                // Property = new XXXX(..)
                generator.EmitCall(OpCodes.Callvirt, property.SetMethod, null);

                // skip assignment
                generator.MarkLabel(labelEnd);
            }
            else
            {
                // Nullable is stripped so the conversion targets the underlying type; e.g. a long?
                // property over an int column converts to long and then wraps in Nullable<long>.
                var targetType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

                // The indexer throws KeyNotFoundException when the column type is not a key of
                // MethodMapper.
                var readMethod = MethodMapper[sourceType];

                generator.Emit(OpCodes.Ldarg_1);
                generator.Emit(OpCodes.Ldc_I4, ord);
                var labelEnd = generator.DefineLabel();

                generator.EmitCall(OpCodes.Callvirt, methodIsDBNull, null);
                generator.Emit(OpCodes.Brtrue_S, labelEnd);

                // item.Prop = reader.GetXXXX(i);
                generator.Emit(OpCodes.Ldloc, localItem);
                generator.Emit(OpCodes.Ldarg_1);
                generator.Emit(OpCodes.Ldc_I4, ord);
                generator.EmitCall(readMethod.IsStatic ? OpCodes.Call : OpCodes.Callvirt, readMethod, null);

                // types other than string
                if (targetType != typeof(string))
                {
                    // For enum targets the raw value is parked in a local, because Enum.ToObject
                    // takes the Type first and then the value. E.g. an int column holding 2 gives
                    // the boxed member with value 2, which Unbox_Any turns back into the enum.
                    if (targetType.IsEnum)
                    {
                        var localVar = generator.DeclareLocal(sourceType);
                        generator.Emit(OpCodes.Stloc, localVar);

                        // Ldtoken followed by Type.GetTypeFromHandle is the IL form of
                        // typeof(targetType).
                        generator.Emit(OpCodes.Ldtoken, targetType);

                        var typeGetTypeFromHandle = typeof(Type).GetMethod(nameof(Type.GetTypeFromHandle));
                        if (typeGetTypeFromHandle == null)
                            throw new Exception("Can't find method 'Type.GetTypeFromHandle'");

                        generator.EmitCall(OpCodes.Call, typeGetTypeFromHandle, null);
                        generator.Emit(OpCodes.Ldloc, localVar);

                        // The overload is chosen by the column type, e.g. ToObject(Type, int) for
                        // an int column.
                        var methodEnumToObject = typeof(Enum).GetMethod(nameof(Enum.ToObject), new[]
                        {
                            typeof(Type), sourceType
                        });
                        if (methodEnumToObject == null)
                            throw new Exception("Can't find method 'Enum.ToObject'");

                        generator.EmitCall(OpCodes.Call, methodEnumToObject, null);
                        generator.Emit(OpCodes.Unbox_Any, targetType);

                        // A nullable enum property gets the enum wrapped in Nullable<TEnum>.
                        if (targetType != property.PropertyType)
                        {
                            // c'tor for nullable
                            var ctorDesc = property.PropertyType.GetConstructor(new[] { targetType });
                            if (ctorDesc == null)
                                throw new Exception($"Can't find Nullable ctor for type '{targetType}'");

                            generator.Emit(OpCodes.Newobj, ctorDesc);
                        }
                    }
                    else
                    {
                        // The conversion helpers take object, so value-type column values are
                        // boxed first.
                        if (sourceType.IsValueType)
                        {
                            generator.Emit(OpCodes.Box, sourceType);
                        }

                        generator.Emit(OpCodes.Ldtoken, targetType);

                        var typeGetTypeFromHandle = typeof(Type).GetMethod(nameof(Type.GetTypeFromHandle));
                        if (typeGetTypeFromHandle == null)
                            throw new Exception("Can't find method 'Type.GetTypeFromHandle'");

                        generator.EmitCall(OpCodes.Call, typeGetTypeFromHandle, null);

                        // Version targets use ConvertToVersion, which returns null unless the
                        // value is a non-empty string and otherwise parses it. All other targets
                        // use Convert.ChangeType, e.g. an int column into a long property.
                        var methodChangeType = targetType == typeof(Version)
                            ? typeof(DataReaderHelper).GetMethod(
                                nameof(DataReaderHelper.ConvertToVersion),
                                new[] { typeof(object), typeof(Type) })
                            : typeof(Convert).GetMethod(nameof(Convert.ChangeType),
                                new[] { typeof(object), typeof(Type) });
                        if (methodChangeType == null)
                            throw new Exception("Can't find method 'Convert.ChangeType'");

                        generator.EmitCall(OpCodes.Call, methodChangeType, null);

                        // Reference results are cast and value results unboxed; Castclass lets a
                        // null from ConvertToVersion pass through.
                        if (!targetType.IsValueType)
                        {
                            generator.Emit(OpCodes.Castclass, targetType);
                        }
                        else
                        {
                            generator.Emit(OpCodes.Unbox_Any, targetType);
                        }

                        if (targetType != property.PropertyType)
                        {
                            // c'tor for nullable
                            var ctorDesc = property.PropertyType.GetConstructor(new[] { targetType });
                            if (ctorDesc == null)
                                throw new Exception($"Can't find Nullable ctor for type '{targetType}'");

                            generator.Emit(OpCodes.Newobj, ctorDesc);
                        }
                    }
                }
                else
                {
                    // String targets accept any column type: the value goes to a local, and
                    // ToString is called through a constrained callvirt on its address, which
                    // works for value and reference types alike. E.g. a Guid column yields its
                    // default string form.
                    var localVar = generator.DeclareLocal(sourceType);
                    generator.Emit(OpCodes.Stloc, localVar);
                    generator.Emit(OpCodes.Ldloca_S, localVar);
                    generator.Emit(OpCodes.Constrained, sourceType);

                    var methodToString = typeof(object).GetMethod(nameof(ToString));
                    if (methodToString == null)
                        throw new Exception("Can't find method 'object.ToString'");

                    generator.EmitCall(OpCodes.Callvirt, methodToString, null);
                }

                // Whatever the branch produced (converted, wrapped or string) is above the item on
                // the stack, matching the setter call.
                generator.EmitCall(OpCodes.Callvirt, property.SetMethod, null);

                // skip assignment
                generator.MarkLabel(labelEnd);
            }
        }
        else
        {
            // direct assignment
            var readMethod = MethodMapper[sourceType];

            // IsDBNull check
            // if (reader.IsDBNull(i)) goto labelEnd; else ...
            generator.Emit(OpCodes.Ldarg_1);
            generator.Emit(OpCodes.Ldc_I4, ord);
            var labelEnd = generator.DefineLabel();

            generator.EmitCall(OpCodes.Callvirt, methodIsDBNull, null);
            generator.Emit(OpCodes.Brtrue_S, labelEnd);

            // item.Prop = reader.GetXXXX(i);
            generator.Emit(OpCodes.Ldloc, localItem);
            generator.Emit(OpCodes.Ldarg_1);
            generator.Emit(OpCodes.Ldc_I4, ord);
            generator.EmitCall(readMethod.IsStatic ? OpCodes.Call : OpCodes.Callvirt, readMethod, null);
            generator.EmitCall(OpCodes.Callvirt, property.SetMethod, null);

            // skip assignment
            generator.MarkLabel(labelEnd);
        }
    }

    /// <summary>
    /// AssemblyBuilderAccess.Run keeps the assembly in memory and executable only; every Build call
    /// reuses the same names, each time in a new assembly.
    /// </summary>
    private TypeBuilder GetTypeBuilder()
    {
        var typeSignature = "DataMapperTypeBuilder";
        var assemblyName = new AssemblyName(typeSignature);

        var assemblyBuilder = AssemblyBuilder.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
        var moduleBuilder = assemblyBuilder.DefineDynamicModule("MainModule");
        var typeBuilder = moduleBuilder.DefineType(typeSignature,
            TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.AutoClass |
            TypeAttributes.AnsiClass | TypeAttributes.BeforeFieldInit, null);

        // Only the interface is declared here; the matching Read method is added by
        // GenerateReadMethod before CreateType.
        typeBuilder.AddInterfaceImplementation(typeof(IDataMapperReader<TModel>));

        return typeBuilder;
    }

    // mapping between SqlDbType, SqlDataReader.Get functions as method info and method name
    private static readonly IDictionary<Type, MethodInfo> MethodMapper = new Dictionary<Type, MethodInfo>
    {
        { typeof(bool), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetBoolean))! },
        { typeof(byte), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetByte))! },
        { typeof(char), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetChar))! },
        { typeof(double), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetDouble))! },
        { typeof(decimal), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetDecimal))! },
        { typeof(float), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetFloat))! },
        { typeof(Guid), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetGuid))! },
        { typeof(short), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetInt16))! },
        { typeof(int), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetInt32))! },
        { typeof(long), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetInt64))! },
        { typeof(string), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetString))! },
        { typeof(DateTime), typeof(IDataRecord).GetMethod(nameof(IDataRecord.GetDateTime))! },
        { typeof(byte[]), typeof(DataReaderHelper).GetMethod(nameof(DataReaderHelper.ReadByteArray))! },
    };
}
