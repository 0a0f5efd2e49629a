using System.Xml.XPath;
using Newtonsoft.Json;
using InstrumentInterface;
using ServerHelp;
using OptionHelper;


namespace SettingPlugin
{
}
