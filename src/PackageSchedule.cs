/*
 * One appointment slot in the Requestv2.PackageSchedule list; date, time, place and remarks are
 * plain strings passed through serialization as received.
 */
namespace DaldaBex
{
	public class PackageSchedule
	{
		public string ProposedApptDate { get; set; }
		public string ProposedApptTime { get; set; }
		public string VisitType { get; set; }
		public string LabId { get; set; }
		public string LabName { get; set; }
		public string ApptAddress { get; set; }
		public string ApptCity { get; set; }
		public string ApptPincode { get; set; }
		public string Remarks { get; set; }

	}
}
