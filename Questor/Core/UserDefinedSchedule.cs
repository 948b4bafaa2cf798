namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// The user defined component's scheduling step table
    /// (DataItem.UserDefinedSchedule_SchedulingStepDataTable), written from UserDefined's reads of it.
    /// </summary>
    public static class UserDefinedSchedule
    {
        /// <summary>
        /// Columns of the scheduling step table: the step's activity, whether it starts the
        /// schedule, and the activity it follows.
        /// </summary>
        public enum Colum
        {
            Activity,
            IsStartActivity,
            PreviousActivity
        }
    }
}
