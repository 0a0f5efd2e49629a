/*
 * Wraps one XML element as either a leaf value (Param) or a container of nested params (Group),
 * built recursively by GetData. Edits to Value stay in memory and set Edited by comparing against
 * the element's text. Edited changes bubble up through ToParent_EditedChanged to each parent's
 * Children_EditedChanged, and ApplyValue later writes values into the XML and clears the flag. A
 * Group may name one child as its control node (CtrlNode); when that child's value changes,
 * visibility is recomputed and ChildrenDisplay rebuilt. A GroupCount value under a parent whose
 * Control is "Group" clones or removes GroupN siblings, and every PropertyChanged is forwarded to
 * the static SeqParamChanged hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Renbevia.XmlParse
{
    public class SeqParam:INotifyPropertyChanged
    {
        #region property
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Takes a lambda such as () =&gt; Value and raises PropertyChanged with the member name it
        /// reads, here "Value"; a body that is not a direct member access raises nothing.
        /// </summary>
        public void NotifyPropertyChanged<T>(Expression < Func<T> > property)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            if (property == null)
            {
                return;
            }          
            var memberExpression=property.Body as MemberExpression;
            if (memberExpression == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(memberExpression.Member.Name));
            
        }
        #endregion
        /// <summary>
        /// Static, so one handler receives property changes from every SeqParam instance.
        /// </summary>
        public static Action<SeqParam, string> SeqParamChanged;
        /// <summary>
        /// Set by the parent in GetData to its OnChildrenChanged, so control-node changes reach the
        /// parent.
        /// </summary>
        internal Action<SeqParam> ValueChanged;
        #region Readonly
        /// <summary>
        /// Holds only the attributes that GetData does not consume itself, so Property,
        /// Description, Control, CtrlNode and Tag are never stored here.
        /// </summary>
        private Dictionary<string, string> _attribute = new Dictionary<string, string>();
        public string Name
        {
            get { return _name; }
        }
        public string Value
        {
            get
            {
                return _value;
            }
            // Ignored for Group params and for unchanged values. Edited becomes true exactly when
            // the new value differs from the element's current text, so typing back the saved text
            // clears it. ChangeGroupCount runs before ValueChanged, so GroupN siblings already
            // match when listeners are called.
            set
            {
                

                if (_value != value && _type==ParamType.Param)
                {
                    _value = value;
                    ChangeGroupCount();
                    if (_node.InnerText == _value)
                    {
                        Edited = false;
                    }
                    else
                    {
                        Edited = true;
                    }
                    if (ValueChanged != null)
                    {
                        ValueChanged(this);
                    }
                    NotifyPropertyChanged(() => Value);
                }
            }
        }
        public ParamList Children
        {
            get { return _children; }
        }
        private ParamList _children = new ParamList();
        /// <summary>
        /// The visible subset of Children, rebuilt from scratch by UpdataDisplayChildren.
        /// </summary>
        public ParamList ChildrenDisplay
        {
            get { return _childrenDisplay; }
        }
        private ParamList _childrenDisplay = new ParamList();
        public Dictionary<string, string> Attribute
        {
            get { return _attribute; }
        }
        public bool Readonly
        {
            get { return _readonly; }
            set
            {
                _readonly = value;

            }
        }
        public string Description
        {
            get { return _description; }
        }
        public string Control
        {
            get { return _control; }
        }
        private string _controlNodeName=string.Empty;
        public string Tag
        {
            get { return _tag; }
        }
        private string _tag = string.Empty;
        public bool Invisible
        {
            get { return _invisible; }
            internal set
            {
                if (_invisible != value)
                {
                    _invisible = value;
                    NotifyPropertyChanged(() => Invisible);
                }
            }
        }

        public bool Edited
        {
            get { return _edited; }
            internal set
            {
                if (_edited != value)
                {
                    _edited = value;
                    OnEditedChanged();
                }
            }
        }

        /// <summary>
        /// Unlike Edited, this does not call ToParent_EditedChanged, so parents do not recompute
        /// their flag; ApplyValue uses it while clearing a whole subtree.
        /// </summary>
        internal bool EditedInternal
        {
            get { return _edited; }
            set
            {
                if (_edited != value)
                {
                    _edited = value;
                    NotifyPropertyChanged(() => Edited);
                }
            }
        }
        internal Action<SeqParam> ToParent_EditedChanged;
        public XmlElement Node
        {
            get { return _node; }
        }
        public SeqParam Parent
        {
            get { return _parent; }
            set 
            { 
                _parent = value;
               
            }
        }
        private SeqParam _parent;     
        #endregion

        #region Internal Attribute
        private bool _readonly;
        private bool _invisible;
        private string _description;
        private string _control;
        internal XmlElement _node;
        internal ParamType Type
        {
            get { return _type; }
        }
        private ParamType _type;
        private string _name;
        private string _value;
        private SeqParam _controlNode;
        private bool _edited;
        internal enum ParamType
        {
            Group,
            Param
        }
        #endregion
        #endregion
        #region method
        /// <summary>
        /// Every instance routes its own PropertyChanged into the static SeqParamChanged hook.
        /// </summary>
        internal SeqParam()
        {
            PropertyChanged += SeqParam_PropertyChanged;
        }
        
        
        /// <summary>
        /// Makes a copy under a new element name by copying only the inner XML and parsing it. The
        /// new element is not placed in the document tree and the returned param has no Parent,
        /// which is what InsertAfter requires. Returns null if parsing fails.
        /// </summary>
        private SeqParam Clone(string name)
        {
            var newNode = _node.OwnerDocument.CreateElement(name);
            newNode.InnerXml = _node.InnerXml;
            SeqParam param = new SeqParam();
            string msg = string.Empty;
            if (param.GetData(newNode, ref msg))
            {
                return param;
            }
            return null;
        }
        /// <summary>
        /// Acts only for a param named GroupCount whose parent has Control "Group" and already
        /// holds Group1. For value 3 it clones Group1 into Group2 if that is missing, then Group2
        /// into Group3, each inserted after its source, and then removes every GroupN with N above
        /// 3. A non-numeric value changes nothing, while 0 removes Group1 as well.
        /// </summary>
        private void ChangeGroupCount()
        {          

            if (_parent == null || _name != "GroupCount" || _parent.Control != "Group" || _parent.Children["Group1"] == null)
            {
                return;
            }

            uint count;
            
            if (uint.TryParse(_value, out count))
            {
                for (int i = 1; i < count; i++)
                {
                    var newName = "Group" + (i + 1);
                    var sourceName = "Group" + i;
                    if (_parent.Children[newName] == null)
                    {

                        SeqModelHelper.InsertAfter(_parent.Children[sourceName].Clone(newName), _parent.Children[sourceName]);

                    }
                }


                // j advances only when nothing was removed, because Remove shifts the later
                // children down one place.
                int j = 0;
                while (j < _parent.Children.Count)
                {
                    SeqParam param = _parent.Children[j];
                    uint pos;
                    // The regex ensures the suffix is all digits before it is parsed, so names
                    // such as GroupCount are skipped.
                    if (Regex.IsMatch(param.Name, "^Group\\d{1,}$") && uint.TryParse(param.Name.Substring("Group".Length), out pos) && pos > count)
                    {
                        
                        SeqModelHelper.Remove(param);
                    }
                    else
                    {
                        j++;
                    }
                }
            }

        }

        /// <summary>
        /// A leaf writes its value into the element text; a group recurses into every child, so
        /// calling it on the root writes the whole tree.
        /// </summary>
        internal void ApplyValue()
        {
            if (_type == ParamType.Param)
            {
                _node.InnerText = Value;               
                
            }
            else
            {
                foreach (SeqParam param in Children)
                {
                    param.ApplyValue();
                }
            }
            EditedInternal = false;
          
        }

        /// <summary>
        /// A child that becomes edited marks this group edited at once. A child that clears
        /// triggers a scan, so the group stays edited while any child still is. Setting Edited here
        /// passes the change further up through OnEditedChanged.
        /// </summary>
        internal void Children_EditedChanged(SeqParam param)
        {
            if (param.Edited)
            {
                Edited = true;
            }
            else
            {
                bool edited = false;
                foreach (SeqParam p in Children)
                {
                    if (p.Edited)
                    {
                        edited = true;
                        break;
                    }
                }
                Edited = edited;
            }
        }
        protected virtual void OnEditedChanged()
        {
            if (ToParent_EditedChanged != null)
            {
                ToParent_EditedChanged(this);
            }
            NotifyPropertyChanged(() => Edited);
        }

        private static void SeqParam_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (SeqParamChanged!=null)
            {
                SeqParamChanged(sender as SeqParam, e.PropertyName);
            }
        }


        /// <summary>
        /// Only a change of the control node recomputes visibility; other children's changes are
        /// ignored here.
        /// </summary>
        private void OnChildrenChanged(SeqParam item)
        {
            if (_controlNode == null || item != _controlNode)
            {
                return;

            }
            InitAttributeDisplay();
        }


        private void InitAttributeDisplay()
        {
            // For BoolComboBox, every child after the control node is hidden when the control's
            // value equals the first entry of its comma-separated Elements attribute, and shown
            // otherwise. For example, Elements "Off,On" with value Off hides the children that
            // follow. Other controls change no flags but still rebuild ChildrenDisplay.
            switch (Control)
            {
                case "BoolComboBox":
                    {
                        //当Elements值为两个或两个以上时，判断当前值是否为第一个元素，控制后续是否隐藏
                        if (_controlNode == null)
                        {
                            return;
                        }
                        // Needs an Elements attribute on the control node with at least one
                        // non-empty entry for elements[0].
                        string[] elements = _controlNode.Attribute["Elements"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        bool hidden = _controlNode.Value == elements[0];
                        int index = _children.GetIndex(_controlNode);
                        if (index == -1)
                        {
                            return;
                        }
                        for (int i = index + 1; i < _children.Count; i++)
                        {
                            _children[i].Invisible = hidden;
                        }

                    }
                    break;
                default:
                    break;
            }
            UpdataDisplayChildren();
            
        }
        private void UpdataDisplayChildren()
        {
            _childrenDisplay.Clear();
            foreach (SeqParam item in _children)
            {
                if (!item.Invisible)
                {
                    _childrenDisplay.Add(item);
                }
            }
        }
        //IO
        private string getDescription(string key)
        {
            // Looks the key up in the current culture's messages first, then in each loaded
            // language in dictionary order, and falls back to the key itself.
            string currentLang=System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            if (SeqLangManager.Instance.LangDictionary.ContainsKey(currentLang))
            {
                if (SeqLangManager.Instance.LangDictionary[currentLang].MessageDictionary.ContainsKey(key))
                {
                    return SeqLangManager.Instance.LangDictionary[currentLang].MessageDictionary[key];
                }
               
            }

            foreach (var msgDic in SeqLangManager.Instance.LangDictionary)
            {
                if (msgDic.Value.MessageDictionary.ContainsKey(key))
                {
                    return msgDic.Value.MessageDictionary[key];
                }


            }
            return key;
            

        }

        /// <summary>
        /// Rebinds this wrapper to the element and clears Attribute and Children first, so a
        /// repeated call rebuilds them. With no child nodes it becomes a Param with an empty value,
        /// and with exactly one text node a Param with that text. Otherwise it becomes a Group
        /// whose element children are parsed recursively and wired to this parent; any direct text
        /// node fails the whole parse.
        /// </summary>
        internal virtual bool GetData(XmlElement element, ref string msg)
        {
            _node = element;
            _name = element.Name;
            _attribute.Clear();
            _children.Clear();


            foreach (XmlAttribute attrib in element.Attributes)
            {
                switch (attrib.Name)
                {
                    // Any Property attribute is consumed. Only the values ReadOnly and InVisible
                    // set a flag, and the flags are never cleared here.
                    case "Property":
                        if (attrib.Value == "ReadOnly")
                        {
                            _readonly = true;
                            continue;
                        }
                        if (attrib.Value == "InVisible")
                        {
                            _invisible = true;
                        }
                        continue;
                    case"Description":
                        _description = getDescription(attrib.Value);
                        continue;
                    case "Control":
                        _control = attrib.Value;
                        continue;
                    case "CtrlNode":
                        _controlNodeName = attrib.Value;
                        continue;
                    case"Tag":
                        _tag = attrib.Value;
                        continue;
                    default:
                        break;
                }

                _attribute.Add(attrib.Name, attrib.Value);
            }

            if (element.ChildNodes.Count == 0)
            {
                _type = ParamType.Param;
                _value = "";
            }
            else if (element.ChildNodes.Count == 1 && element.ChildNodes[0] is XmlText)
            {
                _type = ParamType.Param;
                _value = element.ChildNodes[0].InnerText;
            }
            else
            {
                _value = "";
                _type = ParamType.Group;
                foreach (XmlNode node in element.ChildNodes)
                {
                    if (node.NodeType== XmlNodeType.Element)
                    {
                        var child = new SeqParam();
                        // The child takes this param's Readonly before its own parse, so ReadOnly
                        // on any ancestor carries down.
                        child.Readonly = Readonly;
                        if (!child.GetData(node as XmlElement, ref msg))
                        {
                            return false;
                        }
                        child.ValueChanged += OnChildrenChanged;
                        if (_controlNodeName == child.Name)
                        {
                            _controlNode = child;
                        }
                        child._parent = this;
                        child.ToParent_EditedChanged += Children_EditedChanged;
                        _children.Add(child);
                        
                    }
                    else if (node.NodeType== XmlNodeType.Text)
                    {
                        msg = string.Format("Invalid Param '{0}'", element.Name);
                        return false;
                    }


                }
                
                // A CtrlNode name must match a direct child element, otherwise the parse fails.
                if (!string.IsNullOrEmpty(_controlNodeName)&&_controlNode==null)
                {
                    msg = string.Format("Invalid Param '{0}', didn't find CtrlNode", element.Name);
                    return false;
                }



                // Initial visibility is computed only after all children exist, since it depends
                // on the control node's position among them.
                InitAttributeDisplay();
            }

            return true;
        }

        #endregion
    }
}
