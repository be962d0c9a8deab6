/*
 * Wraps a decimal as a VObject. Arithmetic reads the other operand through DecGet and returns a
 * new instance, and comparisons return the shared trueObject or falseObject from z_hs_z. Inc and
 * Negate instead change the stored value in place. Div and DivInt check IsZero on the divisor and
 * throw VmException; DivInt then goes through IntGet on both sides and returns a z_qr_z.
 * Serialization saves and restores the value under the key "value".
 */
using System;
using System.Runtime.Serialization;

namespace Welvenor{
	/// <summary>
	/// z_tn_z is a decimal
	/// </summary>
	[Serializable()]
	public class z_tn_z : VObject {
		private decimal number;
		
		// constructor
		
		public z_tn_z(decimal val) : base(z_hs_z.decimalClass) {
			number = val;
		}
		
		protected z_tn_z(SerializationInfo info, StreamingContext context) : base (info, context) {
			number = info.GetDecimal("value");
		}

		//  methods
		
		public override VObject Add(VObject aNumber) {
			// The other operand is whatever its own DecGet returns, and the sum is always a new
			// object, leaving both operands unchanged.
			return new z_tn_z(number + (aNumber.DecGet()));
		}
		
		public override object ClrObject() {
			return number;
		}
		
		public override decimal DecGet() {
			return number;
		}

		public override VObject Div(VObject aNumber) {
			if (aNumber.IsZero()) {
				throw new VmException("Divide by zero");
			}
			return new z_tn_z(number / aNumber.DecGet());
		}

		public override VObject DivInt(VObject aNumber) {
			if (aNumber.IsZero()) {
				throw new VmException("Divide by zero");
			}
			// Both sides go through IntGet, which rounds to even, and then the integer division
			// truncates. For example, 7.5 DivInt 2 becomes 8 / 2, which is 4.
			return new z_qr_z(IntGet() / aNumber.IntGet());
		}
		
		public override VObject Eq(VObject aNumber) {
			// no implicit type conversions
			return (number == aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}
		
		public override VObject Ge(VObject aNumber) {
			// no implicit type conversions
			return (number >= aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData (info, context);
			// The key "value" must match the one read in the deserialization constructor.
			info.AddValue("value", number);
		}
		
		public override VObject Gt(VObject aNumber) {
			// no implicit type conversions
			return (number > aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}

		public override void Inc() {
			number++;
		}

		public override int IntGet() {
			// Convert.ToInt32 rounds halves to the even integer, so 2.5 gives 2 and 3.5 gives 4.
			return Convert.ToInt32(number); // may throw an overflow exception
		}
		
		public override bool IsDecimal() {
			return true;
		}
		
		public override bool IsNumeric() {
			return true;
		}
		
		public override bool IsZero() {
			return number == 0;
		}

		public override VObject Le(VObject aNumber) {
			// no implicit type conversions
			return (number <= aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}
		
		public override VObject Lt(VObject aNumber) {
			// no implicit type conversions
			return (number < aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}
		
		public override VObject Mod(VObject aNumber) {
			// Mod has no IsZero check, so a zero divisor raises the decimal DivideByZeroException
			// rather than VmException.
			return new z_tn_z(number % aNumber.DecGet());
		}

		public override VObject Mul(VObject aNumber) {
			return new z_tn_z(number * aNumber.DecGet());
		}
		
		public override VObject Ne(VObject aNumber) {
			// no implicit type conversions
			return (number != aNumber.DecGet() ? z_hs_z.trueObject : z_hs_z.falseObject);
		}

		public override VObject Negate() {
			// Negate flips the sign of this object and returns the same instance, so every holder
			// of the reference sees the new sign; Inc likewise changes it in place.
			number *= -1;
			return this;
		}

		public override VObject Sub(VObject aNumber) {
			return new z_tn_z(number - aNumber.DecGet());
		}
		
		public override string ToString() {
			return number.ToString();
		}
	}
}
