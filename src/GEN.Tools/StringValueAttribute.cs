using System;

namespace GEN.Tools
{
    /// <summary>
    /// The text of an enum value, read back from the value's field
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string Value;

        public StringValueAttribute(string value)
        {
            Value = value;
        }
    }
}
