/*
 * Holds extra member fields carried in each Requestv2; all are strings except the Grievance list,
 * and the service only serializes them onward.
 */
using System.Collections.Generic;

namespace DaldaBex
{
	public class MemberInfo
	{
		public string CustomerType { get; set; }
		public string MaskedAadharNumber { get; set; }
		public string MaskedPANNumber { get; set; }
		public string InternationalContact { get; set; }
		public string InternationalAddress { get; set; }
		public string AgentSegmentationFlag { get; set; }
		public string SMBranchName { get; set; }
		public List<Grievance> Grievance { get; set; }
	}
}
