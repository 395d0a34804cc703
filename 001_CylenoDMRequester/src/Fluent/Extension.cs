/*
 * Default returns the receiving string unchanged and never reads the value argument.
 */
namespace Cyleno.DM.Requester.Fluent;
public static class Extension
{
    public static string Default<T>(this string name, T value) 
    {
	return name;
    }
}
