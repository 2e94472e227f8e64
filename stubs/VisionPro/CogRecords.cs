// Stand-in for the vision host's records: a record holds a key, its content and its sub-records.
using System;
using System.Collections.Generic;

namespace Cognex.VisionPro
{
    public enum CogRecordUsageConstants
    {
        Diagnostic,
        Result
    }

    public interface ICogRecord
    {
        string RecordKey { get; }
        object Content { get; }
        CogRecords SubRecords { get; }
    }

    public class CogRecords : List<ICogRecord>
    {
    }

    public class CogRecord : ICogRecord
    {
        /// <summary>
        /// Unlike VisionPro's CogRecord, this stub discards the content type, usage and annotation.
        /// </summary>
        public CogRecord(string recordKey, Type contentType, CogRecordUsageConstants usage, bool isSelected, object content, string annotation)
        {
            RecordKey = recordKey;
            Content = content;
            SubRecords = new CogRecords();
        }

        public string RecordKey { get; private set; }
        public object Content { get; private set; }
        public CogRecords SubRecords { get; private set; }
    }
}
