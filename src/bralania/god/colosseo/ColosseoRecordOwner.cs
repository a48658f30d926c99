using System.Collections.Generic;

namespace bralania.god.colosseo
{
    /// <summary>
    /// The arena fight records, and when the record panel was last opened; a record newer than
    /// that is new.
    /// </summary>
    public class ColosseoRecordOwner
    {
        private readonly List<ColosseoRecord> recordList = new List<ColosseoRecord>();

        public ColosseoRecordOwner()
        {
        }

        public long LastOpenTime { get; set; }

        public void AddRecord(ColosseoRecord record)
        {
            recordList.Add(record);
        }

        public void ClearRecords()
        {
            recordList.Clear();
        }

        /// <summary>
        /// A new list on each call, newest first.
        /// </summary>
        public List<ColosseoRecord> GetRecordList()
        {
            List<ColosseoRecord> list = new List<ColosseoRecord>(recordList);
            list.Sort((a, b) => b.Time.CompareTo(a.Time));
            return list;
        }

        public bool HasNewRecord()
        {
            foreach (ColosseoRecord record in recordList)
            {
                if (record.Time > LastOpenTime)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
