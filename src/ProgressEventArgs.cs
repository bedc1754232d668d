/*
 * Carries one progress report: a result code, a percentage, up to three message lines and a
 * Cancelled flag that stays writable after construction. The constructors set the result, the
 * percent and the main message in different combinations. The second and third lines can only be
 * set through the write-only indexer.
 */
using System;

namespace MELDADEX.RMSPOP.Common
{
    public class ProgressEventArgs : EventArgs
    {
        private bool _cancel;
        private string _message; // message main
        private string _message2;
        private string _message3;
        private int _percent;
        /// <summary>
        /// Constructors that take no result leave it at OK through this initializer, and those
        /// without a percent leave it at 0.
        /// </summary>
        private ProgressResultEnum _result = ProgressResultEnum.OK;

        public ProgressEventArgs(ProgressResultEnum result, int percent, string messsage)
        {
            _result = result;
            _percent = percent;
            _message = messsage;
        }

        public ProgressEventArgs(int percent, string messsage)
        {
            _percent = percent;
            _message = messsage;
        }

        public ProgressEventArgs(ProgressResultEnum result, string messsage)
        {
            _result = result;
            _message = messsage;
        }

        public ProgressEventArgs(string messsage)
        {
            _message = messsage;
        }

        public ProgressEventArgs(int percent)
        {
            _percent = percent;
        }

        /// <summary>
        /// Cancelled and the indexer are the only setters, so they are the only parts a handler can
        /// change once the args exist.
        /// </summary>
        public bool Cancelled
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public int Percent
        {
            get { return _percent; }
        }

        public string Messsage
        {
            get { return _message; }
        }

        public string Messsage2
        {
            get { return _message2; }
        }

        public string Messsage3
        {
            get { return _message3; }
        }

        public ProgressResultEnum Result
        {
            get { return _result; }
        }

        public string this[int index]
        {
            set
            {
                // Index 0 overwrites the main message given to the constructor, and 1 and 2 fill
                // Messsage2 and Messsage3; any other index is ignored.
                switch (index)
                {
                    case 0:
                        _message = value;
                        break;

                    case 1:
                        _message2 = value;
                        break;

                    case 2:
                        _message3 = value;
                        break;
                }
            }
        }
    }
}
