/*
 * Holds one display font setting: a font, a fore colour and a back colour, each kept beside a
 * default that starts equal to it. Public setters change only the current values, and the defaults
 * can be set only inside this assembly. Object entries build up in a list that is created at
 * construction.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Renbevia.Option
{
	public class FontInfo
	{
		private string _displayName = null;
		private Font _font = null;
		private Font _defaultFont = null;
		private object _foreColor = null;
		private object _defaultForeColor = null;
		private object _backColor = null;
		private object _defaultBackColor = null;
		private List<FontObjectInfo> _objectList = null;

		public string DisplayName { get { return _displayName; } set { _displayName = value; } }
		public Font Font { get { return _font; } set { _font = value; } }
		public Font DefaultFont { get { return _defaultFont; } internal set { _defaultFont = value; } }
		public object ForeColor { get { return _foreColor; } set { _foreColor = value; } }
		public object DefaultForeColor { get { return _defaultForeColor; } internal set { _defaultForeColor = value; } }
		public List<FontObjectInfo> ObjectList { get { return _objectList; } }
		public object BackColor { get { return _backColor; } set { _backColor = value; } }
		public object DefaultBackColor { get { return _defaultBackColor; } internal set { _defaultBackColor = value; } }

		/// <summary>
		/// Current and default fields start as the same references, so replacing Font later leaves
		/// DefaultFont untouched.
		/// </summary>
		internal FontInfo(string displayName, Font fontDefault, object foreColorDefault, object backColorDefault)
		{
			_displayName = displayName;
			_font = fontDefault;
			_defaultFont = fontDefault;
			_foreColor = foreColorDefault;
			_defaultForeColor = foreColorDefault;
			_backColor = backColorDefault;
			_defaultBackColor = backColorDefault;
			_objectList = new List<FontObjectInfo>();
		}

		/// <summary>
		/// Appends without checking for duplicates or null; the list is never null here.
		/// </summary>
		internal void Add(FontObjectInfo objectInfo)
		{
			_objectList.Add(objectInfo);
		}
	}
}
