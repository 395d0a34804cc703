/*
 * Int-backed choice of output shape, with Objects as value 0.
 */
namespace VISoap.PSHelper {
using VISoap.Interpreters;

public enum PSCommanderResultMode : int {
	Objects,
	Grid,
	Text
}

}
