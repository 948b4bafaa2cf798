using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Project
{
    /// <summary>
    /// One entry of a project's message list: its severity, where it comes from and its text.
    /// </summary>
    public class QMessageDetails
    {
        public QMessageDetails(QMessageType type, string path, string text)
        {
            Type = type;
            Path = path;
            Text = text;
        }

        public QMessageType Type { get; }

        /// <summary>
        /// The component (and property) the message belongs to.
        /// </summary>
        public string Path { get; }

        public string Text { get; }
    }
}
