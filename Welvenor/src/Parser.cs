using System;
using System.IO;

namespace Welvenor
{
	/// <summary>
	/// Summary description for Interactive.
	/// </summary>
	public class Parser:Reserved
	{
		public 
		Parser()
		{
			


		}

		
		/// <summary>
		/// Wraps a snippet as the body of a static method in a throwaway class, so the full parser
		/// accepts it. A trailing ";" is added unless the snippet ends in ";" or "}". For example,
		/// "x = 1" becomes "x = 1;".
		/// </summary>
		public z_hn_z 
		CompileSnippet(string snippet)
		{
			snippet = snippet.Trim();
			if (!(snippet.EndsWith(";"))&&(!(snippet.EndsWith("}"))))
				snippet+=";";
			
			string s="";
			s+="class dummy extends nil {\n";
			s+="static function _dummy() {\n";
			s+= snippet;
			s+="}\n";
			s+="}\n";

			return CompileSource(s,false);
		}

		public bool 
		StatementCheck(string s)
		{
			// True only when the source parses and walks, with install set to true, and no loader
			// statement fails. A text of loader statements alone compiles no method, so the error
			// message decides rather than the returned method.
			Vm.ExceptionMessage(null);
			CompileSource(s,true);
			return Vm.ExceptionMessage() == null;
		}
		
		/// <summary>
		/// Returns null on any parser or walker failure. A newline is appended before lexing, and
		/// the same text is handed to ScriptCompiler.
		/// </summary>
		public z_hn_z
		CompileSource(string s,bool install)
		{
			
			string s2 = s + "\n";

			// instanciate l exer
			System.IO.TextReader  reader = new StringReader(s2);
			VsLexer        lexer  = new VsLexer(reader);

			// instanciate the parser and start the parse
			// using the lexer as token source
			VsParser       parser = new VsParser(lexer);

		
			try{

				parser.start();
			
				
				
			}
			catch(Exception x)
			{
				Vm.ExceptionMessage(x.Message);
				return null;    
			}

			antlr.CommonAST t;
			try{
				t= (antlr.CommonAST) parser.getAST();
			}
			catch(Exception x)
			{
				Vm.ExceptionMessage(x.Message);
				return null;
			}
			// now get a new tree parser
			VsWalker walker = new VsWalker();
		
			z_hn_z  result;

			

			try{	
				
				ScriptCompiler sinfo = new ScriptCompiler(install,s2);
				sinfo.Reset();
				walker.start(t,sinfo);		
				
				result = sinfo.lastMethod;
				
			}
			catch(Exception e)
			{
				Vm.ExceptionMessage(e.Message);
				return null;
			}
			
			return result;
		}
	}
}
