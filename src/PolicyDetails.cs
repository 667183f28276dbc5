/*
 * Carries the policy and customer block of one Requestv2 entry; every field is a string, so dates,
 * age and pin code travel in whatever format the caller sent, with no parsing or checking.
 */
namespace DaldaBex
{
	public class PolicyDetails
	{
		/// <summary>
		/// JavaScriptSerializer writes each property name as its JSON key, so the mixed casing here
		/// (productCode beside CustomerName) is what vendors receive; renaming a property changes
		/// the outgoing payload.
		/// </summary>
		public string productCode { get; set; }
		public string productName { get; set; }
		public string age { get; set; }
		public string branchName { get; set; }
		public string CustomerName { get; set; }
		public string CustomerID { get; set; }
		public string CustomerMobileNumber { get; set; }
		public string CustomerEmail { get; set; }
		public string CustomerAddress { get; set; }
		public string CustomerDOB { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string BranchCode { get; set; }
		public string ProposalNumber { get; set; }
		public string AlternateNumber { get; set; }
		public string PinCode { get; set; }
		public string PolicyNumber { get; set; }
		public string BusinessType { get; set; }
		public string InsurerID { get; set; }
		public string InsurerName { get; set; }
		public string InvoiceTo { get; set; }
		public string ALNOREXStatus { get; set; }
		public string Remark1 { get; set; }
	    public string Remark2 { get; set; }
	    public string Remark3 { get; set; }
	    public string ReferanceID1 { get; set; }
	    public string ReferanceID2 { get; set; }
	    public string ReferanceID3 { get; set; }
	    public string RequestDate { get; set; }
	    public string ReportsUploadedDate { get; set; }
	    public string MedicalVerificationDateTime { get; set; }
	}
}
