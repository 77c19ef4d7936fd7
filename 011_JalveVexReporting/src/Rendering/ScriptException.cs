using System;
using System.CodeDom.Compiler;

namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Exception for script compilation errors
	/// </summary>
	public class ScriptException: Exception
	{
		private CompilerResults compilerResults;

		/// <summary>
		/// Make instance of script exception encapsulating compiler results
		/// </summary>
		/// <param name="compilerResults"></param>
		public ScriptException(CompilerResults compilerResults)
		{
			// No message is passed to the base class. The compiler errors are reached through
			// CompilerResults.
			this.compilerResults = compilerResults;
		}

		/// <summary>
		/// Return compiler results
		/// </summary>
		public CompilerResults CompilerResults
		{
			get
			{
				return compilerResults;
			}
		}
	}
}
