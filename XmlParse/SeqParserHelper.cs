/*
 * Holds the one loaded sequence document for the process through the static Instance. LoadSeq
 * reads the file with the AppAuthenticationImporter ENC_ calls into native memory, copies the
 * bytes out, turns them into text with Func.EncodingUtf8, parses _seqDoc and builds a SeqParserV1
 * over it. SaveSeq pushes pending param values into the XML with ApplyParam and passes the
 * serialized bytes to ENC_SaveFile. SeqModelHelper and SeqParserV1 read _seqDoc directly, so it
 * has to be loaded before they run.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using Global.GUIHelp;
using AppDllHelper;
using Renbevia.Option;

namespace Renbevia.XmlParse
{
    public class SeqParserHelper
    {
        /// <summary>
        /// Bit tested against OptionHelper Privilege after a load; when it is clear, the sequence
        /// is locked.
        /// </summary>
        private const int AllowModifyPrivilege = 2;
       
        public SeqParserV1 Parser
        {
            get
            {
                return _parser;
            }
        }

        public string SeqPath
        {
            get
            {
                return _seqPath;
            }
        }

        public List<string> ActionList
        {
            get
            {
                return _actionList;
            }
        }

        public bool Init()
        {
            
            AppAuthenticationImporter.Import();
            return true;
        }

        public bool IsSeqReadOnly(string seqPath)
        {
            return AppAuthenticationImporter.ENC_IsFileReadOnly(seqPath);
        }
        /// <summary>
        /// Path, parser and action list are reset before any check, so an early failure leaves them
        /// empty; the path is set only after SeqParserV1 accepts the document.
        /// </summary>
        public bool LoadSeq(string seqPath,ref string msg)
        {
            _seqPath = "";
            _parser = null;
            _actionList.Clear();
            if (!File.Exists(seqPath))
            {
                msg = string.Format(LanguageHelp.GetString("unexist_file"), seqPath);
                return false;
            }
            try
            {
                uint fileLen = 0;
                AppAuthenticationImporter.ENC_RET re=AppAuthenticationImporter.ENC_GetFileLengh(seqPath, ref fileLen);
                if (re != AppAuthenticationImporter.ENC_RET.ENC_SUCCESS)
                {
                    StringBuilder err = new StringBuilder(1000);
                    AppAuthenticationImporter.ENC_GetErrMsg(err, 1000);
                    msg = LanguageHelp.GetString("doc_load_seq_failed") + " \r\n"+err;
                    return false;
                }

                // With SupportEncryptSeq on and Privilege other than 0xff, a file for which
                // ENC_IsFileReadOnly returns false is refused.
                if (OptionHelper.Instance.SupportEncryptSeq && (int)OptionHelper.Instance.Privilege != 0xff)
                {
                    var readonlyHrt = AppAuthenticationImporter.ENC_IsFileReadOnly(seqPath);

                    if (!readonlyHrt)
                    {
                        msg = LanguageHelp.GetString("doc_load_seq_failed") + " \r\nOnly support encrypt file!" ;
                        return false;

                    }
                }


                // The native buffer is sized from ENC_GetFileLengh, and ENC_LoadFile reports how
                // many bytes it actually filled in readLen.
                IntPtr buffer = Marshal.AllocHGlobal((int)fileLen);
                UInt32 readLen = 0;
                re=AppAuthenticationImporter.ENC_LoadFile(seqPath, buffer, fileLen, ref readLen);
                if (re != AppAuthenticationImporter.ENC_RET.ENC_SUCCESS)
                {
                    StringBuilder err = new StringBuilder(1024);
                    AppAuthenticationImporter.ENC_GetErrMsg(err, 1024);
                    msg = LanguageHelp.GetString("doc_load_seq_failed") + " \r\n" + err;
                    Marshal.FreeHGlobal(buffer);
                    return false;
                }

                // Only the readLen bytes that were filled are copied out.
                byte[] loadxmldata = new byte[readLen];
                Marshal.Copy(buffer, loadxmldata, 0, (int)readLen);
                // Freed before the text is parsed, so malformed XML does not leak the buffer.
                Marshal.FreeHGlobal(buffer);

                string loadxml = Func.EncodingUtf8(loadxmldata);

                _seqDoc = new XmlDocument();
                _seqDoc.LoadXml(loadxml);

            }
            catch (XmlException ex)
            {
                msg = LanguageHelp.GetString("doc_load_seq_failed")+" \r\n"+ex.Message;
                _seqDoc = null;
                return false;
            }
            catch (Exception ex)
            {
                msg = LanguageHelp.GetString("doc_load_seq_failed") + " \r\n" + ex.Message;
                _seqDoc = null ;
                return false;
            }
            // The parser is assigned before its check, so after a parse failure Parser still
            // returns this failed instance.
            _parser = new SeqParserV1();
            if (!_parser.LoadSeq(_seqDoc, ref msg))
            {
                return false;
            }
            _seqPath = seqPath;
            _actionList = _parser.GetActionList();
            // For example, Privilege 3 gives 3 & 2 = 2 and stays editable, while Privilege 1 gives
            // 0 and sets Lock.
            if (((int)OptionHelper.Instance.Privilege & AllowModifyPrivilege) == 0)
            {
                _parser.Sequence.Lock = true;
            }
            return true;
        }

        /// <summary>
        /// The action list is cleared first and refilled only after a successful save, so after a
        /// failed save ActionList is empty.
        /// </summary>
        public bool SaveSeq(ref string msg)
        {
            _actionList.Clear();
            if (_seqDoc == null)
            {
                msg = LanguageHelp.GetString("doc_save_seq_failed") + " \r\n" + "Seq Document == null";
                return false;

            }
            try
            {
                // The folder part ends at the last '\\' or '/'; a bare file name has none, and the
                // save fails.
                if (!Directory.Exists(_seqPath.Substring(0, _seqPath.LastIndexOfAny(new[] { '\\', '/' }))))
                {
                    Directory.CreateDirectory(_seqPath.Substring(0, _seqPath.LastIndexOfAny(new[] { '\\', '/' })));
                }
                 // Writes in-memory param values into _seqDoc so the serialized XML contains them.
                 _parser.Sequence.ApplyParam();
                MemoryStream ms = new MemoryStream();

                _seqDoc.Save(ms);
                
                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the data, so ms.Length is passed as the size.
                AppAuthenticationImporter.ENC_RET re = AppAuthenticationImporter.ENC_SaveFile(_seqPath, (int)AppAuthenticationImporter.ENC_SAVE_TYPE.ENC_TYPE_AUTO,IntPtr.Zero,false,
                    ms.GetBuffer(), (uint)ms.Length);
                if (re != AppAuthenticationImporter.ENC_RET.ENC_SUCCESS)
                {
                    StringBuilder err = new StringBuilder(1000);
                    AppAuthenticationImporter.ENC_GetErrMsg(err, 1000);
                    msg = LanguageHelp.GetString("doc_save_seq_failed")+" \r\n" + err;
                    return false;
                }




                
            }
            catch (XmlException ex)
            {
                msg = LanguageHelp.GetString("doc_save_seq_failed") + " \r\n" + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                msg = LanguageHelp.GetString("doc_save_seq_failed") + " \r\n" + ex.Message ;
                return false;
            }
            _actionList = _parser.GetActionList();
            return true;
        }

        /// <summary>
        /// The new path is kept even when the save fails.
        /// </summary>
        public bool SaveSeqAs(string filePath,ref string msg)
        {
            _seqPath = filePath;
            return SaveSeq(ref msg);
        }
 

        private SeqParserV1 _parser;
        private string _seqPath = "";
        private List<string> _actionList = new List<string>();
        internal XmlDocument _seqDoc;


        #region Singleton
        public SeqParserHelper()
        {
            
        }
        public static readonly SeqParserHelper Instance = new SeqParserHelper();
        #endregion
    }
}
