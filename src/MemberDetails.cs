namespace DaldaBex
{
	/// <summary>
	/// Member block of a request; no code reads its fields, it is only serialized and forwarded.
	/// </summary>
	public class MemberDetails
	{
	}
}
