/*
 * Declares a public class that has no members.
 */
using System.Security.Cryptography;
using System.Web.Services.Protocols;

namespace MerchantASPNet
{
	public class CustomSecurityAssertion
	{	    
	}
}
