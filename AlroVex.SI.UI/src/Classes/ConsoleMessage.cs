/*
 * Holds one console message captured during a model run as a read-only record: an integer class,
 * the text and its timestamp, all set once in the constructor and exposed only through getters.
 */
using System;
using System.Linq;

namespace AlroVex.SI.UI.Classes
{
    //Class to store messages from console during model runs
    public class ConsoleMessage
    {
        //Private members
        private int _messageclass;
        private string _message;
        private System.DateTime _messagetime;

        //Constructor
        public ConsoleMessage(int messageclass, string message, DateTime messagetime)
        {
            // No check is made here, so a null message or any integer class is stored exactly as
            // given.
            _messageclass = messageclass;
            _message = message;
            _messagetime = messagetime;
        }

        //Getter functions for each private member
        public int MessageClass
        {
            get
            {
                return _messageclass;
            }
        }
        public string Message
        {
            get
            {
                return _message;
            }
        }
        public System.DateTime MessageTime
        {
            get
            {
                return _messagetime;
            }
        }
    }
}
