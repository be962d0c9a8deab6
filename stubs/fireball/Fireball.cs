// Stand-in for the parts of the Fireball.CodeEditor editor library (a customised build of it) that the
// Welvenor Developer IDE names. That library is served by no package registry, so this file gives only
// the names the IDE uses: the three imported namespaces, the syntax language enumeration, a syntax
// loader that does nothing, and the row event types of the editor's breakpoint events. It draws and
// highlights nothing.

using System;

namespace Fireball.Windows.Forms
{
	// Imported by Developer.cs; nothing of it is used. No type is declared here, so that no name of
	// this namespace clashes with a System.Windows.Forms type the importing files use.
}

namespace Fireball.CodeEditor.SyntaxFiles
{
	/// <summary>
	/// Syntax definitions the editor can load. ClassBrowser.Designer.cs sets the value 5 by number;
	/// it is taken here to be Vsc, the syntax of Welvenor scripts.
	/// </summary>
	public enum SyntaxLanguage
	{
		JavaScript = 0,
		Xml = 1,
		Cs = 2,
		Vsc = 5
	}

	public static class CodeEditorSyntaxLoader
	{
		/// <summary>
		/// Loads the syntax definition of lang into editor; called with a null editor to preload it.
		/// This stand-in has no syntax definitions, so it does nothing.
		/// </summary>
		public static void SetSyntax(object editor, SyntaxLanguage lang)
		{
		}
	}
}

namespace Fireball.Syntax
{
	/// <summary>
	/// A line of an editor's text.
	/// </summary>
	public class Row
	{
		private int index;

		public Row(int index)
		{
			this.index = index;
		}

		/// <summary>
		/// Zero-based line number.
		/// </summary>
		public int Index
		{
			get { return index; }
		}
	}

	public class RowEventArgs : EventArgs
	{
		private Row row;

		public RowEventArgs(Row row)
		{
			this.row = row;
		}

		public Row Row
		{
			get { return row; }
		}
	}

	public delegate void RowEventHandler(object sender, RowEventArgs e);
}
