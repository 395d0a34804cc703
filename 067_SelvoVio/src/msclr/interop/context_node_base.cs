/*
 * Base for the marshaling helpers, holding a single static flag, _Needs_Context, set to true.
 */
namespace msclr.interop;

internal class context_node_base
{
	public static bool _Needs_Context = true;
}
