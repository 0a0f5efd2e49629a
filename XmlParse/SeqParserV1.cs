/*
 * Parses a loaded sequence document. LoadSeq clears the static SeqAction registries, loads the
 * locale element into SeqLangManager (creating an empty one under SPRD if absent), then parses
 * SPRD/Header into a SeqHeader and SPRD/Sequence into a SeqSequence. Locale is loaded first
 * because SeqParam descriptions are looked up in SeqLangManager while they parse. It then scans
 * the registered actions for leading PreAction entries, and GetActionList walks the tree for
 * enabled action names.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Renbevia.XmlParse
{
    public class SeqParserV1
    {
        
        public SeqHeader Header
        {
            get { return _headerObj; }
        }
        public SeqSequence Sequence
        {
            get { return _sequenceObj; }
        }
        public bool ExistPreAction
        {
            get
            {
                return _existPreAction;
            }
        }
        public string NotPreActionName
        {
            get { return _NotPreActionName; }
        }
        /// <summary>
        /// The same list instance is cleared and refilled on each call, so a list returned earlier,
        /// such as the one SeqParserHelper keeps, changes too.
        /// </summary>
        internal List<string> GetActionList()
        {
            _actionList.Clear();
            AddActionList(_sequenceObj);
            return _actionList;
        }
        #region  Private
        private SeqHeader _headerObj;
        private SeqSequence _sequenceObj;
        /// <summary>
        /// A disabled folder skips its whole subtree, even enabled actions inside it.
        /// </summary>
        private void AddActionList(SeqFolder folder)
        {
            foreach (var node in folder.Children)
            {
                if (node is SeqFolder)
                {
                    if (node.Enabled)
                    {
                        AddActionList(node as SeqFolder);
                    }
                }
                else
                {
                    if (node.Enabled)
                    {
                        // Any child that is not a folder is treated as a SeqAction.
                        _actionList.Add((node as SeqAction).Name);
                    }
                }
            }

        }
        private List<string> _actionList = new List<string>();

        private bool _existPreAction = false;
        private string _NotPreActionName;

        #endregion

        internal bool LoadSeq( XmlDocument doc ,ref string msg)
        {
            SeqAction.Names.Clear();
            SeqAction.ActionList.Clear();
            _headerObj = new SeqHeader();
            _sequenceObj = new SeqSequence();
            XmlElement xmlSprd = doc.SelectSingleNode("SPRD") as XmlElement;            
            _locale = doc.SelectSingleNode("SPRD/locale") as XmlElement;
            if (_locale == null)
            {                
                // Created from SeqParserHelper.Instance._seqDoc, which is the same document as doc
                // when the call comes from SeqParserHelper.LoadSeq.
                _locale =SeqParserHelper.Instance._seqDoc.CreateElement("locale");
                xmlSprd.AppendChild(_locale);
            }
            try
            { 
                SeqLangManager.Instance.GetData(_locale);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }

            _header = doc.SelectSingleNode("SPRD/Header") as XmlElement;
            if (_header == null)
            {
                msg = "There is no 'SPRD/Header' in Seq File!";
                return false;
            }
            if (!_headerObj.GetData(_header, ref msg))
            {
                
                return false;
            }
            _sequence = doc.SelectSingleNode("SPRD/Sequence") as XmlElement;
            if (_sequence == null)
            {
                msg = "There is no 'SPRD/Sequence' in Seq File!";
                return false;
            }
            if (!_sequenceObj.GetData(_sequence, ref msg))
            {
                return false;
            }     

            _NotPreActionName = string.Empty;
            _existPreAction = false;

            // Enabled actions are checked in ActionList order: enabled PreActions before the first
            // other enabled action set ExistPreAction, and that first other action stops the scan
            // and gives NotPreActionName. For example, [PreAction, disabled X, Y] gives true and
            // Y.
            foreach (var action in SeqAction.ActionList)
            {
                if (action.Enabled)
                {
                    if (action.Mode == "PreAction")
                    {
                        _existPreAction = true;
                    }
                    else
                    {
                        _NotPreActionName = action.Name;
                        break;
                    }
                }

            }
            return true;
        }

       
        #region IO
        private XmlElement _header;
        private XmlElement _sequence;
        private XmlElement _locale;
        #endregion
    }
}
