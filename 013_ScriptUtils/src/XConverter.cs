/*
 * Extension helpers that wrap strings and other objects as FlexString, wrap long and double values
 * as FlexNumber, and read a FlexNumber back as an int.
 */
namespace ScriptUtils;
internal static class XConverter
{
    public static FlexString ToXStr(this string str)
    {
        return new FlexString(str);
    }

    /// <summary>
    /// An existing FlexString is returned as is, not copied.
    /// </summary>
    public static FlexString ToXStr(this object str)
    {
        if (str is FlexString)
        {
            return (FlexString)str;
        }
        return new FlexString(str.ToString());
    }

    public static FlexNumber ToXInt(this long v)
    {
        return new FlexNumber(v);
    }

    public static FlexNumber ToXInt(this double v)
    {
        return new FlexNumber(v);
    }

    /// <summary>
    /// Casting truncates toward zero: 3.9 gives 3 and -3.9 gives -3.
    /// </summary>
    public static int ToInt(this FlexNumber v)
    {
        return (int)v.value;
    }
}
