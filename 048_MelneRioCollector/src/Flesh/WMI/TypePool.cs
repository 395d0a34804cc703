/*
 * Builds, caches and hands out CLR key types generated at run time with Reflection.Emit, one per
 * class description looked up by guid. Each generated type holds the class's key members as
 * properties backed by private fields, a constructor that fills them from a ManagementObject, a
 * parameterless constructor and an XML-ignored _Id field for serialization, and Equals and
 * GetHashCode over the same fields. Types live in one in-memory dynamic module per class version;
 * Key returns a type already in the module and otherwise emits it, recursing first into referenced
 * classes. A single process-wide instance is reached through Instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;
using System.Management;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using MelneRio.Collector.Common;

namespace MelneRio.Collector.Flesh.WMI
{
    public class TypePool : Component<TypePool>, IComponentProvision
    {
        string IComponentProvision.Name => m_ComponentName;

        private static readonly String           m_ComponentName        = nameof(TypePool);
        /// <summary>
        /// Volatile so the unlocked first read in Instance sees a fully constructed object.
        /// </summary>
        private static          volatile TypePool m_instance             = null;
        private static          Object           m_sync                 = new Object();
        /// <summary>
        /// Maps a member type to the CLR type of its generated field; a member type missing here,
        /// other than references, makes the lookup in Key throw KeyNotFoundException.
        /// </summary>
        private static          Dictionary<EMemberType, Type> m_MemberTypeToType = new Dictionary<EMemberType, Type>()
                                                                       {
                                                                           {EMemberType.eBoolean,         typeof(Boolean)       },
                                                                           {EMemberType.eString,          typeof(String)        },
                                                                           {EMemberType.eDateTime,        typeof(Int32)         },
                                                                           {EMemberType.eQWord,           typeof(UInt64)        },
                                                                           {EMemberType.eSingle_Hundreds, typeof(Int64)         },
                                                                           {EMemberType.eObject,          typeof(Object)        },
                                                                           {EMemberType.eSingleF,         typeof(Double)        },
                                                                           {EMemberType.eReference,       typeof(String)        }
                                                                       };
        /// <summary>
        /// Dynamic modules keyed by class version, so all classes of one version share a module and
        /// their type names must differ by scope and name.
        /// </summary>
        private                                      Dictionary<String, ModuleBuilder> m_modules              = new Dictionary<String, ModuleBuilder>(); 

        /// <summary>
        /// Serializes Key so two threads cannot both find a type missing and define it twice in the
        /// same module.
        /// </summary>
        private Object                               m_guard                = new object();

        private TypePool() { }

        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists yet, and the
        /// second check stops a thread that waited from creating another one.
        /// </summary>
        public static TypePool Instance
        {
            get
            {   
                if (m_instance == null)
                {
                    lock(m_sync)
                    {
                        if (m_instance == null)
                        { m_instance = new TypePool(); }
                    }
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Returns the module for the class's version, creating a run-only in-memory assembly and
        /// its module on first use; the assembly name is formed from the scope and version of the
        /// first class seen for that version.
        /// </summary>
        private ModuleBuilder Module(IClass Class)
        {
            String        name   = Class.Version;
            String        scope  = Class.Scope;
            ModuleBuilder module = null;

            lock(((ICollection)m_modules).SyncRoot)
            {                    
                if (m_modules.ContainsKey(name))
                { module = m_modules[name]; }
                else
                {
                    var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName($"{scope}_{name}"), AssemblyBuilderAccess.Run);

                    module = assembly.DefineDynamicModule("Classes");

                    m_modules.Add(name, module);
                }

                return module;
            }
        }

        /// <summary>
        /// Returns the key type for a class guid, emitting it on first request. The IL of the
        /// constructor, Equals and GetHashCode is written piece by piece inside one loop over the
        /// key members, and each body is closed after the loop.
        /// </summary>
        public Type Key(Guid @class)
        {
            Type type = null;

            // The lock is reentrant for the same thread, which lets the reference case below call
            // Key recursively while holding it.
            lock(m_guard)
            {
                IClass        Class       = Right.GetClassPool[@class];
                String        name        = $"{Class.Scope}.{Class.Name}";
                ModuleBuilder module      = Module(Class);

                // If the module already has a type with this scope-qualified name, it is returned
                // as is and no IL is emitted.
                type = module.GetType(name);

                if (type == null)
                {
                    TypeBuilder type_builder = module.DefineType(name, TypeAttributes.Public | TypeAttributes.Serializable);
                    // The public parameterless constructor lets XmlSerializer create instances
                    // when deserializing keys.
                    type_builder.DefineDefaultConstructor(MethodAttributes.Public);

                    #region Method - Equals
                    // Object.Equals(object), called virtually for reference fields so the
                    // generated Equals of the referenced key type runs.
                    MethodInfo objectEquals = (new object()).GetType().GetMethod("Equals", new Type[] {typeof(object)});

                    // Virtual without NewSlot, so this method overrides Object.Equals.
                    MethodBuilder method  = type_builder.DefineMethod("Equals", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Boolean), new  Type[] {typeof(Object)});
                    var           il      = method.GetILGenerator();

                    Label         eq_exit = il.DefineLabel();
                    // Local 0 holds the result and local 1 the argument cast to the generated
                    // type; the IL loads them by index, so their declaration order matters.
                    LocalBuilder  loc_ret = il.DeclareLocal(typeof(bool));
                    LocalBuilder  loc_x   = il.DeclareLocal(type_builder);

                    // The result starts as false, so every early branch to eq_exit returns false.
                    il.Emit(OpCodes.Ldc_I4_0);                 //. false
                    il.Emit(OpCodes.Stloc_0);                  //. <- loc_ret

                    il.Emit(OpCodes.Ldarg_1);                  //. (x, -> obj)
                    il.Emit(OpCodes.Isinst,      type_builder);//.  x
                    // An argument of another type, or null, gives null from isinst and leaves with
                    // false.
                    il.Emit(OpCodes.Brfalse_S,   eq_exit);//.exit

                    il.Emit(OpCodes.Ldarg_1);                  //. <- obj
                    il.Emit(OpCodes.Isinst,      type_builder);//.  x
                    il.Emit(OpCodes.Stloc_1);                  //. <-  loc_x
                    #endregion
                    
                    #region Method - GetHashCode
                    // GetHashCode starts with 17 on the stack; each key field later multiplies the
                    // running value by 23 and adds the field's own hash code.
                    ILGenerator hash     = type_builder.DefineMethod("GetHashCode", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Int32), new Type[] {}).GetILGenerator();
                    hash.Emit(OpCodes.Ldc_I4_S,        (sbyte)17);//.  seed
                    #endregion

                    #region Method - .ctor
                    // Constructor taking a ManagementObject: it calls object's constructor first,
                    // then copies each key member's value into its field as the loop appends it.
                    ILGenerator builder  = type_builder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new Type[] {typeof(ManagementObject)}).GetILGenerator();  
                    builder.Emit(OpCodes.Ldarg_0);                      //. this
                    builder.Emit(OpCodes.Call,   typeof(object).GetConstructor(Type.EmptyTypes));

                    #endregion

                    // Id
                    {
                        // _Id is public but carries XmlIgnore, so it never appears in the XML and
                        // takes no part in Equals or GetHashCode.
                        CustomAttributeBuilder attr = new CustomAttributeBuilder( typeof(XmlIgnoreAttribute).GetConstructor(Type.EmptyTypes), new Object[] {});
                        type_builder.DefineField("_Id", typeof(int), FieldAttributes.Public).SetCustomAttribute(attr);
                    }

                    foreach (IMember member in Class)
                    {
                        // Only key members whose source is neither eInstance nor ePerfMon become
                        // fields; any other member leaves no trace in the type.
                        if (member.isKey && member.Source != ESource.eInstance && member.Source != ESource.ePerfMon)
                        {
                            String  field_name = $@"m_{member.Name}";

                            Type field_type = null;
                            switch(member.Type)
                            {
                                case EMemberType.eReference:
                                  {
                                      // A reference member's field is typed as the referenced
                                      // class's own key type, which the recursive call builds and
                                      // creates first.
                                      field_type = Key((member as IMemberReference).Class);
                                  }
                                  break;
                                case EMemberType.eArray:
                                  {
                                      // Arrays are not supported
                                  }
                                  break;
                                default:
                                  {
                                      // For example, eQWord gives a UInt64 field and eDateTime an
                                      // Int32 field.
                                      field_type = m_MemberTypeToType[member.Type];
                                  }
                                  break;
                            }

                            FieldBuilder    field_builder    = type_builder.DefineField(field_name, field_type, FieldAttributes.Private);
                            // The property keeps the member's own name while the private backing
                            // field gets the m_ prefix, so the XML element names follow the member
                            // names.
                            PropertyBuilder property_builder = type_builder.DefineProperty(   member.Name, System.Reflection.PropertyAttributes.None, field_type, null);

                            // FamANDAssem and Family together set the same access bits as Public,
                            // so the accessors are public, which XmlSerializer needs in order to
                            // read and write the properties.
                            MethodAttributes method_attributes = MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig | MethodAttributes.SpecialName ;
                            String           get_string        = $"get_{member.Name}";
                            String           set_string        = $"set_{member.Name}";

                            #region Property - Get
                            // Getter: loads this and returns the backing field.
                            MethodBuilder    get_method  = type_builder.DefineMethod(get_string, method_attributes, field_type, Type.EmptyTypes);
                            var get_builder = get_method.GetILGenerator();

                            get_builder.Emit(OpCodes.Ldarg_0);          //. this
                            get_builder.Emit(OpCodes.Ldfld,   field_builder);
                            get_builder.Emit(OpCodes.Ret);              //. return
                            #endregion

                            #region Property - Set
                            // Setter: stores argument 1 in the backing field and returns void.
                            MethodBuilder    set_method  = type_builder.DefineMethod(set_string, method_attributes, null, new Type[] {field_type});
                            var set_builder = set_method.GetILGenerator();

                            set_builder.Emit(OpCodes.Ldarg_0);          //. this
                            set_builder.Emit(OpCodes.Ldarg_1);          //. value
                            set_builder.Emit(OpCodes.Stfld,   field_builder);
                            set_builder.Emit(OpCodes.Ret);              //. return
                            #endregion

                            property_builder.SetGetMethod(get_method);
                            property_builder.SetSetMethod(set_method);

                            #region .ctor() - Init field value
                            builder.Emit(OpCodes.Ldarg_0);                   //. this
                            builder.Emit(OpCodes.Ldarg_1);                   //. o
                            builder.Emit(OpCodes.Ldstr,      member.Name);   //. "member_name"
                            // Reads the member through the ManagementObject indexer by name,
                            // giving a boxed value or null.
                            builder.EmitCall(OpCodes.Callvirt, typeof(ManagementObject).GetMethod("get_Item"), null);

                            // Value types are unboxed, so the value must be a non-null boxed
                            // field_type or the constructor throws; reference types are cast, and
                            // null passes through.
                            if (field_type.IsValueType)
                            { builder.Emit(OpCodes.Unbox_Any, field_type); }
                            else
                            { builder.Emit(OpCodes.Castclass, field_type); }

                            builder.Emit(OpCodes.Stfld,   field_builder);
                            #endregion

                            #region Method - Equals
                                // Equals()
                                {
                                    // Strings use String equality, which is ordinal and treats two
                                    // nulls as equal; references use virtual Equals on this
                                    // instance's field; every other type compares raw stack
                                    // values.
                                    switch(member.Type)
                                    {
                                        case EMemberType.eString:
                                            {
                                                eq_x_load_this_field_equals_y_load_field_op_equalEqual();
                                                //. x.bastring == y.bastring
                                            }
                                            break;
                                        case EMemberType.eReference:
                                            {
                                                eq_x_load_this_field_equals_y_load_field_virtual_object_equals();
                                            }
                                            break;
                                        default:
                                            {
                                                eq_x_load_this_field_equals_y_load_field();
                                            }
                                            break;
                                    }
                                }

                                #region IL.Method
                                // Each helper is declared inside the loop body, so it captures
                                // this iteration's field_builder along with the shared il and
                                // eq_exit.
                                void eq_x_load_this_field_equals_y_load_field_op_equalEqual()
                                {
                                    // IL
                                    {
                                        il.Emit(OpCodes.Ldarg_0);                                       //. this
                                        il.Emit(OpCodes.Ldfld,      field_builder);
                                        il.Emit(OpCodes.Ldloc_1);                                       //. x   _Value
                                        il.Emit(OpCodes.Ldfld,      field_builder);                     //. x.bastring
                                        il.EmitCall(OpCodes.Call,   typeof(String).GetMethod("op_Equality", new Type[]{typeof(string), typeof(string)}), null);
                                        il.Emit(OpCodes.Brfalse_S,  eq_exit);                           //        != ny exit
                                    }
                                }
                                #endregion

                                #region IL.Method
                                void eq_x_load_this_field_equals_y_load_field_virtual_object_equals()
                                {
                                    // IL
                                    {
                                        il.Emit(OpCodes.Ldarg_0);                                       //. this
                                        il.Emit(OpCodes.Ldfld,      field_builder);
                                        il.Emit(OpCodes.Ldloc_1);                                       //. x   _Value
                                        il.Emit(OpCodes.Ldfld,      field_builder);                     //. x.bastring
                                        il.EmitCall(OpCodes.Callvirt,objectEquals, null);
                                        il.Emit(OpCodes.Brfalse_S,  eq_exit);                           //        != ny exit
                                    }
                                }
                                #endregion

                                #region IL.Method
                                // bne.un branches when the values differ or are unordered, so
                                // numbers compare by value, a NaN double never equals itself, and
                                // an Object field compares by reference.
                                void eq_x_load_this_field_equals_y_load_field()
                                {
                                    // IL
                                    {
                                        il.Emit(OpCodes.Ldarg_0);                                       //. this
                                        il.Emit(OpCodes.Ldfld,      field_builder);
                                        il.Emit(OpCodes.Ldloc_1);                                       //. x   _Value
                                        il.Emit(OpCodes.Ldfld,      field_builder);                     //. x.bastring
                                        il.Emit(OpCodes.Bne_Un_S,   eq_exit);                           //.     != exit
                                    }
                                }
                                #endregion
                            #endregion

                            #region Method - GetHashCode
                            {
                                // Worked example with two key fields whose hash codes are 5 and 7:
                                // (17*23+5)*23+7 = 9115. Mul and add do not check overflow, so
                                // large values wrap around.
                                hash.Emit(OpCodes.Ldc_I4_S,   (sbyte)23);
                                hash.Emit(OpCodes.Mul);

                                hash.Emit(OpCodes.Ldarg_0);                 //. this
                                // A value-type field is called through its address, without
                                // boxing, using that type's own GetHashCode; a reference field is
                                // called virtually.
                                if (field_type.IsValueType)
                                {
                                    hash.Emit  (OpCodes.Ldflda,     field_builder);
                                    hash.EmitCall(OpCodes.Call, field_type.GetMethod("GetHashCode"), null);
                                }
                                else
                                {
                                    hash.Emit    (OpCodes.Ldfld,      field_builder);
                                    hash.EmitCall(OpCodes.Callvirt,   typeof(object).GetMethod("GetHashCode"), null);
                                }

                                hash.Emit(OpCodes.Add);
                            }
                            #endregion
                        }

                    }

                    #region Method - .ctor
                    // The constructor, Equals and GetHashCode bodies stayed open while fields were
                    // appended and are closed here, after every key member.
                    builder.Emit   (OpCodes.Ret);                       //. exit constructor
                    #endregion

                    #region Method - Equals
                    // Reached only when no field comparison branched out, so the result becomes
                    // true.
                    il.Emit(OpCodes.Ldc_I4_1);                          //. true
                    il.Emit(OpCodes.Stloc_0);                           //. <- loc_ret

                    // All false exits jump here, past the store of true.
                    il.MarkLabel(eq_exit);

                    il.Emit(OpCodes.Ldloc_0);                           //. <- loc_ret

                    il.Emit(OpCodes.Ret);                               //. return loc_ret bool=false, bool=true
                    #endregion
                    
                    #region Method - GetHashCode
                    // With no key fields the method returns the seed 17.
                    hash.Emit       (OpCodes.Ret);              //. return hash
                    #endregion

                    type = type_builder.CreateType();

                }
            }

            return type;
        }
    }
}
