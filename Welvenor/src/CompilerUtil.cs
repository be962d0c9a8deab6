using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace Welvenor {
	/// <summary>
	/// Turns literals, selectors and variable names into bytecode operand codes. Well-known values
	/// and selectors get fixed codes. Everything else gets a code derived from its position in the
	/// literals list or from the temp counter.
	/// </summary>
	public class CompilerUtil : ParseNode { // Codegen
		
		/* Instance variables... */
		private VBehavior classBuilder; // the originating ClassBuilder
		private List<VObject> literals; // index=position in literals
		private Dictionary<VObject, LiteralNode> literalOperands; // Literal objects => LiteralOperands
		private int tempCount; // next offset in the TempVector
		private Dictionary<z_gs_z, ParseNode> temporaries; // Symbol => TempNode
		private Dictionary<z_gs_z, ParseNode> selectorNodes; // Symbol => selector MessageNode or literal variable node
		private static Dictionary<z_gs_z, ParseNode> specialTemps; // Symbol => pre-allocated TempNodes
		private bool deferAllLiterals; // whether all literals are deferred
		
		/* static constructors... */
		/** execute assorted statements after the class is loaded */
		static CompilerUtil() {
			// selectors:
			Vm.StdSelectorAdd(z_hs_z.Intern("+:1"));
			// Each symbol here is the selector name, a colon and the argument count, so "at:put:"
			// with two arguments becomes "at:put::2". SendOperand builds the same form, so these keys
			// must keep it.
			Vm.StdSelectorSubtract(z_hs_z.Intern("-:1"));
			Vm.StdSelectorLt(z_hs_z.Intern("<:1"));
			Vm.StdSelectorGt(z_hs_z.Intern(">:1"));
			Vm.StdSelectorLe(z_hs_z.Intern("<=:1"));
			Vm.StdSelectorGe(z_hs_z.Intern(">=:1"));
			Vm.StdSelectorEq(z_hs_z.Intern("=:1"));
			Vm.StdSelectorNe(z_hs_z.Intern("~=:1"));
			Vm.StdSelectorMultiply(z_hs_z.Intern("*:1"));
			Vm.StdSelectorDivide(z_hs_z.Intern("/:1"));
			Vm.StdSelectorMod(z_hs_z.Intern("\\\\:1"));
			Vm.StdSelectorDivideInt(z_hs_z.Intern("//:1"));
			Vm.StdSelectorBitAnd(z_hs_z.Intern("bitAnd::1"));
			Vm.StdSelectorBitOr(z_hs_z.Intern("bitOr::1"));
			Vm.StdSelectorAt(z_hs_z.Intern("at::1"));
			Vm.StdSelectorAtPut(z_hs_z.Intern("at:put::2"));
			Vm.StdSelectorEquals(z_hs_z.Intern("==:1"));
			Vm.StdSelectorClass(z_hs_z.Intern("class:0"));
			Vm.StdSelectorBlockCopy(z_hs_z.Intern("blockCopy:1"));
			Vm.StdSelectorValue(z_hs_z.Intern("value:0"));
			Vm.StdSelectorValueArg(z_hs_z.Intern("value::1"));
			Vm.StdSelectorValueWithArguments(z_hs_z.Intern("valueWithArguments::1"));
			Vm.StdSelectorPerform(z_hs_z.Intern("perform::1"));
			Vm.StdSelectorPerformArg(z_hs_z.Intern("perform:with::2"));
			Vm.StdSelectorPerformWithArguments(z_hs_z.Intern("perform:withArguments::2"));
			Vm.SubclassSelector(z_hs_z.Intern("subclass:instanceVariableNames:classVariableNames::3"));
			Vm.SubclassSelectorMapped(z_hs_z.Intern("subclass:instanceVariableNames:classVariableNames:mapToType::4"));
			// These codes must agree with the fixed literal operands in z_sc_z: 115, 114 and 113
			// are used for nil, false and true in both places.
			specialTemps = new Dictionary<z_gs_z, ParseNode>(); // Symbol => TempNode
			z_gs_z symbol;
			symbol = z_hs_z.Intern("self");
			z_hs_z.z_rl_z = symbol;
			specialTemps[symbol] = ParseNode.selfNode = new VariableNode(symbol, 112, null);
			specialTemps[symbol = z_hs_z.Intern("thisContext")] = ParseNode.thisContextNode = new VariableNode(symbol, 137, null);
			specialTemps[symbol = z_hs_z.Intern("super")] = ParseNode.superNode = new VariableNode(symbol, 133, null);
			specialTemps[symbol = z_hs_z.Intern("nil")] = ParseNode.nilNode = new VariableNode(symbol, 115, null);
			specialTemps[symbol = z_hs_z.Intern("false")] = ParseNode.falseNode = new VariableNode(symbol, 114, null);
			specialTemps[symbol = z_hs_z.Intern("true")] = ParseNode.trueNode = new VariableNode(symbol, 113, null);
		} // CompilerUtil()
		
		/* instance constructors... */
		/** Initialize a new codegen for the given class. */
		public CompilerUtil(VBehavior cclass) {
			// All per-class setup happens in z_rr_z, so calling it again re-initializes this
			// instance for another class.
			z_rr_z(cclass);
		} // CompilerUtil()
		
		/* instance methods... */
		/** Return the literals collected so far as an array. */
		public VObject[] z_rs_z() {
			// When all literals are deferred, the class builder itself becomes a literal:
			if (deferAllLiterals) {
				// z_rt_z skips objects already in the list, so calling this method more than once
				// adds the class builder only once.
				z_rt_z(classBuilder);
			} // if
			// Copy the literals array:
			VObject[] aLiterals = new VObject[literals.Count];
			// The copy means later additions to the list do not show up in an array already handed
			// out.
			for (int i = 0; i < literals.Count; ++i) {
				aLiterals[i] = literals[i];
			} // for i
			// All done:
			return aLiterals;
		} // z_rs_z()
		
		//--- Literal handling...
		
		/** Compose and return a Literal operand that denotes the given object as a literal in our final byte code. */
		public LiteralNode LiteralOperand(VObject aLiteral) {
			// Without an explicit flag, literals are deferred and not yet placed in the literals
			// list.
			return LiteralOperand(aLiteral, true);
		} // LiteralOperand()
		
		/** Compose (or re-use) and return a Literal operand that denotes the given object as a literal in our final byte code. */
		public LiteralNode LiteralOperand(VObject aLiteral, bool deferred) {
			// Is there an existing Literal operand (so that we reuse that instance)?
			LiteralNode literalOperand;
			// An existing operand is returned whatever the deferred flag says. An operand first
			// made deferred keeps its -1 offset when it is asked for again without deferral.
			if (literalOperands.TryGetValue(aLiteral, out literalOperand)) {
				return literalOperand;
			} // if
			// Create a new Literal operand:
			if (deferred) {
				// Defer assigning an offset...
				literalOperand = new LiteralNode(aLiteral, -1); // deferred
			}
			else {
				// The literal is placed in the list now, and its code comes from its position:
				// position 0 gives 32, position 5 gives 37, and position 40 gives 808.
				literalOperand = z_ru_z(aLiteral, z_rt_z(aLiteral));
			} // if
			literalOperands[aLiteral] = literalOperand; // put into the map
			return literalOperand;
		} // LiteralOperand()
		
		/** Compose (or re-use) and return a send operand for the given selector, qualified by its number of arguments. */
		public MethodCallExpression SendOperand(z_gs_z aSelector, int numargs) {
			// Is there an existing selector node (so that we reuse that instance)?
			ParseNode aNode;
			string aSelectorStr = aSelector.ToString();
			z_gs_z selectorSymb;
			// A selector without a colon gets ":" and the argument count appended, so "+" with 1
			// becomes "+:1" and matches the fixed entry. A selector that already contains a colon
			// is used as given and numargs is ignored, so keyword selectors must arrive already
			// qualified.
			if (!aSelectorStr.Contains(":")) {
				aSelectorStr = aSelectorStr + ":" + numargs;
				selectorSymb = z_hs_z.Intern(aSelectorStr);
			}
			else selectorSymb = aSelector;
			// This map also holds variable lookup nodes from z_sa_z. The cast assumes the entry
			// under this symbol is a message node.
			if (selectorNodes.TryGetValue(selectorSymb, out aNode)) {
				return (MethodCallExpression)aNode; // reuse
			} // if
			// z_rv_z also appends the selector to the literals list, so each new selector uses up
			// a literal position.
			aNode = z_rv_z(selectorSymb);
			selectorNodes[selectorSymb] = aNode; // remember for reuse
			return (MethodCallExpression)aNode;
		} // SendOperand()
		
		/** Allocate a new temporary for the given name at the given scope level and register it. */
		public ParseNode z_rw_z(string name, int level, ParseNode initvalue) {
			z_gs_z aName;
			ParseNode node; 
			// The key carries the scope level, so "x" at level 2 is stored as "x_2". The same name
			// at different levels gives separate temporaries.
			aName = z_hs_z.Intern(name + "_" + level);
			node = z_rx_z(aName, initvalue);
			temporaries[aName] = node;
			return node;
		} // z_rw_z()
		
		/** Find the node which corresponds to the given name.
			Instance variables are found by their plain name; a capitalized name
			denotes a literal variable reference. Otherwise the temporaries are
			searched from the given level down to 0; if nothing is found, a new
			temporary without initial value is created at the given level. */
		public ParseNode z_ry_z(string name, int level) {
			// Is there an existing one (so that we reuse that instance)?
			ParseNode node;
			VObject literalObject = null;
			z_gs_z nameSymb = z_hs_z.Intern(name);
			// Instance variables stored under their plain name (those of the built-in classes, such
			// as Class's name) are found before capitalized-name handling, unless an argument or
			// temporary of that name at this level shadows them.
			if (!temporaries.ContainsKey(z_hs_z.Intern(name + "_" + level)) && temporaries.TryGetValue(nameSymb, out node)) {
				return node;
			} // if
			// An empty name throws IndexOutOfRangeException here.
			if (char.IsUpper(name[0])) {
				// A fresh object is made on every call, but z_sa_z reuses the node already stored
				// under this name. Only the object from the first reference reaches the literals
				// list.
				literalObject = new DictionaryObject(nameSymb);
				return z_sa_z(literalObject, nameSymb);
			} // if
			// The search runs from the innermost level outward, so a temporary at a deeper level
			// shadows one with the same name further out.
			for (int i=level; i >= 0; i--) {
				nameSymb = z_hs_z.Intern(name + "_" + i);
				if (temporaries.TryGetValue(nameSymb, out node)) {
					return node;
				} // if
			} // for
			// A global of that name (a file's top-level var, see ScriptCompiler.LoaderStatement):
			nameSymb = z_hs_z.Intern(name);
			if (Vm.SystemDictionary().ContainsKey(nameSymb)) return z_sa_z(new DictionaryObject(nameSymb), nameSymb);
			// Not found, so create a new temporary, initialized to nil:
			return z_rw_z(name, level, null); // No initvalue, we assume it gets initialized at runtime!!
		} // z_ry_z()
		
		/** Compose (or re-use) and return a node representing a variable lookup ("push variable value") through the given literal reference. */
		public ParseNode z_sa_z(VObject aRef, z_gs_z aName) {
			// Is there an existing one (so that we reuse that instance)?
			ParseNode aNode;
			// Variable nodes share this map with selector nodes, keyed by the plain name symbol.
			if (selectorNodes.TryGetValue(aName, out aNode)) {
				return aNode;
			} // if
			// Compose a new one:
			aNode = z_sb_z(aName, aRef);
			selectorNodes[aName] = aNode; // remember for reuse
			return aNode;
		} // z_sa_z()
		
		/** Initialize a new CodeGenProcessor for the given ClassBuilder. This is where
			we set up our Collections, populate our Literals Dictionary with the
			values that can be denoted in the byte code as direct numerical
			references (loadliteral instructions like 112) and register the
			instance variables. */
		public void z_rr_z(VBehavior cclass) {
			// Set cclass to be the ClassBuilder:
			classBuilder = cclass;
			// Initialize our Collections:
			literals = new List<VObject>();
			// Literals and the temp counter start fresh. z_sc_z then rebuilds the maps, and it
			// must run before the loop below writes into temporaries.
			tempCount = 0;
			deferAllLiterals = false;
			// Initialize our instance entities:
			z_sc_z();
			// Starting at -1 with pre-increment gives the first instance variable offset 0.
			int offset = -1;
			foreach (string name in cclass.GetInstanceVariablesAll()) {
				z_gs_z nameSymb = z_hs_z.Intern(name);
				// Instance variables are numbered in the order GetInstanceVariablesAll returns
				// them, including inherited ones if that list has them.
				temporaries[nameSymb] = NewInstanceVariableNode(nameSymb, ++offset);
			} // foreach name
		} // z_rr_z()
		
		/** Initialize our instance entities. */
		public void z_sc_z() {
			// Initialize our Collections:
			literalOperands = new Dictionary<VObject, LiteralNode>(); // map from literal objects to push-instruction operands
			// These constants get fixed codes 113 to 119 and never enter the literals list, so
			// they use up no literal position.
			literalOperands[Vm.FalseObject()] = new LiteralNode(Vm.FalseObject(), 114);
			literalOperands[Vm.MinusOneObject()] = new LiteralNode(Vm.MinusOneObject(), 116);
			literalOperands[Vm.NilObject()] = new LiteralNode(Vm.NilObject(), 115);
			literalOperands[Vm.OneObject()] = new LiteralNode(Vm.OneObject(), 118);
			literalOperands[Vm.TrueObject()] = new LiteralNode(Vm.TrueObject(), 113);
			literalOperands[Vm.TwoObject()] = new LiteralNode(Vm.TwoObject(), 119);
			literalOperands[Vm.ZeroObject()] = new LiteralNode(Vm.ZeroObject(), 117);
			selectorNodes = new Dictionary<z_gs_z, ParseNode>(); // map from string to known selectors
			// These keys only match if the static constructor has already created the symbols that
			// the Vm.StdSelector getters return.
			selectorNodes[Vm.StdSelectorAdd()] = new MethodCallExpression(Vm.StdSelectorAdd(), 176);
			selectorNodes[Vm.StdSelectorSubtract()] = new MethodCallExpression(Vm.StdSelectorSubtract(), 177);
			selectorNodes[Vm.StdSelectorLt()] = new MethodCallExpression(Vm.StdSelectorLt(), 178);
			selectorNodes[Vm.StdSelectorGt()] = new MethodCallExpression(Vm.StdSelectorGt(), 179);
			selectorNodes[Vm.StdSelectorLe()] = new MethodCallExpression(Vm.StdSelectorLe(), 180);
			selectorNodes[Vm.StdSelectorGe()] = new MethodCallExpression(Vm.StdSelectorGe(), 181);
			selectorNodes[Vm.StdSelectorEq()] = new MethodCallExpression(Vm.StdSelectorEq(), 182);
			selectorNodes[Vm.StdSelectorNe()] = new MethodCallExpression(Vm.StdSelectorNe(), 183);
			selectorNodes[Vm.StdSelectorMultiply()] = new MethodCallExpression(Vm.StdSelectorMultiply(), 184);
			selectorNodes[Vm.StdSelectorDivide()] = new MethodCallExpression(Vm.StdSelectorDivide(), 185);
			selectorNodes[Vm.StdSelectorMod()] = new MethodCallExpression(Vm.StdSelectorMod(), 186);
			selectorNodes[Vm.StdSelectorDivideInt()] = new MethodCallExpression(Vm.StdSelectorDivideInt(), 189);
			selectorNodes[Vm.StdSelectorBitAnd()] = new MethodCallExpression(Vm.StdSelectorBitAnd(), 190);
			selectorNodes[Vm.StdSelectorBitOr()] = new MethodCallExpression(Vm.StdSelectorBitOr(), 191);
			selectorNodes[Vm.StdSelectorAt()] = new MethodCallExpression(Vm.StdSelectorAt(), 192);
			selectorNodes[Vm.StdSelectorAtPut()] = new MethodCallExpression(Vm.StdSelectorAtPut(), 193);
			selectorNodes[Vm.StdSelectorEquals()] = new MethodCallExpression(Vm.StdSelectorEquals(), 198);
			selectorNodes[Vm.StdSelectorClass()] = new MethodCallExpression(Vm.StdSelectorClass(), 199);
			selectorNodes[Vm.StdSelectorBlockCopy()] = new MethodCallExpression(Vm.StdSelectorBlockCopy(), 200);
			selectorNodes[Vm.StdSelectorValue()] = new MethodCallExpression(Vm.StdSelectorValue(), 201);
			selectorNodes[Vm.StdSelectorValueArg()] = new MethodCallExpression(Vm.StdSelectorValueArg(), 202);
			selectorNodes[Vm.StdSelectorValueWithArguments()] = new MethodCallExpression(Vm.StdSelectorValueWithArguments(), 203);
			selectorNodes[Vm.StdSelectorPerform()] = new MethodCallExpression(Vm.StdSelectorPerform(), 204);
			selectorNodes[Vm.StdSelectorPerformArg()] = new MethodCallExpression(Vm.StdSelectorPerformArg(), 205);
			selectorNodes[Vm.StdSelectorPerformWithArguments()] = new MethodCallExpression(Vm.StdSelectorPerformWithArguments(), 206);
			// Replacing temporaries here drops any instance variables registered earlier.
			// tempCount is not reset here, only in z_rr_z.
			temporaries = new Dictionary<z_gs_z, ParseNode>(); // Symbol => TempNode
		} // z_sc_z()
		
		/** Allocate and return a new TempVarNode for the instance variable denoted by a Symbol and an offset; this is an optimized method which deals with the first 16 instance variables. */
		private VariableNode NewInstanceVariableNode(z_gs_z name, int offset) {
			// Offsets 0 to 15 are used as the code directly. Offset 16 and above get 256 plus the
			// offset, so offset 16 gives 272.
			int aValue = offset;
			switch (aValue) {
				case 0: return new VariableNode(name, 0, null);
				case 1: return new VariableNode(name, 1, null);
				case 2: return new VariableNode(name, 2, null);
				case 3: return new VariableNode(name, 3, null);
				case 4: return new VariableNode(name, 4, null);
				case 5: return new VariableNode(name, 5, null);
				case 6: return new VariableNode(name, 6, null);
				case 7: return new VariableNode(name, 7, null);
				case 8: return new VariableNode(name, 8, null);
				case 9: return new VariableNode(name, 9, null);
				case 10: return new VariableNode(name, 10, null);
				case 11: return new VariableNode(name, 11, null);
				case 12: return new VariableNode(name, 12, null);
				case 13: return new VariableNode(name, 13, null);
				case 14: return new VariableNode(name, 14, null);
				case 15: return new VariableNode(name, 15, null);
				default: return new VariableNode(name, 256 + offset, null);
			} // switch
		} // NewInstanceVariableNode()
		
		/** Add the given object as a new literal (to the end of our literals array), unless it is already contained. */
		public int z_rt_z(VObject anObject) {
			// IndexOf compares with Equals in a linear scan, so an object equal to one already
			// present returns the earlier position instead of being added.
			int aPosition = literals.IndexOf(anObject);
			if (aPosition < 0) {
				aPosition = literals.Count; // position index to be
				literals.Add(anObject); // append
			} // if
			return aPosition;
		} // z_rt_z()
		
		/** Returns the current size of our TempVector, i.e. the number of TempVar offsets that have been used. */
		public int z_se_z() {
			return tempCount;
		} // z_se_z()
		
		/** Compose and return a Literal operand based upon the given object as a literal in our final byte code, accordingly utilizing the offset. */
		public LiteralNode z_ru_z(VObject aLiteral, int offset) {
			// Offsets 0 to 31 map to codes 32 to 63. Larger offsets get 768 plus the offset, so
			// offset 32 gives 800.
			int aValue = offset;
			switch (aValue) {
				case 0: return new LiteralNode(aLiteral, 32);
				case 1: return new LiteralNode(aLiteral, 33);
				case 2: return new LiteralNode(aLiteral, 34);
				case 3: return new LiteralNode(aLiteral, 35);
				case 4: return new LiteralNode(aLiteral, 36);
				case 5: return new LiteralNode(aLiteral, 37);
				case 6: return new LiteralNode(aLiteral, 38);
				case 7: return new LiteralNode(aLiteral, 39);
				case 8: return new LiteralNode(aLiteral, 40);
				case 9: return new LiteralNode(aLiteral, 41);
				case 10: return new LiteralNode(aLiteral, 42);
				case 11: return new LiteralNode(aLiteral, 43);
				case 12: return new LiteralNode(aLiteral, 44);
				case 13: return new LiteralNode(aLiteral, 45);
				case 14: return new LiteralNode(aLiteral, 46);
				case 15: return new LiteralNode(aLiteral, 47);
				case 16: return new LiteralNode(aLiteral, 48);
				case 17: return new LiteralNode(aLiteral, 49);
				case 18: return new LiteralNode(aLiteral, 50);
				case 19: return new LiteralNode(aLiteral, 51);
				case 20: return new LiteralNode(aLiteral, 52);
				case 21: return new LiteralNode(aLiteral, 53);
				case 22: return new LiteralNode(aLiteral, 54);
				case 23: return new LiteralNode(aLiteral, 55);
				case 24: return new LiteralNode(aLiteral, 56);
				case 25: return new LiteralNode(aLiteral, 57);
				case 26: return new LiteralNode(aLiteral, 58);
				case 27: return new LiteralNode(aLiteral, 59);
				case 28: return new LiteralNode(aLiteral, 60);
				case 29: return new LiteralNode(aLiteral, 61);
				case 30: return new LiteralNode(aLiteral, 62);
				case 31: return new LiteralNode(aLiteral, 63);
				default: return new LiteralNode(aLiteral, 768 + offset);
			} // switch
		} // z_ru_z()
		
		/** Compose and return a node representing a variable lookup ("push variable value") through the given literal, which is added to our literals. This is an optimized method which deals with the first 32 literals. */
		public LiteralVariableNode z_sb_z(z_gs_z aName, VObject aValue) {
			// Literal positions 0 to 31 map to codes 64 to 95. Larger positions get 1024 plus the
			// position, so position 40 gives 1064.
			int anInt = z_rt_z(aValue);
			int index = anInt;
			switch (index) {
				case 0:           return new LiteralVariableNode(aName, aValue, 64);
				case 1:           return new LiteralVariableNode(aName, aValue, 65);
				case 2:           return new LiteralVariableNode(aName, aValue, 66);
				case 3:           return new LiteralVariableNode(aName, aValue, 67);
				case 4:           return new LiteralVariableNode(aName, aValue, 68);
				case 5:           return new LiteralVariableNode(aName, aValue, 69);
				case 6:           return new LiteralVariableNode(aName, aValue, 70);
				case 7:           return new LiteralVariableNode(aName, aValue, 71);
				case 8:           return new LiteralVariableNode(aName, aValue, 72);
				case 9:           return new LiteralVariableNode(aName, aValue, 73);
				case 10:          return new LiteralVariableNode(aName, aValue, 74);
				case 11:          return new LiteralVariableNode(aName, aValue, 75);
				case 12:          return new LiteralVariableNode(aName, aValue, 76);
				case 13:          return new LiteralVariableNode(aName, aValue, 77);
				case 14:          return new LiteralVariableNode(aName, aValue, 78);
				case 15:          return new LiteralVariableNode(aName, aValue, 79);
				case 16:          return new LiteralVariableNode(aName, aValue, 80);
				case 17:          return new LiteralVariableNode(aName, aValue, 81);
				case 18:          return new LiteralVariableNode(aName, aValue, 82);
				case 19:          return new LiteralVariableNode(aName, aValue, 83);
				case 20:          return new LiteralVariableNode(aName, aValue, 84);
				case 21:          return new LiteralVariableNode(aName, aValue, 85);
				case 22:          return new LiteralVariableNode(aName, aValue, 86);
				case 23:          return new LiteralVariableNode(aName, aValue, 87);
				case 24:          return new LiteralVariableNode(aName, aValue, 88);
				case 25:          return new LiteralVariableNode(aName, aValue, 89);
				case 26:          return new LiteralVariableNode(aName, aValue, 90);
				case 27:          return new LiteralVariableNode(aName, aValue, 91);
				case 28:          return new LiteralVariableNode(aName, aValue, 92);
				case 29:          return new LiteralVariableNode(aName, aValue, 93);
				case 30:          return new LiteralVariableNode(aName, aValue, 94);
				case 31:          return new LiteralVariableNode(aName, aValue, 95);
				default:          return new LiteralVariableNode(aName, aValue, 1024 + anInt);
			} // switch
		} // z_sb_z()
		
		/** Allocate and return a new MessageNode for the send of a message with the
			given selector, which is added to our literals. The selector is a Symbol
			containing both the name and the number of arguments; this is an optimized
			method which deals with the first 16 literal positions. */
		public MethodCallExpression z_rv_z(z_gs_z aName) {
			// Positions are shared with all other literals, so a selector may land past 15 even
			// when there are few selectors. Position 20, for example, gives 1300.
			int anInt = z_rt_z(aName);
			switch (anInt) {
				case 0:          return new MethodCallExpression(aName, 208);
				case 1:          return new MethodCallExpression(aName, 209);
				case 2:          return new MethodCallExpression(aName, 210);
				case 3:          return new MethodCallExpression(aName, 211);
				case 4:          return new MethodCallExpression(aName, 212);
				case 5:          return new MethodCallExpression(aName, 213);
				case 6:          return new MethodCallExpression(aName, 214);
				case 7:          return new MethodCallExpression(aName, 215);
				case 8:          return new MethodCallExpression(aName, 216);
				case 9:          return new MethodCallExpression(aName, 217);
				case 10:         return new MethodCallExpression(aName, 218);
				case 11:         return new MethodCallExpression(aName, 219);
				case 12:         return new MethodCallExpression(aName, 220);
				case 13:         return new MethodCallExpression(aName, 221);
				case 14:         return new MethodCallExpression(aName, 222);
				case 15:         return new MethodCallExpression(aName, 223);
				default:         return new MethodCallExpression(aName, 1280 + anInt);
			} // switch
		} // z_rv_z()
		
		/** Allocate the next available TempVarNode with the given name and optional
			initvalue (if this is for a block parameter); this is an optimized
			method which deals with the first 16 temporaries. */
		public VariableNode z_rx_z(z_gs_z aName, ParseNode initvalue) {
			// The counter moves on before the code is chosen, so z_se_z counts every temporary
			// allocated, block parameters included.
			int current; tempCount = (current = tempCount) + 1;
			int index = current;
			switch (index) {
				case 0:          return new VariableNode(aName, 16, initvalue);
				case 1:          return new VariableNode(aName, 17, initvalue);
				case 2:          return new VariableNode(aName, 18, initvalue);
				case 3:          return new VariableNode(aName, 19, initvalue);
				case 4:          return new VariableNode(aName, 20, initvalue);
				case 5:          return new VariableNode(aName, 21, initvalue);
				case 6:          return new VariableNode(aName, 22, initvalue);
				case 7:          return new VariableNode(aName, 23, initvalue);
				case 8:          return new VariableNode(aName, 24, initvalue);
				case 9:          return new VariableNode(aName, 25, initvalue);
				case 10:         return new VariableNode(aName, 26, initvalue);
				case 11:         return new VariableNode(aName, 27, initvalue);
				case 12:         return new VariableNode(aName, 28, initvalue);
				case 13:         return new VariableNode(aName, 29, initvalue);
				case 14:         return new VariableNode(aName, 30, initvalue);
				case 15:         return new VariableNode(aName, 31, initvalue);
				// tempCount - 1 equals the current index, so index 16 gives code 528.
				default:         return new VariableNode(aName, 512 + tempCount - 1, initvalue);
			} // switch
		} // z_rx_z()
		
		/** Defer all literals; the class builder is then added as a literal when the literals are collected. */
		public void z_sg_z() {
			// Only z_rr_z sets this back to false.
			deferAllLiterals = true;
		} // z_sg_z()
		
		/** Return the pre-allocated special variable node (self, thisContext, super, nil, false, true) for the given name, or null if there is none. */
		public ParseNode z_sh_z(string name) {
			ParseNode node = null;
			z_gs_z nameSymb = z_hs_z.Intern(name);
			if (specialTemps.TryGetValue(nameSymb, out node)) {
				return node; // reuse
			} // if
			// After an image load Intern answers the image's symbols, not those the keys were made from.
			foreach (KeyValuePair<z_gs_z, ParseNode> special in specialTemps) {
				if (special.Key.ToString() == name) {
					return special.Value;
				} // if
			} // foreach
			// Null here means the name is not one of the six special variables.
			return node;
		} // z_sh_z()
	} // class CompilerUtil
}
