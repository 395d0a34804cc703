/*
 * Error contract whose only member yields a string for logging.
 */
namespace Cyleno.Visoap {
public interface ITagsError {
	string GetLogStr();
}
}
