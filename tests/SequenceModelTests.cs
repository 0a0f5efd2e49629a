/*
 * Exercises the sequence model in-process. The constructor loads data/sample.seq from the test
 * output folder into an XmlDocument, points SeqParserHelper.Instance._seqDoc at it and parses it
 * with SeqParserV1, and each test then reads or edits the resulting tree. xUnit builds a new class
 * instance for each test, so each test starts from a freshly loaded document. Edits go through
 * SeqModelHelper and are checked both on the model (Children, Parent) and on the XML elements
 * behind it (_node), with AssertInStep walking the two trees together. Find searches depth-first
 * by name and is how the tests reach nodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// Sequence model (011): data/sample.seq parsed the way SeqParserHelper.LoadSeq does once the
    /// file is decrypted (the document goes into _seqDoc, then SeqParserV1.LoadSeq), and edited
    /// through SeqModelHelper. The model lives in static registries (SeqAction.Names, ActionList,
    /// SeqParserHelper.Instance._seqDoc), so nothing else in this AppDomain may use them meanwhile.
    /// </summary>
    public class SequenceModelTests
    {
        /// <summary>
        /// The one document every model node points into; the constructor also hands it to _seqDoc,
        /// where SeqModelHelper builds new nodes.
        /// </summary>
        private readonly XmlDocument _doc = new XmlDocument();
        private readonly SeqParserV1 _parser = new SeqParserV1();

        public SequenceModelTests()
        {
            _doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.seq"));
            // Set before parsing and before any Create call: new folders and actions are built on
            // whatever _seqDoc holds, and a node built on another document is refused later.
            SeqParserHelper.Instance._seqDoc = _doc;
            string msg = "";
            // The parse message doubles as the assertion text, so a failed parse says why.
            Assert.True(_parser.LoadSeq(_doc, ref msg), msg);
        }

        [Fact]
        public void LoadSeq_ReadsHeaderAndNodesInFileOrder()
        {
            SeqHeader header = _parser.Header;
            Assert.Equal("Sample test sequence", header.FileDescription);
            Assert.Equal("1.0.0.3", header.FileVersion);
            Assert.Equal("Bench", header.SpecialBuild);
            Assert.Equal("Copyright (C) Renbevia", header.LegalCopyright);
            Assert.Equal("Sample project", header.ProjectInfo.ProjectDescription);
            Assert.Equal("SampleProject", header.ProjectInfo.ProjectName);
            // Sequence holds only top-level nodes, while ActionList holds every action in file
            // order, including TxPower inside RF and DumpLog inside Debug.
            Assert.Equal(new[] { "PowerOn", "RF", "Debug", "PowerOff" }, Names(_parser.Sequence));
            Assert.Equal(new[] { "PowerOn", "TxPower", "DumpLog", "PowerOff" }, SeqAction.ActionList.Select(a => a.Name));
            Assert.Equal("ALWAYS", ((SeqAction)Find("PowerOff")).FlowCtrl.Children["RunMode"].Value);
        }

        [Theory]
        [InlineData("/SPRD/Header", "There is no 'SPRD/Header' in Seq File!")]
        [InlineData("/SPRD/Header/FileVersion", "There is no 'FileVersion' in Seq Header!")]
        [InlineData("/SPRD/Sequence/Node[@Name='PowerOff']/FlowControl", "There is no 'FlowControl' in Action Elements!")]
        public void LoadSeq_RejectsAFileMissingARequiredPart(string xpath, string expected)
        {
            // Each case deletes one element from the loaded document and parses again; the XPath
            // starts at SPRD, the document element.
            XmlNode part = _doc.SelectSingleNode(xpath);
            part.ParentNode.RemoveChild(part);
            string msg = "";

            // A new parser, so the constructor's parser and its Header are left as they were.
            Assert.False(new SeqParserV1().LoadSeq(_doc, ref msg));
            Assert.Equal(expected, msg);
        }

        [Fact]
        public void GetActionList_SkipsDisabledActionsAndEverythingInADisabledFolder()
        {
            // DumpLog is absent because the Debug folder it sits in is disabled in the sample.
            Assert.Equal(new[] { "PowerOn", "TxPower", "PowerOff" }, _parser.GetActionList());

            // Enabled is changed on the model node and GetActionList reads it at once, with no
            // reload.
            Find("PowerOff").Enabled = false;
            Assert.Equal(new[] { "PowerOn", "TxPower" }, _parser.GetActionList());
        }

        [Fact]
        public void LoadSeq_RecordsLeadingPreActionAndFirstOtherAction()
        {
            // PowerOn is the leading pre-action, so the first other action in file order is
            // TxPower inside RF.
            Assert.True(_parser.ExistPreAction);
            Assert.Equal("TxPower", _parser.NotPreActionName);
        }

        [Fact]
        public void GroupCount_AddsAndRemovesGroupsInModelAndXml()
        {
            // Bands is a parameter group whose GroupCount child decides how many GroupN siblings
            // follow it.
            SeqParam bands = ((SeqAction)Find("TxPower")).Param.Children["Bands"];

            // Setting 3 appends groups up to Group3, whose XML matches Group1's; setting 1 later
            // drops every group after Group1, in both model and XML.
            bands.Children["GroupCount"].Value = "3";
            Assert.Equal(new[] { "GroupCount", "Group1", "Group2", "Group3" }, ParamNames(bands));
            // The model's children and the Bands element's child elements must list the same names
            // in the same order.
            Assert.Equal(ParamNames(bands), bands.Node.ChildNodes.OfType<XmlElement>().Select(e => e.Name));
            Assert.Equal(bands.Children["Group1"].Node.InnerXml, bands.Children["Group3"].Node.InnerXml);

            bands.Children["GroupCount"].Value = "1";
            Assert.Equal(new[] { "GroupCount", "Group1" }, ParamNames(bands));
            Assert.Equal(ParamNames(bands), bands.Node.ChildNodes.OfType<XmlElement>().Select(e => e.Name));
        }

        [Fact]
        public void CreateSeqAction_BuildsADetachedActionFromResourceDataAndRefusesATakenName()
        {
            SeqAction action = SeqModelHelper.CreateSeqAction("RfLib", "RF", "Rx", "RxLevel", "Rf",
                "<Node><Param><Level>-60</Level></Param></Node>", "RxLevel", "Measure the receive level");

            // The new action has no parent yet but is already built on _doc, ready for
            // InsertBefore, InsertAfter or AddInto.
            Assert.Null(action.Parent);
            Assert.Same(_doc, action._node.OwnerDocument);
            Assert.Equal("RfLib", action.SpatInfo.DllName);
            Assert.Equal("NORMAL", action.FlowCtrl.Children["RunMode"].Value);
            Assert.Equal("-60", action.Param.Children["Level"].Value);
            // Creating RxLevel above already took the name even though it was never inserted, so a
            // second one is refused with null; PowerOn is refused because the loaded sample uses
            // it.
            Assert.Null(NewAction("RxLevel"));
            Assert.Null(NewAction("PowerOn"));

            // With no resource data the action still gets the default flow control.
            SeqAction bare = SeqModelHelper.CreateSeqAction("RfLib", "RF", "Tx", "TxLevel", "Rf", "", "TxLevel", "");
            Assert.Equal("NORMAL", bare.FlowCtrl.Children["RunMode"].Value);
            Assert.Equal("", bare.Key);
        }

        [Fact]
        public void InsertAndAddInto_PlaceNewNodesInModelAndXml()
        {
            // The folder is placed in the sequence first and then filled.
            SeqFolder cal = SeqModelHelper.CreateSeqFolder("Cal");

            Assert.True(SeqModelHelper.InsertAfter(cal, Find("PowerOn")));
            Assert.True(SeqModelHelper.InsertBefore(NewAction("RxLevel"), Find("PowerOff")));
            // AddInto puts each new child at the front, which is why CalRx, added second, comes
            // first in the check below.
            Assert.True(SeqModelHelper.AddInto(NewAction("CalTx"), cal));
            Assert.True(SeqModelHelper.AddInto(NewAction("CalRx"), cal));

            Assert.Equal(new[] { "PowerOn", "Cal", "RF", "Debug", "RxLevel", "PowerOff" }, Names(_parser.Sequence));
            Assert.Equal(new[] { "CalRx", "CalTx" }, Names(cal));
            // Checks every level, Cal included, against the XML elements.
            AssertInStep(_parser.Sequence);
        }

        [Fact]
        public void InsertAndMove_RefuseAnAttachedNodeOrOneBuiltOnAnotherDocument()
        {
            // A throwaway document is swapped in just long enough to build stale on it, then _doc
            // is restored before any insert or move.
            SeqParserHelper.Instance._seqDoc = new XmlDocument();
            SeqFolder stale = SeqModelHelper.CreateSeqFolder("Stale");
            SeqParserHelper.Instance._seqDoc = _doc;
            // Snapshot of the whole XML, to prove the three refused calls change nothing.
            string before = _doc.OuterXml;

            // PowerOn already has a parent, so inserting it is refused; attached nodes are
            // relinked only through the Move methods.
            Assert.False(SeqModelHelper.InsertBefore(Find("PowerOn"), Find("PowerOff")));
            Assert.False(SeqModelHelper.InsertAfter(stale, Find("PowerOff")));
            Assert.False(SeqModelHelper.MoveInto(stale, (SeqFolder)Find("RF")));

            Assert.Equal(new[] { "PowerOn", "RF", "Debug", "PowerOff" }, Names(_parser.Sequence));
            Assert.Equal(before, _doc.OuterXml);
        }

        [Fact]
        public void MoveBeforeAfterInto_RelinkNodesInModelAndXml()
        {
            // Each move works on the tree the previous one left: PowerOff goes to the front of the
            // top level, PowerOn moves into RF after TxPower, then RF moves into Debug ahead of
            // DumpLog, leaving PowerOff and Debug at the top.
            Assert.True(SeqModelHelper.MoveBefore(Find("PowerOff"), Find("PowerOn")));
            Assert.True(SeqModelHelper.MoveAfter(Find("PowerOn"), Find("TxPower")));
            Assert.True(SeqModelHelper.MoveInto(Find("RF"), (SeqFolder)Find("Debug")));

            Assert.Equal(new[] { "PowerOff", "Debug" }, Names(_parser.Sequence));
            Assert.Equal(new[] { "RF", "DumpLog" }, Names((SeqFolder)Find("Debug")));
            Assert.Equal(new[] { "TxPower", "PowerOn" }, Names((SeqFolder)Find("RF")));
            AssertInStep(_parser.Sequence);
        }

        [Fact]
        public void Remove_DetachesAFolderAndFreesTheNamesOfItsActions()
        {
            SeqNode rf = Find("RF");

            // Takes RF out of both trees and drops its actions from ActionList, which lets the
            // name TxPower be used again.
            SeqModelHelper.Remove(rf);

            Assert.Equal(new[] { "PowerOn", "Debug", "PowerOff" }, Names(_parser.Sequence));
            AssertInStep(_parser.Sequence);
            // The removed folder object still exists, only detached.
            Assert.Null(rf.Parent);
            Assert.DoesNotContain(SeqAction.ActionList, a => a.Name == "TxPower");
            Assert.NotNull(NewAction("TxPower"));
        }

        /// <summary>
        /// Minimal action with the given name; null when the name is already taken.
        /// </summary>
        private static SeqAction NewAction(string name)
        {
            return SeqModelHelper.CreateSeqAction("RfLib", "RF", "Rx", name, "Rf", "<Node/>", name, "");
        }

        /// <summary>
        /// Searches from the top-level sequence and returns null when no node has the name, so
        /// callers that cast or dereference the result would throw.
        /// </summary>
        private SeqNode Find(string name)
        {
            return Find(_parser.Sequence, name);
        }

        private static SeqNode Find(SeqFolder folder, string name)
        {
            foreach (SeqNode child in folder.Children)
            {
                // A node's own name is checked before its children, so the first match in document
                // order wins.
                SeqNode found = child.Name == name ? child : child is SeqFolder sub ? Find(sub, name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static IEnumerable<string> Names(SeqFolder folder)
        {
            // ToList fixes the names at call time, so later edits cannot change what an assertion
            // compares.
            return folder.Children.Select(c => c.Name).ToList();
        }

        private static IEnumerable<string> ParamNames(SeqParam group)
        {
            return group.Children.Cast<SeqParam>().Select(p => p.Name).ToList();
        }

        /// <summary>
        /// Each model child is the XML Node element at the same position, and has the folder as
        /// its parent, all the way down.
        /// </summary>
        private static void AssertInStep(SeqFolder folder)
        {
            // Only Node elements count; other child elements of the folder's element are skipped.
            List<XmlElement> xml = folder._node.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "Node").ToList();
            // Names are compared first, so a count mismatch fails here before the index loop could
            // run past the model's children.
            Assert.Equal(xml.Select(e => e.GetAttribute("Name")), Names(folder));
            for (int i = 0; i < xml.Count; i++)
            {
                SeqNode child = folder.Children[i];
                Assert.Same(xml[i], child._node);
                Assert.Same(folder, child.Parent);
                if (child is SeqFolder sub)
                {
                    AssertInStep(sub);
                }
            }
        }
    }
}
