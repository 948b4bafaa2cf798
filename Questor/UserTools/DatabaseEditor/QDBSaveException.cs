/*
 * An ApplicationException that carries a QDBSaveExceptionType alongside its message and optional
 * inner exception, so a catch block can branch on ExceptionType rather than on the message text.
 */
using System;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    public class QDBSaveException : ApplicationException
    {
        private QDBSaveExceptionType _saveExceptionType;

        public QDBSaveException(string message, QDBSaveExceptionType saveExceptionType) : base(message)
        {
            CommonConstructor(saveExceptionType);
        }

        public QDBSaveException(string message, QDBSaveExceptionType saveExceptionType, Exception InnerException) : base(message, InnerException)
        {
            CommonConstructor(saveExceptionType);
        }

        /// <summary>
        /// Shared by both constructors, so the type is stored the same way whether or not an inner
        /// exception is wrapped.
        /// </summary>
        private void CommonConstructor(QDBSaveExceptionType saveExceptionType)
        {
            _saveExceptionType = saveExceptionType;
        }

        public QDBSaveExceptionType ExceptionType
        {
            get { return _saveExceptionType; }
        }
    }
}
