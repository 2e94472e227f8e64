using System;

namespace GxAcqTool
{
    /// <summary>
    /// Which group of the tool's data a field belongs to when the tool is saved.
    /// </summary>
    public enum CogSerializationOptionsConstantsMine
    {
        Minimum,
        InputImages,
        OutputImages
    }

    /// <summary>
    /// Marks a field of the tool with the serialization group it belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CogSerializationOptionsAttributeMine : Attribute
    {
        public CogSerializationOptionsAttributeMine(CogSerializationOptionsConstantsMine options)
        {
            Options = options;
        }

        public CogSerializationOptionsConstantsMine Options { get; private set; }
    }
}
