/*
 * Collects battle-replay entries in one static queue shared by all callers. writeRecords joins its
 * arguments with commas into one entry and enqueues it. getRecord empties the queue into one
 * string, with entries joined by '|'. Example: writeRecords("1","5") followed by
 * writeRecords("2","7") makes getRecord return "1,5|2,7" and leaves the queue empty.
 */
using System.Collections.Generic;
using System.Text;

namespace WW
{
    /**
     * 战斗回放数据通讯编码
     * 主响命令+id+原动画ID+动作结果 1 
     * 主响命令+id 攻击 2 
     * 主响命令+id 被袭击 攻击方需要检查是否死亡 3 
     * 主响命令+ccc.id(cooldown.skill.celerity)技能
     * 分割器|命令，群体反击也做区分
     * 产生一次行动之后清除所有记录
     */
    public class FightRecord
    {
        static Queue<string> records = new Queue<string>();
        /**
         * 组装命令
         * 主命令|命令，数据内容,/命令,数据内容
         */
        public static void writeRecords( params string[] values)
        {
            StringBuilder sb = new StringBuilder();
            // Called with no arguments, this enqueues an empty string.
            for(int i = 0; i < values.Length; i++)
            {
                sb.Append(values[i]);
                if(i != values.Length-1)
                {
                    sb.Append(",");
                }
            }
            // Enqueues through Records, so if another queue was assigned there, that queue
            // receives the entry.
            Records.Enqueue(sb.ToString());
        }

        public static string getRecord()
        {
            StringBuilder sb = new StringBuilder();
            while(records.Count>0)
            {
                // A '|' follows every entry except the last, so there is no trailing separator.
                if(records.Count>1)
                {
                    sb.Append(records.Dequeue()).Append("|");
                }
                else
                {
                    sb.Append(records.Dequeue());
                }
            }
            return sb.ToString();
        }

        public static Queue<string> deRecord(string info)
        {
            return new Queue<string>();
        }

        /**
         * 战斗记录
         */
        public static Queue<string> Records
        {
            get
            {
                return records;
            }

            set
            {
                records = value;
            }
        }
    } 
}
