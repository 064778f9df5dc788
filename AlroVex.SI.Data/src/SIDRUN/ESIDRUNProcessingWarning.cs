using System;
using System.Collections.Generic;
using System.Linq;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// This warning works as a .Net exception.
    /// </summary>
    public class ESIDRUNProcessingWarning : System.ApplicationException
    {
        /// <summary>
        /// This warning works as a .Net exception.
        /// The constructor takes a descriptor as an argument
        /// </summary>
        public ESIDRUNProcessingWarning(SIDRUNEventDescriptor descriptor, Site site)
        {
            this.descriptor = descriptor;
            this.site = site;

            // A code with no table entry gets the generic undefined-warning text, with no
            // arguments and no site prefix.
            _wc = SIResourceManager.SIDRUNWarningCodes.FirstOrDefault(w => w.Warning_code == descriptor.event_code);

            if (_wc != null)
            {
                BuildArgumentArray();
                BuildMessage();
            }
            else
            {
                _message = SIResourceManager.GetStringResource("stringExceptionUndefinedWarning");
            }
        }

        /// <summary>
        /// This warning works as a .Net exception.
        /// WarningCode returns the normal error code.
        /// </summary>
        public int WarningCode
        {
            get
            {
                return descriptor.event_code;
            }
        }
#pragma warning disable 1591

        protected string _message;
        protected int[] _arguments;
        public SIDRUNEventDescriptor descriptor;
        public Site site;
        private Sidrun_warning_code _wc;
#pragma warning restore 1591
        /// <summary>
        /// This warning works as a .Net exception.
        /// Message returns Message displayed to the user.
        /// </summary>
        public override string Message
        {
            get
            {
                return _message;
            }
        }
        /// <summary>
        /// This warning works as a .Net exception.
        /// Builds the exception string message.
        /// </summary>
        private void BuildMessage()
        {

            // The count of set arguments must equal Num_arguments from the table. For example,
            // arg0 and arg1 set and the rest Int32.MaxValue gives 2. A mismatch throws a plain
            // Exception out of the constructor.
            if ((int)_wc.Num_arguments != _arguments.Count())
            {
                throw new System.Exception(SIResourceManager.GetStringResource("stringExceptionInvalidNumberArgs"));
            }
            else
            {
                switch ((enumSIDRUNProcessingWarningCodes)this.WarningCode)
                {
                    case enumSIDRUNProcessingWarningCodes.Warning_0:
                    case enumSIDRUNProcessingWarningCodes.Warning_1:
                        _message = _wc.WarningString;

                        break;

                    default:
                        _message = _wc == null ? string.Empty : _wc.WarningString;

                        break;
                }
                if (_arguments.Length > 0)
                {
                    _message = string.Format(_message, _arguments.Cast<object>().ToArray());
                }
            }
            // Wraps the warning text with the site name and a completion-class label.
            _message = string.Format(SIResourceManager.GetStringResource("stringConsoleSIDRUNEventMessageInfoTemplate"), this.site.Name, SIResourceManager.GetStringResource("enumSIResourcesSIDRUNCompletionClass_1"), _message);
        }

        private void BuildArgumentArray()
        {
            System.Collections.Generic.List<int> tempList = new System.Collections.Generic.List<int>();

            // Int32.MaxValue marks an unused slot. A slot is skipped on its own, so values after a
            // gap are still collected.
            if (descriptor.arg0 != Int32.MaxValue) tempList.Add(descriptor.arg0);
            if (descriptor.arg1 != Int32.MaxValue) tempList.Add(descriptor.arg1);
            if (descriptor.arg2 != Int32.MaxValue) tempList.Add(descriptor.arg2);
            if (descriptor.arg3 != Int32.MaxValue) tempList.Add(descriptor.arg3);
            if (descriptor.arg4 != Int32.MaxValue) tempList.Add(descriptor.arg4);

            _arguments = tempList.ToArray();

        }//BuildArgumentArray
    }
}
