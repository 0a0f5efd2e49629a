/*
 * Abstract tree node for an ObjectListView tree: each node holds its parent in Par and its
 * children in a list, and subclasses supply GetCldren. A three-state check mark spreads through
 * the tree. A Checked or Unchecked value goes down to the descendants and up through the
 * ancestors, which become Indeterminate when their children differ. Moves, drops and additions
 * rearrange a parent's child list through GetCldren and call overridable hooks before the list
 * changes. A failed move shows a localized toast instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using BrightIdeasSoftware;

namespace Global.GUIHelp {
    public abstract class UsrOBTreeModel : INotifyPropertyChanged {
        public UsrOBTreeModel Par { get; set; }
        /// <summary>
        /// Recomputing a parent's check state reads this field directly; the other members go
        /// through GetCldren.
        /// </summary>
        public ArrayList CLdren = new ArrayList();
        /// <summary>
        /// When a target is not Loaded, adds and drops set Par or HasCld but insert nothing into
        /// its list.
        /// </summary>
        private bool _hasCld = false;
        private bool _loaded = false;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool HasCld { get { return _hasCld; } set { _hasCld = value; } }
        public bool Loaded { get { return _loaded; } set { _loaded = value; } }

        public abstract ArrayList GetCldren();

        /// <summary>
        /// Starts Indeterminate. All four check properties read this one field and differ only in
        /// how their setters spread a change.
        /// </summary>
        public CheckState CheckStatus = CheckState.Indeterminate;
        [OLVColumn(ImageAspectName = "ImageName")]
        public CheckState CheckWithRef {
            get { return CheckStatus; }
            set {
                if (CheckStatus != value) {
                    switch (value) {
                        case CheckState.Indeterminate: CheckOnlySelf = value; break;
                        default:
                            CheckWithCld = value;
                            CheckWithPar = value;
                            break;
                    }
                }
            }
        }

        public CheckState CheckWithPar {
            get { return CheckStatus; }
            set {
                // Sets this node alone, without touching its children, before the parent is
                // recomputed below.
                CheckOnlySelf = value;
                if (Par != null) {
                    // allUnchecked stays true only while no sibling is Checked or Indeterminate,
                    // allChecked only while none is Unchecked or Indeterminate. For
                    // example, siblings Checked and Unchecked give the parent Indeterminate. An
                    // empty CLdren list leaves both flags true and yields Unchecked. The update
                    // repeats up to the root.
                    bool allUnchecked = true, allChecked = true;
                    foreach (UsrOBTreeModel nd in Par.CLdren) {
                        switch (nd.CheckWithRef) {
                            case CheckState.Unchecked: allChecked = false; break;
                            case CheckState.Checked: allUnchecked = false; break;
                            case CheckState.Indeterminate: allChecked = false; allUnchecked = false; break;
                        }
                    }
                    if (allUnchecked) {
                        Par.CheckWithPar = CheckState.Unchecked;
                    }
                    else if (allChecked) {
                        Par.CheckWithPar = CheckState.Checked;
                    }
                    else {
                        Par.CheckWithPar = CheckState.Indeterminate;
                    }
                }
            }
        }

        public CheckState CheckWithCld {
            get { return CheckStatus; }
            set {
                // Sets this node, then applies the value depth first to each child from GetCldren,
                // so the whole subtree ends with it; ancestors are left alone.
                CheckOnlySelf = value;
                foreach (UsrOBTreeModel nd in GetCldren()) {
                    nd.CheckWithCld = value;
                }
            }
        }

        /// <summary>
        /// The only setter that writes CheckStatus. An equal value is ignored and fires nothing;
        /// otherwise the hook runs before PropertyChanged with the name Check.
        /// </summary>
        public CheckState CheckOnlySelf {
            get { return CheckStatus; }
            set {
                if (CheckStatus != value) {
                    CheckStatus = value;
                    OnCheckStateChanged(value);
                    OnPropertyChanged("Check");
                }
            }
        }

        /// <summary>
        /// Returns false by default, so subclasses decide which drops are allowed.
        /// </summary>
        public virtual bool CanDrop(UsrOBTreeModel dstNode, DropTargetLocation location) {
            return false;
        }

        protected virtual void OnCheckStateChanged(CheckState state) {
        }

        protected virtual void OnDropOnItem(UsrOBTreeModel dstNode) {
        }

        protected virtual void OnDropAboveItem(UsrOBTreeModel dstNode) {
        }

        protected virtual void OnDropAfterItem(UsrOBTreeModel dstNode) {
        }

        /// <summary>
        /// Removal from the old list happens before the target index is read, which keeps moves
        /// within one list correct. For example, with this node at index 1 and the target at 2,
        /// removal shifts the target to 1, and inserting at 1 + 1 = 2 puts this node after it.
        /// </summary>
        public void Drop(UsrOBTreeModel dstNode, DropTargetLocation location) {
            if (Par != null && (location == DropTargetLocation.Item || dstNode.Par != null)) {
                Par.GetCldren().Remove(this);
                Par.HasCld = Par.GetCldren().Count > 0;
            }
            switch (location) {
                case DropTargetLocation.Item:
                    // The hooks run while Par still points to the old parent.
                    OnDropOnItem(dstNode);
                    this.Par = dstNode;
                    // The child is appended only to a loaded target, but HasCld is set either way.
                    if (dstNode.Loaded) { dstNode.GetCldren().Add(this); }
                    dstNode.HasCld = true;
                    break;
                case DropTargetLocation.AboveItem:
                    OnDropAboveItem(dstNode);
                    // With a root target, nothing is removed above and nothing is inserted here,
                    // so the node stays where it was.
                    if (dstNode.Par != null) {
                        this.Par = dstNode.Par;
                        if (dstNode.Par.Loaded) { dstNode.Par.GetCldren().Insert(dstNode.Par.GetCldren().IndexOf(dstNode), this); }
                        dstNode.Par.HasCld = true;
                    }
                    break;
                case DropTargetLocation.BelowItem:
                    OnDropAfterItem(dstNode);
                    if (dstNode.Par != null) {
                        this.Par = dstNode.Par;
                        if (dstNode.Par.Loaded) { dstNode.Par.GetCldren().Insert(dstNode.Par.GetCldren().IndexOf(dstNode) + 1, this); }
                        dstNode.Par.HasCld = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// True when an earlier sibling exists; the CanMove methods repeat the checks of the Move
        /// methods without moving anything.
        /// </summary>
        public virtual bool CanMoveUp() {
            if (Par != null) {
                int idx = Par.GetCldren().IndexOf(this);
                if (idx > 0) {
                    var dstNode = Par.GetCldren()[idx - 1] as UsrOBTreeModel;
                    if (dstNode != null) {
                        return true;
                    }
                }
            }
            return false;
        }

        public virtual bool CanMoveDown() {
            if (Par != null) {
                int idx = Par.GetCldren().IndexOf(this);
                if (idx < Par.GetCldren().Count - 1) {
                    var dstNode = Par.GetCldren()[idx + 1] as UsrOBTreeModel;
                    if (dstNode != null) {
                        return true;
                    }
                }
            }
            return false;
        }

        public virtual bool CanMoveLeft() {
            return true;
        }

        public virtual bool CanMoveRight() {
            return true;
        }

        /// <summary>
        /// With this node at index 2, removal leaves the previous sibling at 1, and this node is
        /// inserted at 1 in front of it.
        /// </summary>
        public void MoveUp() {
            if (Par != null) {
                int idx = Par.GetCldren().IndexOf(this);
                if (idx > 0) {
                    var dstNode = Par.GetCldren()[idx - 1] as UsrOBTreeModel;
                    if (dstNode != null) {
                        Drop(dstNode, DropTargetLocation.AboveItem);
                        return;
                    }
                }
            }
            Toast.MakeText(LanguageHelp.GetString("forbid_move_up"));
        }

        public void MoveDown() {
            if (Par != null) {
                int idx = Par.GetCldren().IndexOf(this);
                if (idx < Par.GetCldren().Count - 1) {
                    var dstNode = Par.GetCldren()[idx + 1] as UsrOBTreeModel;
                    if (dstNode != null) {
                        Drop(dstNode, DropTargetLocation.BelowItem);
                        return;
                    }
                }
            }
            Toast.MakeText(LanguageHelp.GetString("forbid_move_down"));
        }

        /// <summary>
        /// Requires a grandparent: a drop below the parent makes this node the parent's next
        /// sibling in the grandparent's list.
        /// </summary>
        public void MoveLeft() {
            if (CanMoveLeft()) {
                if (Par != null && Par.Par != null) {
                    var dstNode = Par;
                    Drop(dstNode, DropTargetLocation.BelowItem);
                    return;
                }
            }
            Toast.MakeText(LanguageHelp.GetString("forbid_move_left"));
        }

        /// <summary>
        /// Makes this node the last child of its previous sibling; the first child, at index 0, has
        /// no sibling to move under.
        /// </summary>
        public void MoveRight() {
            if (CanMoveRight()) {
                if (Par != null) {
                    int idx = Par.GetCldren().IndexOf(this);
                    if (idx > 0) {
                        var dstNode = Par.GetCldren()[idx - 1] as UsrOBTreeModel;
                        if (dstNode != null) {
                            Drop(dstNode, DropTargetLocation.Item);
                            return;
                        }
                    }
                }
            }
            Toast.MakeText(LanguageHelp.GetString("forbid_move_right"));
        }

        protected virtual void OnAddCld(UsrOBTreeModel newNode) {
        }

        protected virtual void OnAddBefore(UsrOBTreeModel newNode) {
        }

        protected virtual void OnAddAfter(UsrOBTreeModel newNode) {
        }

        /// <summary>
        /// The hook runs even when the node is not loaded; then only HasCld changes and newNode's
        /// Par stays unset.
        /// </summary>
        public void AddCld(UsrOBTreeModel newNode) {
            OnAddCld(newNode);
            if (Loaded) {
                newNode.Par = this;
                GetCldren().Add(newNode);
            }
            HasCld = true;
        }

        public void AddBefore(UsrOBTreeModel newNode) {
            OnAddBefore(newNode);
            if (Par != null) {
                // IndexOf gives -1 when this node is not in the list, and that index is passed
                // through Func.Max with 0 before inserting.
                int idx = Par.GetCldren().IndexOf(this);
                newNode.Par = Par;
                Par.GetCldren().Insert(Func.Max(idx, 0), newNode);
            }
        }

        public void AddAfter(UsrOBTreeModel newNode) {
            OnAddAfter(newNode);
            if (Par != null) {
                // A missing node gives -1 + 1 = 0, which is the front of the list.
                int idx = Par.GetCldren().IndexOf(this);
                newNode.Par = Par;
                Par.GetCldren().Insert(idx + 1, newNode);
            }
        }

        protected virtual void OnDelSelf() {
        }

        /// <summary>
        /// Removes the node from the parent's list only; Par and the parent's HasCld keep their
        /// values.
        /// </summary>
        public void DelSelf() {
            OnDelSelf();
            if (Par != null) {
                Par.GetCldren().Remove(this);
            }
        }

        /// <summary>
        /// CheckOnlySelf raises this with the name Check.
        /// </summary>
        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
