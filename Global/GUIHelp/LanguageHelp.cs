using System.Globalization;
using System.Resources;
using Renbevia.Option;

namespace Global.GUIHelp
{
    /// <summary>
    /// Looks up the UI texts by key. The texts ship as the GlobalEN resources; every language
    /// reads them until a translated table is added.
    /// </summary>
    public class LanguageHelp
    {
        public static readonly LanguageHelp Instance = new LanguageHelp();

        private ResourceManager _resource = Resources.GlobalEN.ResourceManager;

        public Language Language { get; set; }

        private LanguageHelp()
        {
        }

        public void Init()
        {
            Resources.GlobalEN.Culture = CultureInfo.InvariantCulture;
            _resource = Resources.GlobalEN.ResourceManager;
        }

        /// <summary>
        /// A key with no text comes back as the key itself, so the screen still shows something.
        /// </summary>
        public static string GetString(string key)
        {
            string text = Instance._resource.GetString(key, Resources.GlobalEN.Culture);
            return text ?? key;
        }
    }
}
