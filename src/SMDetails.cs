/*
 * Holds code, name, phone and email strings forwarded inside Requestv2.
 */
namespace DaldaBex
{
	public class SMDetails
	{
		public string SmCode { get; set; }
		public string SmName { get; set; }
	    public string SmPhoneNumber { get; set; }
	    public string SmEmail { get; set; }

	}
}
