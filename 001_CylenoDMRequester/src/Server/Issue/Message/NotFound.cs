/*
 * Groups three not-found issues, for a class, an instance and a method, as nested types. Each one
 * builds its own private Message in its constructor, with or without text. Each forwards the
 * message, the solution lookup and resolution to that Message, so all three share the message
 * issue behaviour while deriving from distinct public types.
 */
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Message;

namespace Cyleno.DM.Requester.Server.Issue.Message;

internal abstract class NotFound
{
	/// <summary>
	/// Abstract with a protected constructor, so the outer type cannot be created directly and
	/// serves only as a container for the nested classes.
	/// </summary>
	protected NotFound()
	{
	}

	#region ClassNotFound
	public class Class: Issues.Message.NotFound.Class
	{
		private readonly Message _Message;
		public Class()
		{
			_Message = new();
		}

		public Class(string message)
		{
			_Message = new(message);
		}

		internal override Task<Solution> Solution()
		{
			return _Message.Solution();
		}

		public override string Message => _Message.Message;

		public override Task Resolve(Solution solution)
		{
			return _Message.Resolve(solution);
		}
	}
	#endregion ClassNotFound

	#region InstanceNotFound
	public class Instance: Issues.Message.NotFound.Instance
	{
		private readonly Message _Message;
		public Instance()
		{
			_Message = new();
		}

		public Instance(string message)
		{
			_Message = new(message);
		}

		internal override Task<Solution> Solution()
		{
			return _Message.Solution();
		}

		public override string Message => _Message.Message;
		public override Task Resolve(Solution solution)
		{
			return _Message.Resolve(solution);
		}
	}
	#endregion InstanceNotFound

	#region MethodNotFound
	public class Method: Issues.Message.NotFound.Method
	{
		private readonly Message _Message;
		public Method()
		{
			_Message = new();
		}

		public Method(string message)
		{
			_Message = new(message);
		}

		internal override Task<Solution> Solution()
		{
			return _Message.Solution();
		}

		public override string Message => _Message.Message;
		public override Task Resolve(Solution solution)
		{
			return _Message.Resolve(solution);
		}
	}
	#endregion MethodNotFound
}
