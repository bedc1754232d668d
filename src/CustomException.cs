/*
 * Defines four ApplicationException subclasses that carry a message. ReturnValueException and
 * ValidationException can also carry an integer code, which is kept in the inherited HResult and
 * read back through Result. ValidationException can also overwrite the inherited Source text.
 */
using System;

namespace MELDADEX.RMSPOP.Common
{
    public class CancellException : ApplicationException
    {
        public CancellException(string message)
            : base(message)
        {
        }
    }

    public class MessageException : ApplicationException
    {
        public MessageException(string message)
            : base(message)
        {
        }
    }

    public class ReturnValueException : ApplicationException
    {
        public ReturnValueException(string message, int val)
            : base(message)
        {
            // The code is kept in HResult, so Result returns whatever integer was passed here,
            // including zero or negative values.
            HResult = val;
        }

        public int Result
        {
            get
            {
                return HResult;
            }
        }
    }

    public class ValidationException : ApplicationException
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        public ValidationException(string message, string source)
            : base(message)
        {
            // Setting Source replaces the inherited default; the overloads without a source
            // argument leave that default in place.
            Source = source;
        }

        public ValidationException(string message, int val)
            : base(message)
        {
            HResult = val;
        }

        public ValidationException(string message, int val, string source)
            : base(message)
        {
            HResult = val;
            Source = source;
        }
        public int Result
        {
            get
            {
                return HResult;
            }
        }
    }
}
