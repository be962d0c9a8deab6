// Stand-in for Org.Mentalis.Security.Certificates.Certificate (the Mentalis security library that old jabber-net
// builds used): vs2vs.cs names the type only, to assign null to SocketElementStream.LocalCertificate.
namespace Org.Mentalis.Security.Certificates
{
	public class Certificate
	{
	}
}
