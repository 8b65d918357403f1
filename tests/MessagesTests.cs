/*
 * Tests the facade, rules and data layer against the configured data file, faking the local hour
 * through TZ. Each scenario deletes the file first, so counts start at zero.
 */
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
			// The offset is the hours added to UTC, wrapped into -9..14; for example, target 5 at
			// UTC 20 gives 9.
			int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
			if (offset > 14)
				offset -= 24;
			// Etc/GMT signs are inverted, so an offset of +9 is written Etc/GMT-9.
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
			// A whitespace-only message is expected to stay out of the listing.
			facade.SaveMessage(Info(" "));
			facade.SaveMessage(Info("second"));
			Assert.Equal(new[] { "first", "second" }, Array.ConvertAll(facade.GetMessages(), i => i.Content));
		}

		[Fact]
		public void RulesRefuseOutsideSixToEighteenAndFromThirtyToday()
		{
			foreach (int hour in new[] { 5, 6, 17, 18 })
			{
				At(hour);
				// Hours 6 and 17 must pass and 5 and 18 must fail, checking both edges of the
				// window.
				Assert.Equal(hour == 6 || hour == 17, RulesBLL.Messages.IsAllowPost());
			}
			At(12);
			IDAL.IMessages dal = new DALFactory.Messages().Create();
			for (int i = 0; i < 29; i++)
				dal.SaveMessage(Info("m"));
			Assert.True(RulesBLL.Messages.IsAllowPost());
			dal.SaveMessage(Info("m"));
			Assert.False(RulesBLL.Messages.IsAllowPost());
			// The facade must refuse with the rules' message and store nothing, so the count stays
			// 30.
			Exception e = Assert.Throws<Exception>(() => new FacadeBLL.Messages().SaveMessage(Info("m")));
			Assert.StartsWith("留言失败", e.Message);
			Assert.Equal(30, dal.GetMessages().Length);
		}
	}
}
