using System;
namespace MerchantASPNet
{
	/// <summary>
	/// Exception for web service failures, carrying only a message; nothing in the toolkit throws it.
	/// </summary>
	public class  WebserviceProcessorException:System.Exception
	{
		private string message;
                 public WebserviceProcessorException(string messageInput):base(messageInput)
		{
		    message = messageInput;
		}
	}
}
