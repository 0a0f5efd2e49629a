/*
 * Builds an editable object tree over a sequence XML document, where folders and actions keep
 * references to their own XmlElement and XmlAttribute nodes so that property setters write
 * straight into the DOM. Loading runs top-down: SeqSequence.GetData checks the root attributes,
 * then GetDataPrivate walks each Node child, creates a SeqAction or SeqFolder and calls its
 * GetData, and the first missing attribute or element stops the load with a message in msg. Edited
 * state travels upward through ToParent_EditedChanged delegates: a parameter block reports to its
 * action's Children_Changed, and an action or folder reports to its parent folder's
 * Children_EditedChanged, which recomputes from all of its children. SeqAction.Names,
 * SeqAction.ActionList, the static property-changed event and the SeqLangManager singleton are
 * shared by every node. New elements are always created in SeqParserHelper.Instance._seqDoc.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Renbevia.ISpLog;
using System.Windows.Forms;
using Global.GUIHelp;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Renbevia.XmlParse
{
    /// <summary>
    /// Base for tree entries; the attribute fields stay null until GetData binds them to an
    /// element, so most properties can only be read after a successful GetData.
    /// </summary>
    public abstract class SeqNode
    {
        #region Events

        /// <summary>
        /// One static event for all instances; handlers receive the changed node as sender, so a
        /// single subscriber sees changes from the whole tree.
        /// </summary>
        private static event PropertyChangedEventHandler _Static_PropertyChanged;
        public static event PropertyChangedEventHandler Static_PropertyChanged
        {
            add
            {
                _Static_PropertyChanged += value;
            }
            remove
            {
                _Static_PropertyChanged -= value;
            }
        }

        /// <summary>
        /// Takes the property name from a lambda such as () =&gt; Enabled, giving "Enabled".
        /// Returns without raising anything when there are no subscribers or when the lambda body
        /// is not a plain member access.
        /// </summary>
        public void Static_NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            if (_Static_PropertyChanged == null)
            {
                return;
            }

            var memberExpression = property.Body as MemberExpression;
            if (memberExpression == null)
            {
                return;   
            }

            var propertyName = memberExpression.Member.Name;
            _Static_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Invoked by SeqAction.Children_Changed after it recomputes Edited; left null unless a
        /// caller assigns it, and checked before use.
        /// </summary>
        public Action NeedRefresh;
        #endregion

        #region Feilds

        /// <summary>
        /// Set to the parsed element by GetData, or to a freshly created Node element by the
        /// name-taking constructor.
        /// </summary>
        protected internal XmlElement _node;

        /// <summary>
        /// GetDataPrivate assigns this field directly during loading, which bypasses the Parent
        /// setter and its notifications.
        /// </summary>
        protected internal SeqFolder _parent;
        protected XmlAttribute _type;
        protected XmlAttribute _name;
        protected XmlAttribute _description;
        protected XmlAttribute _enabled;
        protected XmlAttribute _mode;

        public enum NodeType { Folder, Action }
        /// <summary>
        /// Any Type text other than exactly "Folder" reads as Action; GetDataPrivate rejects other
        /// values for loaded children before this is used.
        /// </summary>
        virtual public NodeType Type
        {
            get
            {
                if (_type.InnerText == "Folder") return NodeType.Folder;
                else return NodeType.Action;
            }
        }

        /// <summary>
        /// Mode is optional: GetData leaves _mode null when the attribute is missing, and then this
        /// returns an empty string.
        /// </summary>
        public string Mode
        {
            get
            {
                if (_mode != null) return _mode.InnerText;
                return String.Empty;
            }
        }

        virtual public string Name
        {
            get { return _name.Value; }
            set { _name.Value = value; }
        }

        virtual public string Description
        {
            get { return _description.Value; }
            set { _description.Value = value; }
        }

        /// <summary>
        /// Reads true only when the trimmed attribute is exactly "1", so "0", "" or "true" all read
        /// as false; the setter writes "1" or "0".
        /// </summary>
        virtual public bool Enabled
        {
            get
            {
                if (_enabled.Value.Trim() == "1") return true;
                return false;
            }
            set
            {
                // Assigning the current value does nothing, so repeated assignments raise no event
                // and do not touch the tree view.
                if (Enabled != value)
                {
                    if (value) _enabled.Value = "1";
                    else _enabled.Value = "0";
                    Static_NotifyPropertyChanged(() => Enabled);
                    // Keeps a TreeNode held in Tag checked in step with the attribute.
                    if (Tag != null && Tag is TreeNode)
                    {
                        (Tag as TreeNode).Checked = Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// _edited holds this node's own edit flag; Edited also reports true while _new is set, so
        /// a node counts as edited until ApplyParam clears New.
        /// </summary>
        bool _edited = false;
        public bool Edited
        {
            get
            {
                return _edited || _new;
            }
            // On a real change the parent is told first through ToParent_EditedChanged, so the
            // parent folder recomputes before the static event fires.
            internal set
            {
                if (_edited != value)
                {
                    _edited = value;

                    if (ToParent_EditedChanged != null)
                    {
                        ToParent_EditedChanged(this);
                    }

                    Static_NotifyPropertyChanged(() => Edited);
                }
            }
        }

        /// <summary>
        /// Changes the flag and raises the event but does not notify the parent; ApplyParam uses it
        /// while it clears the flags of the whole subtree.
        /// </summary>
        internal bool EditedInternal
        {
            get { return _edited; }
            set
            {
                if (_edited != value)
                {
                    _edited = value;
                    Static_NotifyPropertyChanged(() => Edited);
                }
            }
        }

        /// <summary>
        /// Holds the parent folder's Children_EditedChanged, and receives this node as its
        /// argument.
        /// </summary>
        internal Action<SeqNode> ToParent_EditedChanged;
        /// <summary>
        /// Moving a node tells the old parent (before unsubscribing) and the new parent (after
        /// subscribing), so both folders recompute their Edited state.
        /// </summary>
        public SeqFolder Parent
        {
            get { return _parent; }
            set
            {        
                if (_parent != value)
                {
                    // The call below assumes the delegate is set whenever _parent is non-null;
                    // this setter and GetDataPrivate keep that pairing.
                    if (_parent != null)
                    {
                        ToParent_EditedChanged(this);
                        ToParent_EditedChanged -= _parent.Children_EditedChanged;                     
                    }
                    _parent = value;
                    if (_parent != null)
                    {                        
                        ToParent_EditedChanged += _parent.Children_EditedChanged;
                    }                   

                    Static_NotifyPropertyChanged(() => Parent);
                    if (ToParent_EditedChanged != null)
                    {
                        ToParent_EditedChanged(this);
                    }
                }  
            }
        }

        /// <summary>
        /// Free slot for an outside object; the Enabled setter handles a TreeNode stored here
        /// specially.
        /// </summary>
        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        private object _reserved;
        public object Reserved
        {
            get { return _reserved; }
            set { _reserved = value; }
        }

        /// <summary>
        /// Plain flag with no notification; it is read through Edited and cleared by ApplyParam.
        /// </summary>
        bool _new = false;
        internal bool New
        {
            get { return _new; }
            set { _new = value; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Leaves _node null; the parser then calls GetData with an existing element.
        /// </summary>
        internal SeqNode()
        {
        }

        /// <summary>
        /// Implementations clear New and the node's own edited flag and push pending values down to
        /// their children.
        /// </summary>
        internal abstract void ApplyParam();

        /// <summary>
        /// Creates a detached Node element in the shared document with defaults Name=name, empty
        /// Description, Enabled "1" and Type "Action"; it is not appended anywhere here, and the
        /// attribute fields stay null until GetData runs on _node.
        /// </summary>
        internal SeqNode(string name)
        {           
            _node = SeqParserHelper.Instance._seqDoc.CreateElement("Node");
            _node.SetAttribute("Name", name);
            _node.SetAttribute("Description", "");
            _node.SetAttribute("Enabled", "1");
            _node.SetAttribute("Type", "Action");
        }

        /// <summary>
        /// Binds the element and caches its attribute nodes, checking Type, Name, Description and
        /// Enabled in that order; the first missing one sets msg and returns false, and by then
        /// _node and the earlier fields are already assigned.
        /// </summary>
        internal virtual bool GetData(XmlElement element, ref string msg)
        {
            this._node = element;

            _type = element.GetAttributeNode("Type");
            if (_type == null)
            {
                msg = "There is no 'Type' in Node Attribute!";
                return false;
            }

            // Fetched without a check because Mode is optional.
            _mode = element.GetAttributeNode("Mode");

            _name = element.GetAttributeNode("Name");
            if (_name == null)
            {
                msg = "There is no 'Name' in Node Attribute!";
                return false;
            }

            _description = element.GetAttributeNode("Description");
            if (_description == null)
            {
                msg = "There is no 'Description' in Node Attribute!";
                return false;
            }

            _enabled = element.GetAttributeNode("Enabled");
            if (_enabled == null)
            {
                msg = "There is no 'Enabled' in Node Attribute!";
                return false;
            }

            return true;
        }

        #endregion
    }

    /// <summary>
    /// Action node whose element must hold a SpatLib and a FlowControl child and may hold Option
    /// and Param; each is parsed by its own wrapper object, and the wrappers' edits feed this
    /// action's Edited state.
    /// </summary>
    public class SeqAction : SeqNode
    {
        #region Feilds

        /// <summary>
        /// Raw child elements found in GetData; the matching wrapper objects below parse them.
        /// </summary>
        internal XmlElement _spatInfo;
        internal XmlElement _flowCtrl;
        internal XmlElement _option;
        internal XmlElement _param;

        //Key is a link group para,SpatInfo Element.
        protected XmlAttribute _key;

        /// <summary>
        /// The wrappers are created up front, so the properties below never return null even when
        /// Option or Param is absent; in that case the wrapper simply never gets GetData.
        /// </summary>
        internal SeqSpatInfo _spatInfoObj = new SeqSpatInfo();
        internal SeqParam _optionObj = new SeqParam();
        internal SeqParam _paramObj = new SeqParam();
        internal SeqFlowControl _flowCtrlObj = new SeqFlowControl();

        public SeqSpatInfo SpatInfo { get { return _spatInfoObj; } }
        public SeqParam FlowCtrl { get { return _flowCtrlObj; } }
        public SeqParam Option { get { return _optionObj; } }
        public SeqParam Param { get { return _paramObj; } }

        /// <summary>
        /// Renaming keeps the static name list in step by removing the first occurrence of the old
        /// name and appending the new one. The compare is ordinal, so "Init" to "init" counts as a
        /// rename; an identical value changes nothing.
        /// </summary>
        public override string Name
        {
            get { return _name.Value; }

            set
            {
                if (!_name.Value.Equals(value, StringComparison.Ordinal))
                {
                    _names.Remove(_name.Value);
                    _name.Value = value;
                    _names.Add(_name.Value);
                }
            }
        }

        /// <summary>
        /// Static and shared by all actions. GetDataPrivate adds each loaded action's name here, so
        /// two actions with the same name give two entries.
        /// </summary>
        static List<string> _names = new List<string>();
        public static List<string> Names { get { return _names; } }

        /// <summary>
        /// Every SeqAction whose GetData succeeds adds itself, including those built by the
        /// resource constructor. A second successful GetData on the same object adds it again.
        /// </summary>
        static List<SeqAction> _actionList = new List<SeqAction>();
        /// <summary>
        /// Contains all SeqAction Objects in current opened Squence for search optomization.
        /// </summary>
        public static List<SeqAction> ActionList { get { return _actionList; } }

        /// <summary>
        /// An empty Key means the action is not in a link group; _key is non-null after a
        /// successful GetData.
        /// </summary>
        public string Key
        {
            get
            {
                return _key.Value;
            }
            set
            {
                _key.Value = value;
            }
        }

        /// <summary>
        /// After setting its own state, the action copies it to every other action in ActionList
        /// that has the same non-empty Key. For example, if A, B and C all have key "g1", turning A
        /// off writes "0" to B and C. Actions with Key "" are never linked.
        /// </summary>
        public override bool Enabled
        {
            get{ return base.Enabled; }
            set
            {
                base.Enabled = value;
                //
                //set the "Enable" state of Node with Same key group enabled.
                //
                if (Key != "")
                {
                    foreach (SeqAction item in _actionList)
                    {
                        if (item != this && item.Key == this.Key)
                        {
                            // The peers are changed through EnabledInternal, which goes to the
                            // base setter and not this override, so the change does not spread
                            // again from each peer.
                            item.EnabledInternal = Enabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the base state only, without link-group propagation; the base setter
        /// still raises the event and updates the tree node.
        /// </summary>
        public bool EnabledInternal
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                if (base.Enabled != value)
                {
                    base.Enabled = value;                 
                }
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Used by the parser, which then calls GetData on an existing element.
        /// </summary>
        internal SeqAction()
        {
        }

        /// <summary>
        ///     SEQ File initial to DOM Start.
        /// </summary>
        internal SeqAction (string libaryName, string funcName, string subFuncName, string actionName, string className, string rcData, string name, string description):
            base(name)
        {
            // Builds a new action: the base constructor already set Type to "Action", and here
            // Description is replaced and the SpatLib, FlowControl, Option and Param children are
            // appended before GetData binds everything.
            _node.SetAttribute("Type", "Action");
            _node.SetAttribute("Description", description);

            // SpatLib carries the call-target attributes that SeqSpatInfo.GetData requires.
            _spatInfo = SeqParserHelper.Instance._seqDoc.CreateElement("SpatLib");
            _spatInfo.SetAttribute("Name", libaryName);
            _spatInfo.SetAttribute("FnTag", funcName);
			_spatInfo.SetAttribute("SubFnName", subFuncName);
            _spatInfo.SetAttribute("ActionName", actionName);
            _spatInfo.SetAttribute("Class", className);
            // An empty Key leaves the new action out of every link group.
            _spatInfo.SetAttribute("Key","");//new add this Key.
            _node.AppendChild(_spatInfo);

            XmlDocument rcDoc = new XmlDocument();
            // With no resource data rcDoc stays empty, so the action gets the default FlowControl.
            {
                // A parse error is shown in a message box and swallowed, and construction goes on
                // with the lookups below running on whatever rcDoc holds.
                try
                {
                    if (!String.IsNullOrEmpty(rcData))
                    {
                        rcDoc.LoadXml(rcData);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                //FlowControlof SA default setting.
                XmlElement flowCtrl = rcDoc.SelectSingleNode("Node/FlowControl") as XmlElement;
                // The default FlowControl has RunMode NORMAL (choices NORMAL, ALWAYS), LoopCount 1
                // and BreakCondition PASS (choices FAIL, PASS, SKIP). These are the three children
                // SeqFlowControl.GetData requires; the ComboBox entries carry their allowed values
                // in Elements.
                if (flowCtrl == null)
                {
                    _flowCtrl = SeqParserHelper.Instance._seqDoc.CreateElement("FlowControl");
                    XmlElement runMode = SeqParserHelper.Instance._seqDoc.CreateElement("RunMode");
                    runMode.InnerText = "NORMAL";
                    runMode.SetAttribute("Control", "ComboBox");
                    runMode.SetAttribute("Elements", "NORMAL,ALWAYS");
                    _flowCtrl.AppendChild(runMode);

                    XmlElement loopCount = SeqParserHelper.Instance._seqDoc.CreateElement("LoopCount");
                    loopCount.InnerText = "1";
                    _flowCtrl.AppendChild(loopCount);

                    XmlElement breakCondition = SeqParserHelper.Instance._seqDoc.CreateElement("BreakCondition");
                    breakCondition.InnerText = "PASS";
                    breakCondition.SetAttribute("Control", "ComboBox");
                    breakCondition.SetAttribute("Elements", "FAIL,PASS,SKIP");
					breakCondition.SetAttribute("Description", "Break condition while loop testing.");
                    _flowCtrl.AppendChild(breakCondition);
                }
                else
                {
                    // ImportNode makes a deep copy owned by the shared document; a node from rcDoc
                    // cannot be appended to _node directly because XmlNode.AppendChild rejects
                    // nodes from another document.
                    _flowCtrl = SeqParserHelper.Instance._seqDoc.ImportNode(flowCtrl, true) as XmlElement;
                }
                _node.AppendChild(_flowCtrl);
                
                //Option optional.
                XmlElement option = rcDoc.SelectSingleNode("Node/Option") as XmlElement;
                // Option and Param are appended only when the resource supplies them, and GetData
                // then leaves the missing wrappers unparsed.
                if (option != null)
                {
                    _option = SeqParserHelper.Instance._seqDoc.ImportNode(option,true) as XmlElement;
                    _node.AppendChild(_option);
                }

                //Param optional.
                XmlElement param = rcDoc.SelectSingleNode("Node/Param") as XmlElement;
                if (param != null)
                {
                    _param = SeqParserHelper.Instance._seqDoc.ImportNode(param,true) as XmlElement;
                    _node.AppendChild(_param);
                }

                //MessageLoc Global Read Method
                XmlElement nodeLoc = rcDoc.SelectSingleNode("Node/locale") as XmlElement;
                // Merges the resource's locale texts into the global language manager;
                // SeqLangManager.GetData must already have run, because Add appends under its
                // _locale element.
                if (nodeLoc != null)
                {
                    SeqLangManager.Instance.Add(nodeLoc);
                }
            }

            // Binds all fields and wrappers to the element just built and adds the action to
            // ActionList; the return value and msg are not checked here.
            string msg = "";
            GetData(_node, ref msg);
        }
        
        /// <summary>
        /// Checks the base attributes, then SpatLib (required), FlowControl (required), and Option
        /// and Param (optional, but they must parse when present). Only when all of them pass are
        /// the child handlers subscribed and the action added to ActionList, so an action that
        /// fails is never listed.
        /// </summary>
        internal override bool GetData(XmlElement element, ref string msg)
        {
            if (base.GetData(element, ref msg))
            {
                _spatInfo = element.SelectSingleNode("SpatLib") as XmlElement;
                if (_spatInfo == null)
                {
                    msg = "There is no 'SpatLib' in Action Elements!";
                    return false;
                }
                if (!_spatInfoObj.GetData(_spatInfo, ref msg))
                {
                    return false;
                }

                // All three are looked up before FlowControl is checked; a missing Option or Param
                // leaves its field null.
                _flowCtrl = element.SelectSingleNode("FlowControl") as XmlElement;
                _option = element.SelectSingleNode("Option") as XmlElement;
                _param = element.SelectSingleNode("Param") as XmlElement;

                if (_flowCtrl == null)
                {
                    msg = "There is no 'FlowControl' in Action Elements!";
                    return false;
                }
                if (!_flowCtrlObj.GetData(_flowCtrl, ref msg))
                {
                    return false;
                }

                if (_option != null)
                {
                    if (!_optionObj.GetData(_option, ref msg))
                    {
                        return false;
                    }
                }

                if (_param != null)
                {
                    if (!_paramObj.GetData(_param, ref msg))
                    {
                        return false;
                    }
                }

                // Any edited change in a parameter block now reaches Children_Changed; the Option
                // and Param wrappers are subscribed even when they were never parsed.
                _flowCtrlObj.ToParent_EditedChanged += Children_Changed;
                _optionObj.ToParent_EditedChanged += Children_Changed;
                _paramObj.ToParent_EditedChanged += Children_Changed;

                //this key attribute was added all Element with SpatInfo inside for Compatibility.
                //if the squence was opened as old file and action was setting with a key stub, 
                //This key value will be insert into spatInfo Element as core-new.
                _key = _spatInfo.GetAttributeNode("Key");
                // For files without a Key attribute, an empty Key is added to the SpatLib element
                // in the DOM, so _key is never null after this.
                if (_key == null)
                {
                    _spatInfo.SetAttribute("Key", "");
                    _key = _spatInfo.GetAttributeNode("Key");
                }

                SeqAction._actionList.Add(this);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Edited becomes true at once if the reporting block is edited; otherwise it is the OR of
        /// all three blocks. For example, if Param is reset while Option is still edited, the
        /// action stays edited. Setting Edited passes the change up to the parent folder.
        /// </summary>
        private void Children_Changed(SeqParam item)
        {        
            if (item.Edited)
            {
                Edited = true;  
            }
            else
            {
                // A block that is not edited cannot clear the action alone, because its siblings
                // may still hold changes.
                if (_flowCtrlObj.Edited || _optionObj.Edited || _paramObj.Edited)
                {
                    Edited = true;            
                }
                else
                {
                    Edited = false; 
                }
            }

            //Refresh action stand color.
            if (NeedRefresh != null)
            {
                NeedRefresh();
            }
        }

        /// <summary>
        /// Apply parameter change for button "Apply"
        /// </summary>
        internal override void ApplyParam()
        {
            // Clears New and the action's own flag without notifying the parent, then has each
            // parameter block apply its pending values.
            New = false;
            EditedInternal = false;

            //Edited will reset in ApplyValue.
            _flowCtrlObj.ApplyValue();
            _optionObj.ApplyValue();
            _paramObj.ApplyValue();
        }

        #endregion
    }

    /// <summary>
    /// Contains all mark under "Locale" attribute node.Data structure is <g:lang,tag>. 
    /// </summary>
    public class SeqLang
    {
        /// <summary>
        /// The XML element for one language; AddData appends new text children to it, so GetData
        /// must run first to set it.
        /// </summary>
        private XmlElement _lang;
        /// <summary>
        /// Maps a text id to its message text.
        /// </summary>
        private Dictionary<string, string> _messageDictionary = new Dictionary<string, string>();
        public Dictionary<string, string> MessageDictionary { get { return _messageDictionary; } }

        internal SeqLang()
        { 
     
        }

        /// <summary>
        /// Merges each &lt;text id="..."&gt; child of source. A new id is added both as a new
        /// element under _lang and to the dictionary; an existing id keeps its old text and is
        /// logged at Fatal. Children with another name or without id are ignored. For example,
        /// merging id "E01" twice adds it once and logs "Seq Duplicate Key: E01" the second time.
        /// </summary>
        internal void AddData(XmlElement source)
        {
            foreach (var item in source.ChildNodes)
            {
                if (item is XmlElement)
                {
                    XmlElement node = item as XmlElement;
                    if (node.Name == "text" &&
                        node.Attributes["id"] != null)
                    {
                        XmlAttribute attrib = node.Attributes["id"];
                        string key = attrib.Value;
                        string value = node.InnerText;

                        if (_messageDictionary.ContainsKey(key))
                        {
                            App.Instance.Log.WriteLog(string.Format("Seq Duplicate Key: {0}", key), ISpLogHelper.LogLevel.Fatal);
                        }
                        else
                        {
                            // The text is rebuilt as a new element of the shared document rather
                            // than moving the source element, which belongs to another document.
                            XmlElement textElement = SeqParserHelper.Instance._seqDoc.CreateElement("text");
                            _lang.AppendChild(textElement);
                            XmlAttribute att = SeqParserHelper.Instance._seqDoc.CreateAttribute("id");
                            att.Value = key;
                            textElement.Attributes.Append(att);
                            textElement.InnerText = value;
                            _messageDictionary.Add(key, value);
                        }
                    }
                }
            }          
        }

        /// <summary>
        /// Binds to an element that is already in the document and only indexes it. On a duplicate
        /// id the first text wins, and the repeat is logged at Attention, a lower level than
        /// AddData uses.
        /// </summary>
        internal void GetData(XmlElement source)
        {
            _lang = source;
            foreach (var item in source.ChildNodes)
            {
                if (item is XmlElement)
                {
                    XmlElement node = item as XmlElement;
                    if (node.Name == "text" &&
                        node.Attributes["id"] != null)
                    {
                        XmlAttribute attrib = node.Attributes["id"];
                        string key = attrib.Value;
                        string value = node.InnerText;

                        if (_messageDictionary.ContainsKey(key))
                        {
                            App.Instance.Log.WriteLog(string.Format("Seq Duplicate Key: {0}", key), ISpLogHelper.LogLevel.Attention);
                        }
                        else
                        {
                            _messageDictionary.Add(key, value);
                        }

                    }
                }
            }                       
        }
}

    /// <summary>
    /// Contains all "Language", "Locale" attribute node.
    /// Not in same action enum dynamic,Do not need to do Action Identify.
    /// </summary>
    public class SeqLangManager
    {
        #region SingleTon

        /// <summary>
        /// Created on the first read of Instance and reused afterwards.
        /// </summary>
        private static SeqLangManager _instance;
        internal static SeqLangManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SeqLangManager();
                }
                return _instance;
            }
        }
        #endregion 

        /// <summary>
        /// Parent element whose child elements are the languages, keyed by element name.
        /// </summary>
        private XmlElement _locale;
        private Dictionary<string, SeqLang> _langDictionary = new Dictionary<string, SeqLang>();

        /// <summary>
        /// Contains sth like this:....{"Chinese", Lang_Object}...
        /// </summary>
        public Dictionary<string, SeqLang> LangDictionary { get { return _langDictionary; } }

        private SeqLangManager()
        {

        }     

        /// <summary>
        /// Rebuilds the dictionary from scratch; two language elements with the same name make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private void GetLang()
        {
            _langDictionary.Clear();
            foreach(var item in _locale.ChildNodes)
            {
                if (item is XmlElement)
                {
                    XmlElement lang = item as XmlElement;
                    SeqLang seqLang = new SeqLang();
                    seqLang.GetData(lang);
                    _langDictionary.Add(lang.Name,seqLang);
                }
            }
        }

        /// <summary>
        /// Must be called before Add, which appends under _locale.
        /// </summary>
        internal void GetData(XmlElement source)
        {
            _locale = source;
            GetLang();
        }

        /// <summary>
        /// For each language child of source, a missing language first gets an empty element under
        /// _locale and an index entry, and then the texts are merged with AddData. For example, an
        /// incoming Chinese block when only English is known creates a Chinese element and copies
        /// its texts into it.
        /// </summary>
        internal void Add(XmlElement source)
        {
            foreach (var item in source.ChildNodes)
            {
                if (item is XmlElement)
                {
                    XmlElement lang = item as XmlElement;
                    if(!_langDictionary.ContainsKey(lang.Name))
                    {
                        SeqLang seqLang = new SeqLang();
                        XmlElement newLangInXml = SeqParserHelper.Instance._seqDoc.CreateElement(lang.Name);
                        _locale.AppendChild(newLangInXml);
                        _langDictionary.Add(lang.Name, seqLang);
                        _langDictionary[lang.Name].GetData(newLangInXml);
                    }
                    _langDictionary[lang.Name].AddData(lang);
                }
            }
        }
    }

    /// <summary>
    /// Parses like SeqParam, then requires children named Description and ProjectName; the two
    /// properties read those children and rely on a successful GetData.
    /// </summary>
    public class SeqProjectInfo : SeqParam
    {
        public string ProjectDescription { get { return Children["Description"].Value; } }
        public string ProjectName { get { return Children["ProjectName"].Value; } }

        internal override bool GetData(XmlElement element, ref string msg)
        {
            if (!base.GetData(element, ref msg))
            {
                return false;
            }

            if (Children["Description"] == null)
            {
                msg = "There is no 'Description' in Seq ProjectInfo!";
                return false; 
            }

            if (Children["ProjectName"] == null)
            {
                msg = "There is no 'ProjectName' in Seq ProjectInfo!";
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// List folder was be treat as a normal node.
    /// </summary>
    public class SeqFolder : SeqNode
    {
        /// <summary>
        /// Child nodes in document order, filled by GetDataPrivate.
        /// </summary>
        private List<SeqNode> _children = new List<SeqNode>();
        public List<SeqNode> Children { get { return _children; } }
    
        internal SeqFolder()
        {
        }

        /// <summary>
        /// Builds an empty folder element, changes Type to "Folder" and binds it; with no children,
        /// nothing is loaded, and the result of GetData is not checked.
        /// </summary>
        internal SeqFolder(string name):
            base (name)
        {
            _node.SetAttribute("Type", "Folder");
            string msg = "";
            GetData(_node,ref msg);
        }

        /// <summary>
        /// Include all children node elements who is not Sequence type.
        /// </summary>
        internal override bool GetData(XmlElement element, ref string msg)
        {
            // The folder's own attributes are checked first, and the children are loaded only if
            // that passes.
            if (base.GetData(element, ref msg))
            {
                if (!GetDataPrivate(element, ref msg))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;          
        }

        /// <summary>
        /// Only for sequence node element!You should know what is behind up.
        /// </summary>
        internal bool GetSequenceData(XmlElement element ,ref string msg)
        {                   
            // Skips the SeqNode attribute checks, which need Type, Name and Description, and only
            // loads the children; SeqSequence calls it after checking its own attributes.
            if (!GetDataPrivate(element, ref msg))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the direct children in order, looks only at elements named "Node" and skips
        /// everything else. Each must have Type "Action" or "Folder". The first failure returns
        /// false with msg set, leaving the children already added in the list. Folders recurse
        /// through GetData, so the whole subtree is built depth-first.
        /// </summary>
        private bool GetDataPrivate(XmlElement element, ref string msg)
        {
            foreach (XmlNode child in element.ChildNodes)
            {
                if ((child.NodeType == XmlNodeType.Element))
                {
                    XmlElement node = child as XmlElement;
                    if (node.Name == "Node")
                    {
                        XmlAttribute typeAttribute = node.GetAttributeNode("Type");
                        if (typeAttribute == null)
                        {
                            msg = "There is no 'Type' in Node Attribute!";
                            return false;
                        }
                        if (typeAttribute.InnerText == "Action")
                        {
                            var action = new SeqAction();
                            if (!action.GetData(node, ref msg))
                                return false;
                            // Parent links are set through the field and the delegate rather than
                            // the Parent property, so no notifications fire during loading.
                            action._parent = this;
                            action.ToParent_EditedChanged += Children_EditedChanged;
                            // Loaded names are registered here; SeqAction.GetData does not add to
                            // Names itself.
                            SeqAction.Names.Add(action.Name);
                            _children.Add(action);
                        }
                        else if (typeAttribute.InnerText == "Folder")
                        {
                            var folder = new SeqFolder();
                            if(!folder.GetData(node, ref msg))
                                return false;
                            folder._parent = this;
                            folder.ToParent_EditedChanged += Children_EditedChanged;
                            _children.Add(folder);
                        }
                        else
                        {
                            msg = "'Type' in Node Attribute is invalid!";
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Apply parameter change for button "Apply"
        /// </summary>
        internal override void ApplyParam()
        {
            // Clears this folder's own flags, then applies every child recursively.
            New = false;
            EditedInternal = false;
            foreach(SeqNode item in _children)
            {
                item.ApplyParam();
            }
        }
     
        //if one of children's edited was true,the parent folder will be edited as well.
        internal void Children_EditedChanged(SeqNode node)
        {
            // Recomputes from all children instead of trusting the reporting node, so one child
            // clearing does not clear the folder while a sibling is still edited. The Edited
            // setter notifies this folder's parent only on a real change, so the upward pass stops
            // at the first level that does not change.
            bool edited = false;
            foreach (SeqNode child in _children)
            {
                if (child.Edited)
                {
                    edited = true;
                    break;
                }
            }

            Edited = edited;
        }
    }

    
    /// <summary>
    /// Initial sequence RunMode value.
    /// </summary>
    class SeqFlowControl : SeqParam
    {       
        /// <summary>
        /// Parses like SeqParam, then requires children named RunMode, LoopCount and
        /// BreakCondition; the constructor's default FlowControl provides exactly these.
        /// </summary>
        internal override bool GetData(XmlElement element, ref string msg)
        {
            if (!base.GetData(element, ref msg))
            {
                return false;
            }

            if (Children["RunMode"] == null)
            {
                msg = "There is no 'RunMode' in FlowControl Elements!";
                return false;
            }
            if (Children["LoopCount"] == null)
            {
                msg = "There is no 'LoopCount' in FlowControl Elements!";
                return false;
            }
            if (Children["BreakCondition"] == null)
            {
                msg = "There is no 'BreakCondition' in FlowControl Elements!";
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Wraps the SpatLib element; the five required attributes are checked in GetData, and each
    /// property returns one of them, with DllName reading the Name attribute.
    /// </summary>
    public class SeqSpatInfo : SeqParam
    {
        public string DllName { get { return Attribute["Name"]; } }
        public string FnTag { get { return Attribute["FnTag"]; } } 
        public string SubFnName { get { return Attribute["SubFnName"]; } }
        public string ActionName { get { return Attribute["ActionName"]; } }
        public string Class { get { return Attribute["Class"]; } }

        internal override bool GetData(XmlElement element, ref string msg)
        {
            if(!base.GetData(element, ref msg))
            {
                return false;
            }

            if (!Attribute.ContainsKey("Name"))
            {
                msg = "There is no 'Name' in Node Attribute!";
                return false;
            }
            if (!Attribute.ContainsKey("FnTag"))
            {
                msg = "There is no 'FnTag' in Node Attribute!";
                return false;
            }
			if (!Attribute.ContainsKey("SubFnName"))
            {
                msg = "There is no 'SubFnName' in Node Attribute!";
                return false;
            }
            if (!Attribute.ContainsKey("ActionName"))
            {
                msg = "There is no 'ActionName' in Node Attribute!";
                return false;
            }
            if (!Attribute.ContainsKey("Class"))
            {
                msg = "There is no 'Class' in Node Attribute!";
                return false;
            }

            return true;         
        }    
    }

    /// <summary>
    /// Ordered list of parameter objects that can be looked up by position or by name.
    /// </summary>
    public class ParamList : System.Collections.IEnumerable
    {
        private List<SeqParam> _list = new List<SeqParam>();

        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (SeqParam item in _list)
            {
                yield return item;
            }
        }

        public int Count
        {
            get { return _list.Count; }
        }

       /// <summary>
       /// Linear search that returns the first item with a matching Name, or null when none
       /// matches.
       /// </summary>
       public SeqParam this[string name]
        {
           get
            {
                foreach (SeqParam item in _list)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            } 
        }

        public SeqParam this[int i]
        {
            get { return _list[i]; }
        }

        /// <summary>
        /// Matches by reference and returns -1 when the item is not in the list.
        /// </summary>
        internal int GetIndex(SeqParam item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (item == _list[i])
                {
                    return i;
                }
            }
            return -1;
        }

        internal void Clear()
        {
            _list.Clear();
        }

        internal void Add(SeqParam sp)
        {
            _list.Add(sp);
        }

        internal void Remove(SeqParam sp)
        {
            _list.Remove(sp);
        }

        internal void Insert(int index, SeqParam sp)
        {
            _list.Insert(index, sp);
        }
    }

    /// <summary>
    /// Sequence file struction : 
    /// <Sequence Enabled="1" Lock="0">
	///     <Node Name="" Description="" Enabled="1" Type="Folder">
    ///     </Node>
    /// </Sequence>
    /// </summary>
    public class SeqSequence : SeqFolder
    {
        /// <summary>
        /// The root's Lock attribute, bound in GetData.
        /// </summary>
        private XmlAttribute _lock;

        /// <summary>
        /// Reads true only for a trimmed "1"; the setter writes "1" or "0" on every assignment and
        /// raises no event.
        /// </summary>
        public bool Lock
        { 
            get 
            { 
                string val = _lock.InnerText;
                if (val.Trim() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            } 

            set
            {
                if (value)
                {
                    _lock.InnerText = "1";
                }
                else
                {
                    _lock.InnerText = "0";
                }
            }        
        }

        /// <summary>
        /// The Sequence element has no Type, Name or Description attributes, so the root returns
        /// fixed values instead of reading the unbound fields.
        /// </summary>
        public override NodeType Type
        {
            get
            {
                return NodeType.Folder;
            }
        }

        public override string Name
        {
            get
            {
                return "Root";
            }
        }

        public override string Description
        {
            get
            {
                return "Root";
               
            }
        }

        /// <summary>
        /// Requires Lock and Enabled on the root element, then loads the children through
        /// GetSequenceData, skipping the SeqNode attribute checks.
        /// </summary>
        internal override bool GetData(XmlElement element, ref string msg)
        {
            _node = element;

            _lock = element.GetAttributeNode("Lock");
            if (_lock == null)
            {
                msg = "There is no 'Lock' in Seq Sequence Attribute!";
                return false;
            }

            _enabled = element.GetAttributeNode("Enabled");
            if (_enabled == null)
            {
                msg = "There is no 'Enabled' in Seq Sequence Attribute!";
                return false;
            }

            if(!base.GetSequenceData(element,ref msg))
            {
                return false;
            }

            // Clears any own edited flag left on this object; the root has no
            // ToParent_EditedChanged handler, so no parent is notified.
            this.Edited = false;
            // A null parent marks this node as the top of the tree.
            this._parent = null;

            return true;
        }
    }
}
