/*
 * COM-visible outcome codes; Unknown is 0, the value of an unset field.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client;

[ComVisible(true)]
[Guid("C22A22B3-A4E6-4F32-88B3-204AE6E289A9")]
public enum ResponseState
{
	Unknown,
	Success,
	Failed,
	NoConnection,
	CallerNotFound,
	AssignmentGroupNotFound
}
