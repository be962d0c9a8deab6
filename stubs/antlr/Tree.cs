// A small stand-in for the ANTLR 2.7 C# runtime, written from this project's callers (the generated
// parsers and tree walkers, ParseNode and MethodNode). This file holds the tree side: AST nodes, the
// factory that builds them, the rule cursor ASTPair, the argument pack ASTArray and BitSet.

namespace antlr.collections
{
	/// <summary>
	/// A tree node linked to its first child and to its next sibling. Walkers compare nodes by
	/// reference.
	/// </summary>
	public interface AST
	{
		int Type { get; }
		void setType(int type);
		string getText();
		AST getFirstChild();
		AST getNextSibling();
		void setFirstChild(AST child);
		void setNextSibling(AST sibling);
		/// <summary>Appends a node (with its siblings) after the last child.</summary>
		void addChild(AST node);
	}
}

namespace antlr.collections.impl
{
	using antlr.collections;

	/// <summary>
	/// A set of token types (or characters) kept as 64-bit words: bit n is bit n&amp;63 of word n&gt;&gt;6.
	/// </summary>
	public class BitSet
	{
		private long[] bits;

		public BitSet(long[] bits)
		{
			this.bits = bits;
		}

		/// <summary>
		/// False for anything past the end of the words: the lexer asks about EOF_CHAR (0xFFFF) with
		/// sets shorter than that.
		/// </summary>
		public bool member(int n)
		{
			if (n < 0 || (n >> 6) >= bits.Length)
				return false;
			return (bits[n >> 6] & (1L << (n & 63))) != 0;
		}
	}

	/// <summary>
	/// The argument pack of ASTFactory.make: slot 0 is the root, the rest are the children. Null
	/// entries stand for absent parts.
	/// </summary>
	public class ASTArray
	{
		public AST[] array;
		public int size;

		public ASTArray(int capacity)
		{
			array = new AST[capacity];
		}

		public ASTArray add(AST node)
		{
			array[size++] = node;
			return this;
		}
	}
}

namespace antlr
{
	using antlr.collections;

	/// <summary>
	/// VsParser names the argument pack antlr.ASTArray; it is the same pack.
	/// </summary>
	public class ASTArray : antlr.collections.impl.ASTArray
	{
		public ASTArray(int capacity) : base(capacity)
		{
		}
	}

	/// <summary>
	/// The links of a tree node. Type and text are left to subclasses (CommonAST keeps them;
	/// ParseNode keeps its own), so the only abstract members are the three initialize overloads.
	/// </summary>
	public abstract class BaseAST : AST
	{
		private AST firstChild;
		private AST nextSibling;

		public virtual int Type
		{
			get { return 0; }
		}

		public virtual void setType(int type)
		{
		}

		public virtual string getText()
		{
			return "";
		}

		public AST getFirstChild()
		{
			return firstChild;
		}

		public AST getNextSibling()
		{
			return nextSibling;
		}

		public void setFirstChild(AST child)
		{
			firstChild = child;
		}

		public void setNextSibling(AST sibling)
		{
			nextSibling = sibling;
		}

		public void addChild(AST node)
		{
			if (node == null)
				return;
			if (firstChild == null)
			{
				firstChild = node;
				return;
			}
			AST last = firstChild;
			while (last.getNextSibling() != null)
				last = last.getNextSibling();
			last.setNextSibling(node);
		}

		public abstract void initialize(int type, string text);
		public abstract void initialize(AST node);
		public abstract void initialize(IToken token);
	}

	/// <summary>
	/// A node holding a type and a text.
	/// </summary>
	public class CommonAST : BaseAST
	{
		private int type;
		private string text;

		public override int Type
		{
			get { return type; }
		}

		public override void setType(int type)
		{
			this.type = type;
		}

		public override string getText()
		{
			return text;
		}

		public override void initialize(int type, string text)
		{
			this.type = type;
			this.text = text;
		}

		public override void initialize(AST node)
		{
			type = node.Type;
			text = node.getText();
		}

		public override void initialize(IToken token)
		{
			type = token.Type;
			text = token.getText();
		}
	}

	/// <summary>
	/// A CommonAST that also keeps the 1-based line and column of the token it was made from. Nodes
	/// that stand for no token (imaginary nodes) have -1 for both.
	/// </summary>
	public class LineNumberAST : CommonAST
	{
		private int line = -1;
		private int column = -1;

		public int Line
		{
			get { return line; }
		}

		public int Column
		{
			get { return column; }
		}

		public override void initialize(int type, string text)
		{
			base.initialize(type, text);
			line = column = -1;
		}

		public override void initialize(AST node)
		{
			base.initialize(node);
			LineNumberAST from = node as LineNumberAST;
			line = from != null ? from.line : -1;
			column = from != null ? from.column : -1;
		}

		public override void initialize(IToken token)
		{
			base.initialize(token);
			line = token.getLine();
			column = token.getColumn();
		}
	}

	/// <summary>
	/// The cursor of one rule while it builds its tree: the root so far and the last child added.
	/// </summary>
	public class ASTPair
	{
		public AST root;
		public AST child;

		/// <summary>
		/// Always a fresh, empty pair (no shared pool, so parsers on different threads never meet).
		/// </summary>
		public static ASTPair GetInstance()
		{
			return new ASTPair();
		}

		public static void PutInstance(ASTPair pair)
		{
		}

		public void advanceChildToEnd()
		{
			if (child == null)
				return;
			while (child.getNextSibling() != null)
				child = child.getNextSibling();
		}
	}

	/// <summary>
	/// Builds the parsers' trees. Every node it makes is a LineNumberAST, because ParseNode and
	/// MethodNode cast whole subtrees to it to find source positions.
	/// </summary>
	public class ASTFactory
	{
		public void setMaxNodeType(int max)
		{
		}

		public AST create(IToken token)
		{
			if (token == null)
				return null;
			LineNumberAST node = new LineNumberAST();
			node.initialize(token);
			return node;
		}

		public AST create(int type, string text)
		{
			LineNumberAST node = new LineNumberAST();
			node.initialize(type, text);
			return node;
		}

		/// <summary>
		/// Hangs the non-null children under the root in order. Each child keeps its own sibling
		/// list, and the next child goes after the end of that list. Without a root, the children
		/// are chained as a sibling list and the first one is returned.
		/// </summary>
		public AST make(antlr.collections.impl.ASTArray nodes)
		{
			AST root = nodes.array[0];
			AST tail = null;
			for (int i = 1; i < nodes.size; i++)
			{
				AST node = nodes.array[i];
				if (node == null)
					continue;
				if (root == null)
					root = node;
				else if (tail == null)
					root.setFirstChild(node);
				else
					tail.setNextSibling(node);
				tail = node;
				while (tail.getNextSibling() != null)
					tail = tail.getNextSibling();
			}
			return root;
		}

		/// <summary>
		/// Appends a child (with its siblings) to the rule's tree. Without a root yet, the child
		/// becomes the root, and later children become its siblings.
		/// </summary>
		public void addASTChild(ASTPair pair, AST child)
		{
			if (child == null)
				return;
			if (pair.root == null)
				pair.root = child;
			else if (pair.child == null)
				pair.root.addChild(child);
			else
				pair.child.setNextSibling(child);
			pair.child = child;
			pair.advanceChildToEnd();
		}

		/// <summary>
		/// Makes the node the rule's new root; what was collected so far becomes its children.
		/// </summary>
		public void makeASTRoot(ASTPair pair, AST root)
		{
			if (root == null)
				return;
			root.addChild(pair.root);
			pair.child = pair.root;
			pair.advanceChildToEnd();
			pair.root = root;
		}

		/// <summary>
		/// Copies a node and all its children, not its siblings. The copies keep type, text and
		/// position.
		/// </summary>
		public AST dupTree(AST node)
		{
			if (node == null)
				return null;
			LineNumberAST copy = new LineNumberAST();
			copy.initialize(node);
			AST last = null;
			for (AST c = node.getFirstChild(); c != null; c = c.getNextSibling())
			{
				AST cc = dupTree(c);
				if (last == null)
					copy.setFirstChild(cc);
				else
					last.setNextSibling(cc);
				last = cc;
			}
			return copy;
		}
	}
}
