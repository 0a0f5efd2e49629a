/*
 * Checks how the tree model carries check states and edits its structure. xUnit makes a new
 * instance for each test, so the constructor rebuilds the same six-node tree every time. Each
 * structural test compares Layout's text with an expected string, which also catches a child whose
 * Par disagrees with the list holding it. The Collection attribute puts this class in the same
 * xUnit collection as the other tests on the shared event bus, so xUnit does not run them at the
 * same time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Global.GUIHelp;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// UsrOBTreeModel on the tree root(A(A1,A2),B,C), built with AddCld. A refused move shows a
    /// toast through App.Instance.AppEvent[0], which has no listener here.
    /// </summary>
    [Collection("App event bus")]
    public class UsrOBTreeModelTests
    {
        private sealed class Item : UsrOBTreeModel
        {
            public readonly string Name;

            public Item(string name)
            {
                Name = name;
                Loaded = true;
            }

            /// <summary>
            /// Hands back the model's own CLdren list rather than a copy, so the model and Layout
            /// read the same list.
            /// </summary>
            public override ArrayList GetCldren()
            {
                return CLdren;
            }
        }

        /// <summary>
        /// Maps the theory's move names to the calls, because InlineData attributes can only hold
        /// constants such as strings, not lambdas.
        /// </summary>
        private static readonly Dictionary<string, Action<UsrOBTreeModel>> Moves = new Dictionary<string, Action<UsrOBTreeModel>>
        {
            { "Up", n => n.MoveUp() },
            { "Down", n => n.MoveDown() },
            { "Left", n => n.MoveLeft() },
            { "Right", n => n.MoveRight() },
        };

        private readonly Dictionary<string, Item> _items = new[] { "root", "A", "A1", "A2", "B", "C" }.ToDictionary(n => n, n => new Item(n));

        /// <summary>
        /// The order of these calls fixes the child order (A, B, C under root; A1, A2 under A), and
        /// every expected string depends on it.
        /// </summary>
        public UsrOBTreeModelTests()
        {
            _items["root"].AddCld(_items["A"]);
            _items["A"].AddCld(_items["A1"]);
            _items["A"].AddCld(_items["A2"]);
            _items["root"].AddCld(_items["B"]);
            _items["root"].AddCld(_items["C"]);
        }

        [Fact]
        public void CheckWithRef_PushesCheckedDownToEveryDescendant()
        {
            _items["root"].CheckWithRef = CheckState.Checked;

            Assert.All(_items.Values, item => Assert.Equal(CheckState.Checked, item.CheckStatus));
        }

        [Fact]
        public void CheckWithRef_RecomputesParentsFromTheirChildren()
        {
            // Clears the whole tree first, so only the checks set below count.
            _items["root"].CheckWithRef = CheckState.Unchecked;

            // Only A1 of A's two children is checked, so A turns Indeterminate, and root, holding
            // an Indeterminate child, follows.
            _items["A1"].CheckWithRef = CheckState.Checked;
            Assert.Equal(CheckState.Indeterminate, _items["A"].CheckStatus);
            Assert.Equal(CheckState.Indeterminate, _items["root"].CheckStatus);

            _items["A2"].CheckWithRef = CheckState.Checked;
            _items["B"].CheckWithRef = CheckState.Checked;
            _items["C"].CheckWithRef = CheckState.Checked;
            Assert.Equal(CheckState.Checked, _items["A"].CheckStatus);
            Assert.Equal(CheckState.Checked, _items["root"].CheckStatus);
        }

        [Fact]
        public void MoveUpAndDown_SwapANodeWithItsNeighbour()
        {
            // B swaps with A, its previous sibling. A's MoveDown then swaps it with C, so A's
            // children travel with it.
            _items["B"].MoveUp();
            Assert.Equal("root(B,A(A1,A2),C)", Layout(_items["root"]));

            _items["A"].MoveDown();
            Assert.Equal("root(B,C,A(A1,A2))", Layout(_items["root"]));
        }

        [Fact]
        public void MoveRightAndLeft_ChangeTheLevelOfANode()
        {
            // B becomes the last child of its previous sibling A.
            _items["B"].MoveRight();
            Assert.Equal("root(A(A1,A2,B),C)", Layout(_items["root"]));

            // A1 comes back out to root, right after its old parent A.
            _items["A1"].MoveLeft();
            Assert.Equal("root(A(A2,B),A1,C)", Layout(_items["root"]));
        }

        [Fact]
        public void Drop_OnAboveAndBelowAnItem()
        {
            // The receiver is the node that moves. C goes into A; then A2 lands before B and A1
            // after B, which empties A down to C.
            _items["C"].Drop(_items["A"], DropTargetLocation.Item);
            _items["A2"].Drop(_items["B"], DropTargetLocation.AboveItem);
            _items["A1"].Drop(_items["B"], DropTargetLocation.BelowItem);

            Assert.Equal("root(A(C),A2,B,A1)", Layout(_items["root"]));
        }

        [Fact]
        public void Drop_AboveOrBelowANodeWithNoParent_LeavesTheTreeAsItWas()
        {
            // root has no parent, so there is no sibling list to put B or A1 into.
            _items["B"].Drop(_items["root"], DropTargetLocation.AboveItem);
            _items["A1"].Drop(_items["root"], DropTargetLocation.BelowItem);

            Assert.Equal("root(A(A1,A2),B,C)", Layout(_items["root"]));
        }

        [Fact]
        public void AddAndDelSelf_EditTheChildLists()
        {
            // X and Y go on each side of B, Z is added at the end of A's children, and A1 is
            // removed.
            _items["B"].AddBefore(new Item("X"));
            _items["B"].AddAfter(new Item("Y"));
            _items["A"].AddCld(new Item("Z"));
            _items["A1"].DelSelf();

            Assert.Equal("root(A(A2,Z),X,B,Y,C)", Layout(_items["root"]));
        }

        [Theory]
        [InlineData("A", "Up")]
        [InlineData("C", "Down")]
        [InlineData("A", "Right")]
        [InlineData("root", "Left")]
        [InlineData("A", "Left")]
        public void Move_WithNowhereToGo_LeavesTheTreeAsItWas(string name, string move)
        {
            // The five cases are: A is already first, C is already last, A has no previous sibling
            // to go under, root has no parent, and A's parent root has no parent to move up into.
            Moves[move](_items[name]);

            Assert.Equal("root(A(A1,A2),B,C)", Layout(_items["root"]));
        }

        /// <summary>
        /// The tree as text; a child whose Par is not the node listing it is marked with '!'.
        /// </summary>
        private static string Layout(Item item)
        {
            // A leaf is written as its bare name, with no parentheses.
            if (item.CLdren.Count == 0)
            {
                return item.Name;
            }
            IEnumerable<string> children = item.CLdren.Cast<Item>().Select(c => (c.Par == item ? "" : "!") + Layout(c));
            return item.Name + "(" + string.Join(",", children) + ")";
        }
    }
}
