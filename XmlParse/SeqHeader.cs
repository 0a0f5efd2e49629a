/*
 * Wraps the header element of a loaded sequence. After the base param parse, GetData requires
 * Description, FileVersion, SpecialBuild, LegalCopyright and ProjectInfo children, parses
 * ProjectInfo into a SeqProjectInfo, and swaps it into Children. The string properties read child
 * values by name, so they are only usable after GetData has returned true.
 */
using System.Collections.Generic;
using System.Xml;

namespace Renbevia.XmlParse
{
    public  class SeqHeader:SeqParam
    {

        public string FileDescription { get { return Children["Description"].Value; } }
        public string FileVersion { get { return Children["FileVersion"].Value; } }
        public string SpecialBuild { get { return Children["SpecialBuild"].Value; } }
        public string LegalCopyright { get { return Children["LegalCopyright"].Value; } }
        /// <summary>
        /// Returns the same SeqProjectInfo instance every time; before GetData succeeds it is the
        /// unparsed object created with the field.
        /// </summary>
        public SeqProjectInfo ProjectInfo 
        {
            get
            {
                return _projectInfoObj;
            }
        }

        internal override bool GetData(XmlElement element, ref string msg)
        {
            if (!base.GetData(element, ref msg))
            {
                return false;
            }
            if (Children["Description"] == null)
            {
                msg = "There is no 'Description' in Seq Header!";
                return false;
            }
            if (Children["FileVersion"] == null)
            {
                msg = "There is no 'FileVersion' in Seq Header!";
                return false;
            }
            if (Children["SpecialBuild"] == null)
            {
                msg = "There is no 'SpecialBuild' in Seq Header!";
                return false;
            }
            if (Children["LegalCopyright"] == null)
            {
                msg = "There is no 'LegalCopyright' in Seq Header!";
                return false;
            }
            if (Children["ProjectInfo"]==null)
            {
                msg = "There is no 'ProjectInfo' in Seq Header!";
                return false;
            }
            // On failure msg is left as the nested parse set it.
            if (!_projectInfoObj.GetData(Children["ProjectInfo"]._node, ref msg))
            {
                return false;
            }
            // Removing the generic ProjectInfo entry and adding the typed object makes later
            // Children["ProjectInfo"] lookups return the SeqProjectInfo.
            Children.Remove(Children["ProjectInfo"]);
            Children.Add(_projectInfoObj);
            return true;
        }

        private SeqProjectInfo _projectInfoObj=new SeqProjectInfo();
    }
}
