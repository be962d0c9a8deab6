/*
 * Compiles script text into a Program by lexing, parsing and walking the syntax tree into a
 * ProgramBuilder, returning null if any stage throws. Snippets are first wrapped as the body of a
 * static function in a generated class; StatementCheck treats a null result as failure.
 */
using System;
namespace Welvenor
{
    /// <summary>
    /// Summary description for Compiler.
    /// </summary>
    public class Compiler : Reserved
    {
        public Program CompileSnippet(String snippet)
        {
            snippet = snippet.Trim();
            // A snippet ending in neither ";" nor "}" gets ";" appended, so "x = 1" becomes "x =
            // 1;" before wrapping.
            if (!snippet.EndsWith(";") && !snippet.EndsWith("}"))
            {
                snippet += ";";
            }
            string jscold = "";
            jscold += "class dummy extends nil {\n";
            jscold += "static function dummy() {\n";
            jscold += snippet;
            jscold += "}\n";
            jscold += "}\n";

            // Passes false as the install flag for the wrapper class.
            Program p = CompileSource(jscold, false);
            return p;
        }

        public bool StatementCheck(string s)
        {
            // Compiles with install true; a failure in any stage yields false.
            return (CompileSource(s, true) != null);
        }

        public Program CompileSource(string script, bool install)
        {
            //Lexer
            antlr.CommonAST tree;
            String s = script + "\n";
            System.IO.TextReader sr = new System.IO.StringReader(s);
            VsLexer lexer = new VsLexer(sr);
            VsParser par = new VsParser(lexer);

            try
            {
                // Any parse exception becomes a null result rather than propagating.
                par.start();
            }
            catch (System.Exception)
            {
                return null;
            }

            try
            {
                tree = (antlr.CommonAST)(par.getAST());
            }
            catch (System.Exception e)
            {
                e.ToString();
                return null;
            }

            VsWalker walk = new VsWalker();
            ProgramBuilder builder;
            try
            {
                // The builder gets the newline-terminated text, not the raw script.
                builder = new ProgramBuilder(install, s);
                builder.Reset();
                walk.start(tree, builder);
                return builder.Program;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
