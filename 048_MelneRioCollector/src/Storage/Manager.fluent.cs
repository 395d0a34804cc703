/*
 * Offers a fluent chain: Storage(manager), then Main() or Record(), then Storage(), which returns
 * the typed storage. Every node in a chain shares one Core that wraps the manager, passed along
 * through the protected Node(Node) constructor. Only the final Storage() call reads the manager's
 * lazy field, so the storage is created at that point if it does not exist yet. Public abstract
 * node types expose the chain while the private imp classes implement it.
 */
namespace MelneRio.Collector.Storage
{
	partial class Manager
	{
		public static class fluent
		{
			/// <summary>
			/// As a nested class, fluent can call Manager's private GetMain and GetRecord; Core and
			/// the nodes go through these helpers.
			/// </summary>
			private static Database.Corvus.Full.Storage GetMain(Manager manager)
				=> manager.GetMain();
			private static Database.Corvus.Record.Storage GetRecord(Manager manager)
				=> manager.GetRecord();

			public static node.Storage Storage(Manager manager)
				=> new imp.Storage(manager);

			private class Core
			{
				private readonly Manager _Manager;

				public Core(Manager manager)
				{
					this._Manager = manager;
				}

				public Database.Corvus.Full.Storage GetMain()
					=> fluent.GetMain(_Manager);

				public Database.Corvus.Record.Storage GetRecord()
					=> fluent.GetRecord(_Manager);
			}

			public static class node
			{
				public abstract class Node
				{
					private readonly Core _Core;

					/// <summary>
					/// The private constructor means the Core is set only through the two protected
					/// constructors below.
					/// </summary>
					private Node(Core core)
					{
						this._Core = core;
					}

					protected Node(Manager manager) : this(new Core(manager)) { }
					/// <summary>
					/// Reuses the earlier node's Core, so every node derived from one
					/// Storage(manager) call points at the same manager.
					/// </summary>
					protected Node(Node node) : this(node._Core) { }

					protected Database.Corvus.Full.Storage GetMain()
						=> _Core.GetMain();

					protected Database.Corvus.Record.Storage GetRecord()
						=> _Core.GetRecord();
				}

				/// <summary>
				/// Implements its own section interfaces with node.Main and node.Record as the
				/// result types, so each step's return type tells the caller which step comes next.
				/// </summary>
				public abstract class Storage : Node, section.Main<Main>, section.Record<Record>
				{
					public abstract Main Main();
					public abstract Record Record();

					protected Storage(Manager manager) : base(manager) { }
				}
				public abstract class Main : Node, section.Get<Database.Corvus.Full.Storage>
				{
					public abstract Database.Corvus.Full.Storage Storage();

					protected Main(Node node) : base(node) { }
				}
				public abstract class Record : Node, section.Get<Database.Corvus.Record.Storage>
				{
					public abstract Database.Corvus.Record.Storage Storage();

					protected Record(Node node) : base(node) { }
				}
			}

			private static class imp
			{
				public class Storage : node.Storage
				{
					public Storage(Manager manager) : base(manager) { }

					public override node.Main Main() { return new Main(this); }
					public override node.Record Record() { return new Record(this); }
				}
				public class Main : node.Main
				{
					public Main(node.Node node) : base(node) { }

					/// <summary>
					/// Evaluated on each call; nothing is cached in the node.
					/// </summary>
					public override Database.Corvus.Full.Storage Storage() { return GetMain(); }
				}
				public class Record : node.Record
				{
					public Record(node.Node node) : base(node) { }

					public override Database.Corvus.Record.Storage Storage() { return GetRecord(); }
				}
			}

			public static class section
			{
				/// <summary>
				/// T is constrained to the outer Storage base type, so Storage() can only yield a
				/// storage.
				/// </summary>
				public interface Get<T> where T : Storage
				{
					T Storage();
				}

				/// <summary>
				/// Node here is this interface's type parameter, constrained to fluent.node.Node.
				/// </summary>
				public interface Main<Node> where Node : fluent.node.Node
				{
					Node Main();
				}
				public interface Record<Node> where Node : fluent.node.Node
				{
					Node Record();
				}
			}

		}
	}
}
