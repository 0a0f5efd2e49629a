/*
 * Edits the sequence tree and its backing XML together. Each insert, move or remove changes both
 * the wrapper's Children list (and, for params, ChildrenDisplay) and the XmlElement held in _node,
 * then sets Parent, so both keep the same order. Insert and Add accept only a detached node
 * (Parent null) whose element belongs to SeqParserHelper.Instance._seqDoc, while Move checks only
 * the document and first detaches the node from its current parent. CreateSeqAction records the
 * action name in SeqAction.Names to refuse duplicates, and Remove releases the names of every
 * action in a removed subtree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renbevia.XmlParse
{
    public static class SeqModelHelper
    {

        /// <summary>
        /// Returns null when the name is already in SeqAction.Names; otherwise the name is recorded
        /// at once, so an action that is created but never inserted still blocks that name until
        /// Remove is called on it.
        /// </summary>
        public static SeqAction CreateSeqAction(string libaryName, string funcName, string subFuncName, string actionName, string className, string rcData, string name, string description)
        {
            if (SeqAction.Names.Contains(name))
            {
                return null;
            }


            SeqAction sa = new SeqAction(libaryName, funcName, subFuncName,
                actionName, className, rcData, name,
                description);
            SeqAction.Names.Add(name);
            sa.New = true;
            return sa;

        }


        public static SeqFolder CreateSeqFolder(string name)
        {
            SeqFolder sf = new SeqFolder(name);
            sf.New = true;
            return sf;
        }

        /// <summary>
        /// The node takes the target's index and the target shifts one place later: with the target
        /// at index 2, the node ends at 2 and the target at 3. The target must already have a
        /// Parent.
        /// </summary>
        public static bool InsertBefore(SeqNode node, SeqNode target)
        {
            if (node.Parent != null || node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }
            SeqFolder parent = target.Parent;
            int index = parent.Children.IndexOf(target);
            parent.Children.Insert(index, node);
            target._node.ParentNode.InsertBefore(node._node, target._node);
            node.Parent = parent;
            return true;
        }
        public static bool InsertAfter(SeqNode node, SeqNode target)
        {
            if (node.Parent != null || node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }
            SeqFolder parent = target.Parent;
            int index = parent.Children.IndexOf(target);
            // When the target is last, Add is used instead of Insert at index + 1.
            if (index == parent.Children.Count - 1)
            {
                parent.Children.Add(node);
            }
            else
            {
                parent.Children.Insert(index + 1, node);
            }
            target._node.ParentNode.InsertAfter(node._node, target._node);
            node.Parent = parent;
            return true;
        }
        /// <summary>
        /// Param variant: the target's parent must be a Group, and the node goes after the target
        /// in both Children and ChildrenDisplay. Each list looks up the target's index separately
        /// because ChildrenDisplay leaves out invisible params; with Children [A,B,C] and B hidden,
        /// the display is [A,C], so inserting after C uses index 2 in one list and 1 in the other.
        /// </summary>
        public static bool InsertAfter(SeqParam node, SeqParam target)
        {
            if (node.Parent != null || node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }
            SeqParam parent = target.Parent;
            if (parent.Type != SeqParam.ParamType.Group)
            {
                return false;
            }
            int index = parent.Children.GetIndex(target);
            if (index == parent.Children.Count - 1)
            {
                parent.Children.Add(node);
            }
            else
            {
                parent.Children.Insert(index + 1, node);
            }
            index = parent.ChildrenDisplay.GetIndex(target);
            if (index == parent.ChildrenDisplay.Count - 1)
            {
                parent.ChildrenDisplay.Add(node);
            }
            else
            {
                parent.ChildrenDisplay.Insert(index + 1, node);
            }
            target._node.ParentNode.InsertAfter(node._node, target._node);
            node.Parent = parent;
            return true;
        }

        public static bool AddInto(SeqNode node, SeqFolder target)
        {
            if (node.Parent != null || node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }

            // An empty folder gets a plain append; otherwise InsertBefore on the first child does
            // the list, XML and Parent work.
            if (target.Children.Count == 0)
            {
                target.Children.Add(node);
                target._node.AppendChild(node._node);
            }
            else
            {
                InsertBefore(node, target.Children[0]);
            }
            node.Parent = target;
            return true;
        }


        /// <summary>
        /// The node is detached from its current parent in both list and XML first, so it must
        /// already have a Parent. The target's index is read after that removal, so moves within
        /// one folder land correctly: in [A,B,C], moving C before B finds B at 1 and gives [A,C,B].
        /// </summary>
        public static bool MoveBefore(SeqNode node,SeqNode target)
        {
            if (node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }
            SeqFolder parent = node.Parent;
            parent.Children.Remove(node);
            parent._node.RemoveChild(node._node);
            node.Parent = null;

            parent = target.Parent;
            int index = parent.Children.IndexOf(target);
            parent.Children.Insert(index, node);
            target._node.ParentNode.InsertBefore(node._node, target._node);
            node.Parent = parent;
            return true;
        }

        /// <summary>
        /// Same detach-then-insert order as MoveBefore; in [A,B,C], moving A after C finds C at 1
        /// after the removal and appends, giving [B,C,A].
        /// </summary>
        public static bool MoveAfter(SeqNode node, SeqNode target)
        {

            if (node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }
            SeqFolder parent = node.Parent;
            parent.Children.Remove(node);
            parent._node.RemoveChild(node._node);
            node.Parent = null;



            parent = target.Parent;
            int index = parent.Children.IndexOf(target);
            if (index == parent.Children.Count - 1)
            {
                parent.Children.Add(node);
            }
            else
            {
                parent.Children.Insert(index + 1, node);
            }
            target._node.ParentNode.InsertAfter(node._node, target._node);
            node.Parent = parent;
            return true;
        }


        /// <summary>
        /// Puts the node first in the target. In the XML it goes before ChildNodes[0], which can be
        /// a non-element node such as a comment.
        /// </summary>
        public static bool MoveInto(SeqNode node, SeqFolder target)
        {

            if (node._node.OwnerDocument != SeqParserHelper.Instance._seqDoc)
            {
                return false;
            }

            SeqFolder parent = node.Parent;
            parent.Children.Remove(node);
            parent._node.RemoveChild(node._node);
            node.Parent = null;

            if (target.Children.Count == 0)
            {
                target.Children.Add(node);
                target._node.AppendChild(node._node);
            }
            else
            {
                target.Children.Insert(0, node);
                target._node.InsertBefore(node._node, target._node.ChildNodes[0]);
            }
            node.Parent = target;
            return true;
        }


        /// <summary>
        /// For a detached node only the action bookkeeping is cleared and the XML is left alone.
        /// For a folder, every descendant action's name is released before the folder leaves its
        /// parent.
        /// </summary>
        public static void Remove(SeqNode node)
        {
            if (node.Parent == null)
            {
                // A created action that was never inserted still holds its name.
                if (node is SeqAction)
                {
                    SeqAction.Names.Remove(node.Name);
                    SeqAction.ActionList.Remove(node as SeqAction);
                }
                return;
            }

            SeqFolder parent = node.Parent;
            if (node is SeqAction)
            {
                SeqAction.Names.Remove(node.Name);
                SeqAction.ActionList.Remove(node as SeqAction);
            }
            else
            {

                // Children is copied first because each recursive Remove deletes from this
                // folder's own Children, which would change the list while foreach walks it.
                List<SeqNode> children = new List<SeqNode>((node as SeqFolder).Children);
                
                foreach (var child in children)
                {
                    Remove(child);
                }
            }
            parent.Children.Remove(node);
            parent._node.RemoveChild(node._node);
            node.Parent = null;
  
        }


        /// <summary>
        /// Params have no name registry, so only both child lists, the XML and Parent are updated;
        /// a detached param is left as it is.
        /// </summary>
        public static void Remove(SeqParam node)
        {
            if (node.Parent == null)
            {
                return;
            }
            SeqParam parent = node.Parent;
            parent.Children.Remove(node);
            parent.ChildrenDisplay.Remove(node);
            parent._node.RemoveChild(node._node);
            node.Parent = null;
        }

    }
}
