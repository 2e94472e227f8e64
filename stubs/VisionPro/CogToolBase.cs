// Stand-in for the vision host's tool base class: it runs a tool, keeps its run status, builds its
// records, raises its change event and serializes its own fields, as far as the tool uses them.
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Cognex.VisionPro
{
    public enum CogToolResultConstants
    {
        Accept,
        Warning,
        Error
    }

    /// <summary>The result and message of a tool's last run.</summary>
    public class CogRunStatus
    {
        public CogToolResultConstants Result { get; internal set; }
        public string Message { get; internal set; }
    }

    public class CogChangedEventArgs : EventArgs
    {
        public CogChangedEventArgs(long stateFlags)
        {
            StateFlags = stateFlags;
        }

        public long StateFlags { get; private set; }
    }

    public delegate void CogChangedEventHandler(object sender, CogChangedEventArgs e);

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CogDefaultToolInputTerminalAttribute : Attribute
    {
        public CogDefaultToolInputTerminalAttribute(int index, string name, string path)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CogDefaultToolOutputTerminalAttribute : Attribute
    {
        public CogDefaultToolOutputTerminalAttribute(int index, string name, string path)
        {
        }
    }
}

namespace Cognex.VisionPro.Exceptions
{
    /// <summary>Thrown by the host's image classes for arguments they cannot take.</summary>
    [Serializable]
    public class CogException : Exception
    {
        public CogException(string message) : base(message)
        {
        }
    }
}

namespace Cognex.VisionPro.Implementation
{
    [Serializable]
    public abstract class CogToolBase : ICloneable, IDisposable, ISerializable
    {
        public const long SfCreateCurrentRecord = 1L << 0;
        public const long SfCreateLastRunRecord = 1L << 1;
        public const long SfRunStatus = 1L << 2;
        public const long SfSepNextSfStart = 1L << 3;
        protected const long SfNextSf = SfSepNextSfStart;

        [NonSerialized] private CogRunStatus m_runStatus = new CogRunStatus();

        public event CogChangedEventHandler Changed;

        protected CogToolBase()
        {
        }

        protected CogToolBase(CogToolBase otherTool)
        {
        }

        protected CogToolBase(SerializationInfo info, StreamingContext context)
        {
        }

        public CogRunStatus RunStatus
        {
            get { return m_runStatus ?? (m_runStatus = new CogRunStatus()); }
        }

        /// <summary>Runs the tool; an exception it throws becomes an Error with its message.</summary>
        public void Run()
        {
            string message = "";
            CogToolResultConstants result;
            try
            {
                result = InternalRun(ref message);
            }
            catch (Exception e)
            {
                result = CogToolResultConstants.Error;
                message = e.Message;
            }
            RunStatus.Result = result;
            RunStatus.Message = message;
            OnChanged(SfRunStatus);
        }

        public ICogRecord CreateCurrentRecord()
        {
            var record = new CogRecord("", GetType(), CogRecordUsageConstants.Diagnostic, false, this, "CurrentRecord");
            // The stub passes -1, which has every bit set, where VisionPro passes the tool's
            // CurrentRecordEnable setting.
            InternalCreateCurrentRecord(record, -1);
            return record;
        }

        public ICogRecord CreateLastRunRecord()
        {
            var record = new CogRecord("", GetType(), CogRecordUsageConstants.Result, false, this, "LastRunRecord");
            // Likewise -1 here, where VisionPro passes the tool's LastRunRecordEnable and
            // LastRunRecordDiagEnable settings.
            InternalCreateLastRunRecord(record, -1, -1);
            return record;
        }

        protected abstract CogToolResultConstants InternalRun(ref string message);

        protected abstract void InternalCreateCurrentRecord(ICogRecord newRecord, int currentRecordEnable);

        protected abstract void InternalCreateLastRunRecord(ICogRecord newRecord, int lastRunRecordEnable, int lastRunRecordDiagEnable);

        protected abstract object Clone();

        object ICloneable.Clone()
        {
            return Clone();
        }

        protected void OnChanged(long stateFlags)
        {
            Changed?.Invoke(this, new CogChangedEventArgs(stateFlags));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Writes the derived tool's own fields by name, leaving out [NonSerialized] fields and
        /// values whose type cannot be serialized.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            for (Type type = GetType(); type != typeof(CogToolBase); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    if (field.IsNotSerialized || (value != null && !value.GetType().IsSerializable))
                    {
                        continue;
                    }
                    info.AddValue(field.Name, value, field.FieldType);
                }
            }
        }
    }
}
