/*
 * Offers tracing hooks for method entry and exit, messages, assertions, arguments and variable
 * values. Nearly all of them carry the Conditional DEBUG attribute, so their calls drop out of
 * callers built without DEBUG. Only FinalizeTracing, AssignVariable and the private DumpData stay
 * in every build.
 */
using System.Diagnostics;

namespace Utilities
{
	public static class Tracer
	{
        static Tracer()
        {
        }

        public static void FinalizeTracing()
        {
        }

        [Conditional("DEBUG")]
        public static void LogMethodStart()
        {
        }

        [Conditional("DEBUG")]
        public static void LogMethodStart(int skipFrames)
        {
            // Captures, with file and line data, the frames one below, at and one above skipFrames
            // levels up from this method. With skipFrames 1, that is this method, its caller and
            // the caller's caller.
            StackFrame frame1 = new StackFrame(skipFrames - 1, true);
            StackFrame frame2 = new StackFrame(skipFrames, true);
            StackFrame frame3 = new StackFrame(skipFrames + 1, true);
        }

        [Conditional("DEBUG")]
        public static void LogMethodFinish()
        {
        }

        [Conditional("DEBUG")]
        public static void LogMethodFinish(int skipFrames)
        {
            StackFrame frame = new StackFrame(skipFrames, true);
        }

        [Conditional("DEBUG")]
        public static void LogPrint(PRINTMESSAGETYPE SeverityType, string Format, params object[] args)
        {
            // Frame 1 is the method that called LogPrint, captured with file and line data.
            StackFrame frame = new StackFrame(1, true);
        }

        [Conditional("DEBUG")]
        public static void LogMethodStart(string FileName, int LineNumber, string MethodName)
        {
        }

        [Conditional("DEBUG")]
        public static void LogCallerMethod(string FileName, int LineNumber, string MethodName)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogAssertion(string FileName, int LineNumber, bool AssertCondition, string AssertTag)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogPrint(string FileName, int LineNumber, PRINTMESSAGETYPE SeverityType, string Message)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogPrint(string FileName, int LineNumber, PRINTMESSAGETYPE SeverityType, string Format, params object[] args)
        {
       	}

		/// <summary>
		/// Not conditional, so the assignment happens in every build. It stores VarValue into
		/// Variable and returns it, so the call can stand inside an expression: x =
		/// AssignVariable(f, l, "y", ref y, 3) sets both y and x to 3.
		/// </summary>
		public static VarType AssignVariable<VarType>(string FileName, int LineNumber, string VarName, ref VarType Variable, VarType VarValue)
        {
			return (Variable = VarValue);
        }

        [Conditional("DEBUG")]
        public static void LogVariableAssignment(string FileName, int LineNumber, string VarName, string OldValue, string NewValue)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogVariableValue(string FileName, int LineNumber, string VarName, string Value)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogMethodArgs(string FileName, int LineNumber, params object[] args)
        {
       	}

        [Conditional("DEBUG")]
        public static void LogMethodFinish(string FileName, int LineNumber, string MethodName)
        {
        }

        private static string DumpData(string Data)
        {
            // Escapes angle brackets; "&lt" has no semicolon while "&gt;" does.
            return Data.Replace("<", "&lt").Replace(">", "&gt;");
        }

	}
}
