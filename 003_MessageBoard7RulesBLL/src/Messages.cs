/*
 * Decides whether posting is allowed now, by the local hour and today's message count from the
 * data layer.
 */
using System;
using MessageBoard7.IDAL;
using MessageBoard7.DALFactory;
using MessageBoard7.Classes;

namespace MessageBoard7.RulesBLL
{
   public  class Messages
    {
       public Messages()
       { }
       public static bool IsAllowPost()//判断时间、个数是否允许发信
       {
           int hour = System.DateTime.Now.Hour;
           // Posting is allowed only from 6:00 until 18:00.
           if ((hour < 6) || (hour >= 18))
               return false;

           // Begin and End span the current local day, midnight to midnight.
           DateTime begin = System.DateTime.Today;
           DateTime End = System.DateTime.Today.AddDays(1);
           MessagesInfo[] infos = new MessageBoard7.DALFactory.Messages().Create().GetMessages(begin, End);
           // Null counts as none; 30 or more blocks posting.
           if ((infos != null) && (infos.Length >= 30))
               return false;
           return true;
       }
    }
}
