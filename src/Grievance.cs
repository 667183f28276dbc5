namespace DaldaBex
{
	/// <summary>
	/// One grievance of a member; no code reads its fields, it is only serialized and forwarded.
	/// </summary>
	public class Grievance
	{
	}
}
