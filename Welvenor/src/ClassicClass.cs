/*
 * Defines a LispStream subtype holding private superclass and metaclass references that its empty
 * constructor leaves null.
 */
namespace Welvenor {
public class ClassicClass : LispStream {
		private LispStream superclass;
		private LispStream metaclass;
	
		public ClassicClass() {
		}
	}
}
