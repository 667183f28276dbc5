namespace DaldaBex
{
	/// <summary>
	/// Agent block of a request; no code reads its fields, it is only serialized and forwarded.
	/// </summary>
	public class AgentDetails
	{
	}
}
