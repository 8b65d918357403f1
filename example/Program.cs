using System;
using MessageBoard7.Classes;
using MessageBoard7.FacadeBLL;

// Posts each argument as a message, then prints every message.
class Program
{
	static void Main(string[] args)
	{
		Messages messages = new Messages();
		foreach (string arg in args)
		{
			MessagesInfo info = new MessagesInfo();
			info.Content = arg;
			try
			{
				messages.SaveMessage(info);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		foreach (MessagesInfo info in messages.GetMessages())
			Console.WriteLine(info.Content);
	}
}
