/*
 * Declares three sealed, serializable ApplicationException subclasses that add no members of their
 * own. Each offers the empty, message, message-plus-inner and serialization constructors, so
 * callers can tell these failures apart only by their type.
 */
using System;

namespace Welvenor {
[System.Serializable]
public sealed class Asn1DecodingException : System.ApplicationException {


	public Asn1DecodingException() {}


	public Asn1DecodingException(string m) : base(m) {}


	/// <summary>
	/// The inner exception is passed to the base class and becomes InnerException, so the
	/// underlying cause stays reachable from the caught exception.
	/// </summary>
	public Asn1DecodingException(string m, System.Exception e) : base(m, e) {}


	/// <summary>
	/// Rebuilds the exception from a SerializationInfo during deserialization. Together with the
	/// [Serializable] attribute it lets the type be serialized and read back.
	/// </summary>
	public Asn1DecodingException(
		System.Runtime.Serialization.SerializationInfo si,
		System.Runtime.Serialization.StreamingContext sc
		) : base(si, sc) {}


} // class Asn1DecodingException


[System.Serializable]
public sealed class Asn1EncodingException : System.ApplicationException {


	public Asn1EncodingException() {}


	public Asn1EncodingException(string m) : base(m) {}


	public Asn1EncodingException(string m, System.Exception e) : base(m, e) {}


	public Asn1EncodingException(
		System.Runtime.Serialization.SerializationInfo si,
		System.Runtime.Serialization.StreamingContext sc
		) : base(si, sc) {}


} // class Asn1EncodingException


[System.Serializable]
public sealed class Asn1UnexpectedType : System.ApplicationException {


	public Asn1UnexpectedType() {}


	public Asn1UnexpectedType(string m) : base(m) {}


	public Asn1UnexpectedType(string m, System.Exception e) : base(m, e) {}


	public Asn1UnexpectedType(
		System.Runtime.Serialization.SerializationInfo si,
		System.Runtime.Serialization.StreamingContext sc
		) : base(si, sc) {}


} // class Asn1UnexpectedType

}
