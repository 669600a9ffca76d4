/*
 * Attaches a display text to enum members. The attribute can only be placed on fields. Its
 * Description is fixed by the constructor.
 */
using System;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 枚举项的显示名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
