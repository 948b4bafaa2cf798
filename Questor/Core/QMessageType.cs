namespace RalnoTo.Questor.Core
{
//==============================================================
    /// <summary>
    /// The different message types of a QMessage object. See QMessage for more information.
    /// </summary>
    public enum QMessageType
    //==============================================================
    {
            /// <summary>
            /// The values are ordered by increasing severity, from Information to Failure.
            /// </summary>
            Information = 1,
            Question = 2,
            Warning = 3,
            Error = 4,
            Failure = 5
    }
 
}
