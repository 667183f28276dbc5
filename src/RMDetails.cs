/*
 * Holds name, code, mobile and email strings forwarded inside Requestv2.
 */
namespace DaldaBex
{
	public class RMDetails
	{
		public string RMName { get; set; }
		public string RMCode { get; set; }
	    public string RMMobile { get; set; }
	    public string RMEmail { get; set; }
	}
}
