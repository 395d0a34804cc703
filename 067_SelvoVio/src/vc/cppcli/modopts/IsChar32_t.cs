/*
 * Empty internal class with no fields, methods or state, only its name.
 */
namespace vc.cppcli.modopts;

internal class IsChar32_t
{
}
