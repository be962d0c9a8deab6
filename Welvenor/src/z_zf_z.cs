/*
 * Compiles script source into a compiled method by lexing, parsing and walking the syntax tree
 * with a ScriptCompiler. Any exception in those stages makes the result null instead of
 * propagating. CompileSnippet wraps a bare statement in a class with one static function so it can
 * go through the same path.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Welvenor;
using antlr;

namespace Welvenor
{
    public class z_zf_z : Reserved
    {
        public z_hn_z CompileSnippet(string snippet)
        {
            snippet = snippet.Trim();
            // A trailing semicolon is added unless the snippet ends with one or with }, so x = 1
            // becomes x = 1;.
            if (!snippet.EndsWith(";") && !snippet.EndsWith("}"))
                snippet += ";";
            string src = string.Empty;
            src += "class dummy extends nil {\n";
            src += "static function dummy() {\n";
            src += snippet;
            src += "}\n";
            src += "}\n";
            z_hn_z code = this.CompileSource(src, false);
            return code;
        }

        public bool StatementCheck(string s)
        {
            // Unlike CompileSnippet, this passes true for install; it reports only whether a
            // method came back.
            return CompileSource(s, true) != null;
        }

        public z_hn_z CompileSource(string s, bool install)
        {
            string src = s + "\n";
            TextReader sr = new StringReader(src);
            VsLexer lex = new VsLexer(sr);
            VsParser par = new VsParser(lex);

            try
            {
               par.start();
            }
            catch (Exception)
            {
                return null;
            }

            CommonAST ast;
            try
            {
                ast = (CommonAST)par.getAST();
            }
            catch (Exception e)
            {
                e.ToString();
                return null;
            }
            VsWalker twg = new VsWalker();

            // Walk the Abstract Syntax Tree
            ScriptCompiler z_xp;
            try
            {
                z_xp = new ScriptCompiler(install, src);
                z_xp.Reset();
                twg.start(ast, z_xp);
                return z_xp.z_xv_z;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
