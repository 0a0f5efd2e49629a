/*
 * Lists kinds of regular expression: custom, IP, date-time and integer.
 */
using System;

namespace Global.GUIHelp
{
    public enum RegexType
    {
        Custom,
        IP,
        DateTime,
        Integer,
    }
}
