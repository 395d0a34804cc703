using System.CodeDom.Compiler;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Emit;
using System.Reflection;
using System.CodeDom;
using System.IO;
using System.Linq;

namespace ScriptUtils
{
	class RoslynCodeProvider: ICodeCompiler
	{
		public CompilerResults CompileAssemblyFromSourceBatch(CompilerParameters options, string[] sources)
		{
			var refs = options.ReferencedAssemblies.Cast<string>().Select(x => MetadataReference.CreateFromFile(x)).ToList();

			// For each assembly this library references, loads it to find the file it comes from
			// and adds that file as a reference.
			Assembly.GetExecutingAssembly().GetReferencedAssemblies().ToList().ForEach(a => refs.Add(MetadataReference.CreateFromFile(Assembly.Load(a).Location)));

			// The compiled assembly is named after the file-name part of OutputAssembly.
			CSharpCompilation compilation = CSharpCompilation.Create(
				Path.GetFileName(options.OutputAssembly),
				sources.Select(x => CSharpSyntaxTree.ParseText(x)),
				refs,
				new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));


			CompilerResults results = new CompilerResults(new TempFileCollection());
			Stream s;
			if(!options.GenerateInMemory)
			{
				s = new FileStream(options.OutputAssembly, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			}
			else
			{
				s = new MemoryStream();
			}

			EmitResult compilationResult = compilation.Emit(s);

			// Only errors and warnings promoted to errors are reported; plain warnings are not
			// copied into the results.
			var diags = from diagnostic in compilationResult.Diagnostics where diagnostic.IsWarningAsError || diagnostic.Severity == DiagnosticSeverity.Error select diagnostic;
			foreach (var diag in diags)
			{
				// Roslyn line and column positions are zero-based and are passed through
				// unchanged.
				var error = new CompilerError(diag.Location.SourceTree?.FilePath, diag.Location.GetLineSpan().StartLinePosition.Line, diag.Location.GetLineSpan().StartLinePosition.Character, diag.Id, diag.GetMessage());
				results.Errors.Add(error);
			}

			if (compilationResult.Success)
			{
				// Either stream kind is rewound and read back whole, so the assembly is loaded
				// from bytes whether or not a file was written.
				s.Flush();
				s.Seek(0, SeekOrigin.Begin);
				var outputAssemblyBytes = new byte[s.Length];
				s.Read(outputAssemblyBytes, 0, outputAssemblyBytes.Length);
				results.CompiledAssembly = Assembly.Load(outputAssemblyBytes);
			}

			// The stream is disposed on both success and failure, which closes the output file
			// when one was opened.
			s.Dispose();
			return results;
		}
		CompilerResults ICodeCompiler.CompileAssemblyFromDom(CompilerParameters options, CodeCompileUnit compilationUnit)
		{
			throw new System.NotImplementedException();
		}

		CompilerResults ICodeCompiler.CompileAssemblyFromDomBatch(CompilerParameters options, CodeCompileUnit[] compilationUnits)
		{
			throw new System.NotImplementedException();
		}

		CompilerResults ICodeCompiler.CompileAssemblyFromFile(CompilerParameters options, string fileName)
		{
			throw new System.NotImplementedException();
		}

		CompilerResults ICodeCompiler.CompileAssemblyFromFileBatch(CompilerParameters options, string[] fileNames)
		{
			throw new System.NotImplementedException();
		}

		CompilerResults ICodeCompiler.CompileAssemblyFromSource(CompilerParameters options, string source)
		{
			return CompileAssemblyFromSourceBatch(options, new string[] {source});
		}

		CompilerResults ICodeCompiler.CompileAssemblyFromSourceBatch(CompilerParameters options, string[] sources)
		{
			return CompileAssemblyFromSourceBatch(options, sources);
		}
	}
}
