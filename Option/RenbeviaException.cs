/*
 * Keeps one process-wide list of RenbeviaException records and raises ExceptionChanged after each
 * Add. A record does not derive from System.Exception. Its constructor looks up repair and error
 * texts by code through ErrorRepairHelper, and picks English or Chinese wording from
 * OptionHelper's language at that moment.
 */
using System;
using System.Collections.Generic;

using Renbevia.ER;

namespace Renbevia.Option
{
    public static class RenbeviaExceptionHelper
    {
        public static event EventHandler ExceptionChanged;

        private static List<RenbeviaException> _exceptionList = new List<RenbeviaException>();

        /// <summary>
        /// Returns the list itself, so callers see later additions, and any change they make
        /// affects the shared list.
        /// </summary>
        public static List<RenbeviaException> ExceptionList { get { return _exceptionList; } }

        public static void Add(RenbeviaException exception)
        {
            _exceptionList.Add(exception);
            if (ExceptionChanged != null)
            {
                // The sender is the newly added record, not the helper.
                ExceptionChanged(exception, EventArgs.Empty);
            }
        }

        public static void Clear()
        {
            // Clearing raises no event.
            _exceptionList.Clear();
        }
    }

    public class RenbeviaException
    {
        public int ID { get { return _id; } }
        private int _id;

        public string Name { get { return _name; } }
        private string _name;

        public UInt32 ErrorCode { get { return _errorCode; } }
        private UInt32 _errorCode;

        public DateTime Time { get { return _time; } }
        private DateTime _time;

        public string RepairCode { get { return _repairCode; } }
        private string _repairCode;

        public string Description_Repair { get { return _description_repair; } }
        private string _description_repair;

        public string Description_Error { get { return _description_error; } }
        private string _description_error;

        public string Solution { get { return _solution; } }
        private string _solution;

        public RenbeviaException(int id, string name, UInt32 errorCode, DateTime time, string repairCode)
        {
            this._id = id;
            this._name = name;
            this._errorCode = errorCode;
            this._time = time;
            this._repairCode = repairCode;

            ErrorRepairHelper.RepairInfo repairInfo = ErrorRepairHelper.Instance.GetRepairInfo(repairCode);
            ErrorRepairHelper.ErrorInfo error = ErrorRepairHelper.Instance.GetErrorInfo(_errorCode);
            // The repair description has a single wording; only the error texts depend on
            // language.
            _description_repair = repairInfo.Description;

            // Any language other than English gets the Chinese texts. The choice is fixed at
            // construction and does not follow later language changes.
            if (OptionHelper.Instance.Language == Language.English)
            {
                // The error name and its description are joined by a colon and a line break.
                _description_error = String.Format("{0}:\r\n{1}", error.Name, error.Description_EN);
                _solution = error.Solution_EN;
            }
            else
            {
                _description_error = String.Format("{0}:\r\n{1}", error.Name, error.Description_CN);
                _solution = error.Solution_CN;
            }
        }
    }
}
