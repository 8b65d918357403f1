/*
 * Keeps messages in an XML file named by the DataFile setting. Each call reloads the whole file
 * through Load, and a save appends a row stamped with the local time, then rewrites the file.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using MessageBoard7.Classes;
using MessageBoard7.IDAL;

namespace MessageBoard7.XmlDAL
{
	/// <summary>
	/// Data Access Layer: messages in the XML file that DataFile names
	/// </summary>
	public class Messages : IMessages
	{
		private string file = ConfigurationSettings.AppSettings["DataFile"];

		private DataTable Load()
		{
			DataTable table = new DataTable("Messages");
			table.Columns.Add("Content", typeof(string));
			table.Columns.Add("PostTime", typeof(DateTime));
			// With no file yet, the empty two-column table is returned.
			if (File.Exists(file))
				table.ReadXml(file);
			return table;
		}

		public MessagesInfo[] GetMessages()
		{
			return GetMessages(DateTime.MinValue, DateTime.MaxValue);
		}

		public MessagesInfo[] GetMessages(DateTime begin, DateTime end)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in Load().Rows)
			{
				DateTime time = (DateTime)row["PostTime"];
				// Begin is inclusive and end exclusive, so a message posted at 12:00 matches
				// 12:00–13:00 but not 11:00–12:00.
				if (time >= begin && time < end)
				{
					MessagesInfo info = new MessagesInfo();
					info.Content = (string)row["Content"];
					list.Add(info);
				}
			}
			return (MessagesInfo[])list.ToArray(typeof(MessagesInfo));
		}

		public void SaveMessage(MessagesInfo messagesInfo)
		{
			DataTable table = Load();
			table.Rows.Add(messagesInfo.Content, DateTime.Now);
			table.WriteXml(file, XmlWriteMode.WriteSchema);
		}
	}
}
