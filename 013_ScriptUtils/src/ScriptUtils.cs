/*
 * Groups what is known about a loaded assembly: ExAssemblyKey compares entries by code hash,
 * object type and infrastructure byte, UsageInspector carries three usage flags and property
 * lists, and ExAssembly joins an Assembly with its error state, key and usage data. An ExAssembly
 * counts as an error whenever it holds no Assembly.
 */
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Text;

using System.Reflection;

using Fluent;

namespace ScriptUtils
{
	public class ExAssemblyKey
	{

		public ExAssemblyKey(int CodeHash, byte ObjectType, byte Infrastructure) {
			this.CodeHash = CodeHash;
			this.ObjectType = ObjectType;
			this.Infrastructure = Infrastructure;
		}

		public int CodeHash {
			get;
		}
		public byte ObjectType {
			get;
		}
		public byte Infrastructure {
			get;
		}

		/// <summary>
		/// Null yields false; Equals(object) routes here, so any non-key object is unequal too.
		/// </summary>
		public bool Equals(ExAssemblyKey other) {
			return other != null &&
				   CodeHash == other.CodeHash &&
				   ObjectType == other.ObjectType &&
				   Infrastructure == other.Infrastructure;
		}

		public override bool Equals(object o) {
			return Equals(o as ExAssemblyKey);
		}
		public override int GetHashCode() {
			// Shifting Infrastructure keeps it from cancelling ObjectType: CodeHash 0, ObjectType
			// 1, Infrastructure 2 gives 1 ^ 512 = 513.
			return CodeHash ^ ObjectType ^ (Infrastructure << 8);
		}
	}

	public class UsageInspector
	{
		public List<string> props;
		public List<uint> iprops;

		public bool UseTags = true;
		public bool UseCProps = true;
		public bool UseCAttr = true;

		/// <summary>
		/// One flag sets all three switches; the property lists stay null.
		/// </summary>
		public UsageInspector(bool b = true) {
			UseTags = b;
			UseCProps = b;
			UseCAttr = b;
		}

	}



	public class ExAssembly
	{
		public ExAssemblyKey Key {
			get; private set;
		}
		public void SetKey(ExAssemblyKey key) {
			Key = key;
		}

		public Assembly Asm;
		public bool IsError;
		public string ErrorText;
		public int lineNumber;
		public UsageInspector Used;
		public bool cached;
		public bool CategoryExists;
		public long last_mhash;

		/// <summary>
		/// Error-only result: no Assembly, no key, both property lists null.
		/// </summary>
		public ExAssembly(string error = "") {
			Asm = null;
			IsError = true;
			Used = new UsageInspector();
			Used.props = null;
			Used.iprops = null;
			ErrorText = error;
		}

		public ExAssembly(Assembly asm, List<uint> p, bool tags = true, bool custom_prop = true, bool custom_attr = true) {
			Asm = asm;
			IsError = asm == null;
			ErrorText = string.Empty;
			Used = new UsageInspector();
			Used.iprops = p;
			Used.UseTags = tags;
			Used.UseCProps = custom_prop;
			Used.UseCAttr = custom_attr;
		}

		public ExAssembly(Assembly asm, UsageInspector ui) {
			Used = ui;
			Asm = asm;
			IsError = asm == null;
		}

	}
}
