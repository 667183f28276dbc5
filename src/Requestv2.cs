using System.Collections.Generic;

namespace DaldaBex
{
	/// <summary>
	/// One entry of the incoming list. VendorCode and TestType decide which vendor the entry
	/// is sent to; every other field is only serialized and forwarded as it stands.
	/// </summary>
	public class Requestv2
	{
		public string SourceSystem { get; set; }
		public string Action { get; set; }
		public string EventType { get; set; }
		public string ServiceFlag { get; set; }
		public string AppointmentFlag { get; set; }
		public string MemberCode { get; set; }
		public string TestType { get; set; }
		public string BusinessType { get; set; }
		public string InsurerId { get; set; }
		public string InsurerName { get; set; }
		public string InvoiceTo { get; set; }
		public string Remarks1 { get; set; }
	    public string Remarks2 { get; set; }
	    public string Remarks3 { get; set; }
	    public string VendorCode { get; set; }
	    public string isHNI { get; set; }
	    public PolicyDetails PolicyDetails { get; set; }
	    public MemberDetails MemberDetails { get; set; }
	    public AgentDetails AgentDetails { get; set; }
	    /// <summary>
	    /// A list, so one member can carry several proposed slots.
	    /// </summary>
	    public List<PackageSchedule> PackageSchedule { get; set; }
	    public SMDetails SMDetails { get; set; }
	    public RMDetails RMDetails { get; set; }
	    public string TestDetailsToWaiveOff { get; set; }
	    public string CallSchedule { get; set; }
	    public MemberInfo MemberInfo { get; set; }
	}
}
