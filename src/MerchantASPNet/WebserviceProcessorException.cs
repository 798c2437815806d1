using System;
namespace MerchantASPNet
{
	/// <summary>
	/// Exception type carrying only a message; the shown code never throws it.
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
