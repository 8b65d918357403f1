namespace MessageBoard7.Classes
{
	/// <summary>
	/// One message
	/// </summary>
	public class MessagesInfo
	{
		public string Content { get; set; }
	}
}
