/*
 * Property-change event data that also carries an integer id, fixed at construction and read-only
 * afterwards.
 */
using System.ComponentModel;

namespace Renbevia.Option
{
	public class DutPropertyChangedEventArgs : PropertyChangedEventArgs
	{
		private int _id = 0;

		public int Id { get { return _id; } }

		public DutPropertyChangedEventArgs(int id, string propertyName)
			: base(propertyName)
		{
			_id = id;
		}
	}
}
