/*
 * Checks radio-mode ASkinButtons that share one Panel: after a left click presses the first, a
 * right click on the second must neither press it nor release the first.
 */
using System.Windows.Forms;
using ASkin.UI.Controls;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// ASkinButton in radio mode: buttons that share a parent keep one of them pressed.
    /// </summary>
    public class ASkinButtonTests
    {
        /// <summary>
        /// Derived only to reach the protected mouse handlers, so a click can be fed to a button
        /// that is never shown.
        /// </summary>
        private sealed class Probe : ASkinButton
        {
            public void ClickWith(MouseButtons button)
            {
                MouseEventArgs e = new MouseEventArgs(button, 1, 5, 5, 0);
                // Down before up, in the order a real click raises them.
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        [Fact]
        public void ARightClickOnAnotherRadioButtonKeepsTheGroupsSelection()
        {
            using (Panel group = new Panel())
            {
                Probe first = new Probe { Radio = true, Animation = false };
                Probe second = new Probe { Radio = true, Animation = false };
                group.Controls.Add(first);
                group.Controls.Add(second);

                first.ClickWith(MouseButtons.Left);
                second.ClickWith(MouseButtons.Right);

                Assert.True(first.IsPressed);
                Assert.False(second.IsPressed);
            }
        }
    }
}
