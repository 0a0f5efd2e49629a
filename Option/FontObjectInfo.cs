/*
 * Bundles a target object with the names of its font, foreground-colour and background-colour
 * properties. All four are fixed in the constructor and read-only afterwards; the three names are
 * public, while Target is visible only inside the assembly.
 */
using System;


namespace Renbevia.Option
{
    //存储字体参数信息，供Language接口用
    public class FontObjectInfo
    {
        //控件名称
        private Object _target;
        public string FontPropertyName { get { return _fontPropertyName; } }
        private string _fontPropertyName;
        public string ForeColorPropertyName { get { return _foreColorPropertyName; } }
        private string _foreColorPropertyName;
        public string BackColorPropertyName { get { return _backColorPropertyName; } }
        private string _backColorPropertyName;

        internal Object Target { get { return _target; } }
        /// <summary>
        /// Stores the four values exactly as given, with no checks.
        /// </summary>
        public FontObjectInfo(Object target, string fontPropertyName, string foreColorPropertyName, string backColorPropertyName)
        {
            this._target = target;
            this._fontPropertyName = fontPropertyName;
            this._foreColorPropertyName = foreColorPropertyName;
            this._backColorPropertyName = backColorPropertyName;
        }
    }
}
