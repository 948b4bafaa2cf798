using System;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// A comment assigned to a QUnit to inform user what the QUnit is good for.
    /// </summary>
    public class UserComment : ICloneable
    {
        /// <summary>
        /// currentUser is calculated just to make constructor a little bit cleaner.
        /// </summary>
        private static string _currentAuthor = UserData.GetUserName();

        /// <summary>
        /// Gets the comment author.
        /// </summary>
        public string Author { get; private set; }

        /// <summary>
        /// Gets the date and time when comment was last saved.
        /// </summary>
        /// <returns>The date and time when comment was last modified.</returns>
        public DateTime LastModified { get; private set; }

        /// <summary>
        /// The constructors write this field directly so that loaded comments keep their stored
        /// author and time. Only the private setter stamps them.
        /// </summary>
        private string _commentText;

        /// <summary>
        /// Gets the comment text.
        /// </summary>
        /// <returns>The comment text.</returns>
        public string CommentText
        {
            get
            {
                return _commentText;
            }
            // Any assignment here replaces Author with this process's user and LastModified with
            // the current local time.
            private set
            {
                _commentText = value;
                Author = _currentAuthor;
                LastModified = DateTime.Now;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserComment"/> class.
        /// </summary>
        /// <param name="commentText">The comment text.</param>
        public UserComment(string commentText) : this(_currentAuthor, DateTime.Now, commentText) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserComment"/> class.
        /// 
        /// This constructor is used when comment is loaded from legacy data file.
        /// </summary>
        /// <param name="author">The comment author.</param>
        /// <param name="lastModified">The time when comment was last modified.</param>
        /// <param name="commentText">The comment text.</param>
        public UserComment(string author, DateTime lastModified, string commentText)
        {
            Author = author;
            LastModified = lastModified;
            _commentText = commentText;
        }

        /// <summary>
        /// String representation of UserComment. Returns comment text.
        /// </summary>
        /// <returns>The comment text.</returns>
        public override string ToString()
        {
            // Produces the text, a new line, then "Author - date time". The date uses the current
            // culture's short date pattern and the time its short time pattern.
            return string.Format("{0}{1}{2} - {3:d} {4:t}",
                CommentText, Environment.NewLine, Author, LastModified, LastModified);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public object Clone()
        {
            // Uses the three-argument constructor, so the clone keeps the original author and time
            // instead of being restamped.
            return new UserComment(Author, LastModified, CommentText);
        }
    }
}
