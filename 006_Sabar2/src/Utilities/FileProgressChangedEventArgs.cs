/*
 * Carries one progress update for a file transfer as six values fixed at construction, exposed
 * only through read-only properties so handlers cannot change what the sender reported. No
 * relation between the counts, such as bytes sent never exceeding total bytes, is checked.
 */
using System;

namespace Sabar2.Utilities
{
    public class FileProgressChangedEventArgs : EventArgs
    {
        private int _bytes;
        private int _bytesSend;
        private int _count;
        private int _value;
        private string _message;
        private ProgressState _progressState;

        /// <summary>
        /// Values are stored unchanged, with no range or null checks, so a null message or negative
        /// count reaches handlers as given.
        /// </summary>
        public FileProgressChangedEventArgs(int bytes, int bytesSend, int count, int value, string message, ProgressState progressState)
        {
            _bytes = bytes;
            _bytesSend = bytesSend;
            _count = count;
            _value = value;
            _message = message;
            _progressState = progressState;
        }

        public ProgressState ProgressState
        {
            get
            {
                return this._progressState;
            }
        }

        public string Message
        {
            get
            {
                return this._message;
            }
        }
        public int Bytes
        {
            get
            {
                return _bytes;
            }
        }
        public int BytesSend
        {
            get
            {
                return _bytesSend;
            }
        }

        public int Count
        {
            get
            {
                return _count;
            }
        }

        public int Value
        {
            get
            {
                return _value;
            }
        }
    }
}
