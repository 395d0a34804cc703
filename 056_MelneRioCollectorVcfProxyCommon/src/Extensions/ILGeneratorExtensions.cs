/*
 * Emits compact IL for loading constants, arguments and object references in generated methods.
 * Ldc_I4 and Ldarg choose the shortest encoding a value fits: a dedicated opcode for the smallest
 * values, then a short form with a one-byte operand, then the full-width form. LdcObject allocates
 * a GC handle that keeps the object reachable, bakes the handle's value into the IL as a constant,
 * and emits Ldobj to load a TObject from that address.
 */
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Vcf.Proxy.Common.Extensions;

public static class ILGeneratorExtensions
{
    public static void LdcObject<TObject>(this ILGenerator ilGenerator, TObject value) where TObject : class
    {
        var ptr = GCHandle.ToIntPtr(GCHandle.Alloc(value));

        // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the emitted constant
        // matches the pointer width.
        if (IntPtr.Size == 4)
            ilGenerator.Emit(OpCodes.Ldc_I4, ptr.ToInt32());
        else
            ilGenerator.Emit(OpCodes.Ldc_I8, ptr.ToInt64());

        ilGenerator.Emit(OpCodes.Ldobj, typeof(TObject));
    }

    internal static void Ldc_I4(this ILGenerator ilGenerator, int val)
    {
        switch (val)
        {
            case 0:
                ilGenerator.Emit(OpCodes.Ldc_I4_0);
                break;
            case 1:
                ilGenerator.Emit(OpCodes.Ldc_I4_1);
                break;
            case 2:
                ilGenerator.Emit(OpCodes.Ldc_I4_2);
                break;
            case 3:
                ilGenerator.Emit(OpCodes.Ldc_I4_3);
                break;
            case 4:
                ilGenerator.Emit(OpCodes.Ldc_I4_4);
                break;
            case 5:
                ilGenerator.Emit(OpCodes.Ldc_I4_5);
                break;
            case 6:
                ilGenerator.Emit(OpCodes.Ldc_I4_6);
                break;
            case 7:
                ilGenerator.Emit(OpCodes.Ldc_I4_7);
                break;
            case 8:
                ilGenerator.Emit(OpCodes.Ldc_I4_8);
                break;
            default:
                // Values outside 0 to 8 that fit a signed byte, such as -1 or 100, take the
                // one-byte operand form; 200 or -129 need the four-byte Ldc_I4.
                if (val >= sbyte.MinValue && val <= sbyte.MaxValue) ilGenerator.Emit(OpCodes.Ldc_I4_S, (sbyte)val);
                else ilGenerator.Emit(OpCodes.Ldc_I4, val);
                break;
        }
    }

    internal static void Ldarg(this ILGenerator ilGenerator, uint val)
    {
        switch (val)
        {
            case 0:
                ilGenerator.Emit(OpCodes.Ldarg_0);
                break;
            case 1:
                ilGenerator.Emit(OpCodes.Ldarg_1);
                break;
            case 2:
                ilGenerator.Emit(OpCodes.Ldarg_2);
                break;
            case 3:
                ilGenerator.Emit(OpCodes.Ldarg_3);
                break;
            default:
                // Indexes 4 to 255 use Ldarg_S with a byte operand. Larger indexes use Ldarg,
                // whose operand is two bytes, so the index is passed as a short.
                if (val <= byte.MaxValue)
                    ilGenerator.Emit(OpCodes.Ldarg_S, (byte)val);
                else
                    ilGenerator.Emit(OpCodes.Ldarg, (short)val);
                break;
        }
    }
}
