// Stand-in for the Thunder.Framework library, which is not available: the [Local("…")] label
// attribute, as the project's records, enums and fields use it.
using System;

namespace Thunder.Framework
{
    /// <summary>
    /// Labels a class, struct, enum, enum member or field with a display text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Field)]
    public class LocalAttribute : Attribute
    {
        public LocalAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
