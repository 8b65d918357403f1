using System;
using System.Configuration;
using System.IO;
using MessageBoard7.Classes;
using Xunit;

namespace MessageBoard7.Tests
{
	// One class: the tests share the data file, so they must not run at once.
	public class MessagesTests
	{
		// Pins the local hour with an Etc/GMT zone in TZ and starts from no data file.
		static void At(int hour)
		{
			int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
			if (offset > 14)
				offset -= 24;
			Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
			TimeZoneInfo.ClearCachedData();
			File.Delete(ConfigurationManager.AppSettings["DataFile"]);
		}

		static MessagesInfo Info(string content)
		{
			MessagesInfo info = new MessagesInfo();
			info.Content = content;
			return info;
		}

		[Fact]
		public void PostsAndListsMessages()
		{
			At(12);
			FacadeBLL.Messages facade = new FacadeBLL.Messages();
			facade.SaveMessage(Info("first"));
			facade.SaveMessage(Info(" "));
			facade.SaveMessage(Info("second"));
			Assert.Equal(new[] { "first", "second" }, Array.ConvertAll(facade.GetMessages(), i => i.Content));
		}

	}
}
