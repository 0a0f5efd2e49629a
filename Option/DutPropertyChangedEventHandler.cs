/*
 * Delegate signature for property-change events whose arguments carry an id.
 */
namespace Renbevia.Option
{
	public delegate void DutPropertyChangedEventHandler(object sender, DutPropertyChangedEventArgs e);
}
