/*
 * Exception carrying only a message, raised when request or reply fields fail checks.
 */
using System;

namespace MerchantASPNet
{
	public class ParameterValidationException:System.Exception
	{
		private string message;
		public ParameterValidationException(string messageInput):base(messageInput)
		{
		    message = messageInput;
		}
	}
}
