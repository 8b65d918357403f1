/*
 * Passes message reads and saves to an IMessages object built by the DALFactory, and checks the
 * RulesBLL posting rule before each save.
 */
using System;
using MessageBoard7.Classes;
using DB=MessageBoard7.DALFactory;
using IDB=MessageBoard7.IDAL;

namespace MessageBoard7.FacadeBLL
{
    public class Messages
    {
        public Messages()
        {
        }

        public MessagesInfo[] GetMessages()
        {
            IDB.IMessages idb_messages=new DB.Messages().Create();
            
            return idb_messages.GetMessages();
        }

        public void SaveMessage(MessagesInfo messagesInfo)
        {
            // A null message, or content that is empty or only whitespace, is skipped silently,
            // with no save and no exception.
            if (messagesInfo!=null && messagesInfo.Content!=null && messagesInfo.Content.Trim()!="")
            {
               
                if(RulesBLL.Messages.IsAllowPost())
                {
                    IDB.IMessages idb_messages=new DB.Messages().Create();
                    idb_messages.SaveMessage(messagesInfo);
                }
                else
                {
                    // The error text states the posting limits: posting only between 6:00 and
                    // 18:00, and none once the day's total exceeds 30.
                    string err="留言失败,留言规则如下：1。只有早上6点到晚上6点才能留言  2。当天留言总数超过30条就不能再留言";
                    throw new Exception(err);
                }
            }
        }

    }
}
