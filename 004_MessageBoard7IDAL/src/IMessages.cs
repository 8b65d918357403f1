/*
 * Declares the message store contract: list every message, list those within a time range, save
 * one.
 */
using System;
using MessageBoard7.Classes;

namespace MessageBoard7.IDAL
{
	/// <summary>
	/// Data access interface
	/// </summary>
	public interface IMessages
	{
		MessagesInfo[] GetMessages();
		MessagesInfo[] GetMessages(DateTime begin, DateTime end);
		void SaveMessage(MessagesInfo messagesInfo);
	}
}
