namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Defines the handling of a user comment on a Qvalue. This interface is added to those
    /// QValues which needs to carry comments. At least it is added to the input data.
    /// </summary>
    public interface IUserComment
    {
        /// <summary>
        /// A settable property, so the comment can be replaced as a whole.
        /// </summary>
        UserComment UserComment { get; set; }
    }
}
