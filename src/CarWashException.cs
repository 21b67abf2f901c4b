/*
 * An application exception that writes its message to the trace output when it is created and
 * returns that stored message through Message.
 */
using System;

namespace CarWash
{
    class CarWashException : ApplicationException
    {
        string _message;

        /// <summary>
        /// This constructor does not pass the message to the base class, so the Message override is
        /// what supplies it.
        /// </summary>
        public CarWashException(string message)
        {
            System.Diagnostics.Trace.Write("CarWashException: " + message);
            _message = message;
        }

        public CarWashException(string message, Exception ex)
            : base(message, ex)
        {
            System.Diagnostics.Trace.Write("CarWashException: " + message);
            _message = message;
        }

        public override string Message
        {
            get
            {
                return _message;
            }
        }
    }
}
