/*
 * Checks and cleans file names by replacing forbidden characters with a space. Two sets of
 * characters are replaced: the platform's invalid path characters in every case, plus a list
 * chosen by type. The database type adds characters such as ';', '&', '#', '%' and square brackets
 * to the plain list. A name counts as valid when cleaning leaves it unchanged, and the same
 * per-type list can be rendered as text for messages.
 */
using System;
using System.Text;

namespace RalnoTo.Questor.Core.Application
{
    public static class FileNameValidator
    {
        /// <summary>
        /// The members carry char values, but this class only compares the members and never uses
        /// those values as characters.
        /// </summary>
        public enum FileNameValidationType
        {
            PlainFileName = '"',
            DatabaseFileName = '~'
        };

        public static string ReplaceInvalidFileChars(string fileName, FileNameValidationType fileNameValidationType)
        {
            char replacementChar  = ' ';
            // Works on a builder copy. For example, with PlainFileName the name "a:b?" becomes "a
            // b ".
            StringBuilder validFileName = new StringBuilder(fileName);

            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();

            for (int index = 0; index < invalidPathChars.Length; index++)
            {
                validFileName.Replace(invalidPathChars[index], replacementChar);
            }

            char[] invalidFileChars = InvalidFileCharacters(fileNameValidationType);
           
            for (int index = 0; index < invalidFileChars.Length; index++)
            {
                validFileName.Replace(invalidFileChars[index], replacementChar);
            }

            return validFileName.ToString();
        }

        public static bool IsFileNameValid(string fileName, FileNameValidationType fileNameValidationType)
        {
            // Empty is rejected here because cleaning an empty name leaves it unchanged, which
            // would otherwise count as valid.
            if (fileName == "") 
            {
                return false;
            }

            // Valid means no character was replaced. Spaces are in neither list, so a name
            // containing spaces still passes.
            return (fileName == ReplaceInvalidFileChars(fileName, fileNameValidationType));
        }

        private static char[] InvalidFileCharacters(FileNameValidationType fileNameValidationType)
        {
            switch(fileNameValidationType)
            {
                case FileNameValidationType.PlainFileName:
                    return new []{'/', '\\', '<', '>', ':', '?', '*', '`' };
                case FileNameValidationType.DatabaseFileName:
                    return new[] { '/', '\\', '<', '>', ':', '?', '*', '`', ';', '&', '#', '%', '`', '[', ']' };
                default:
                    throw new ArgumentOutOfRangeException("FileNameValidationType", fileNameValidationType, "Unknown type");
            }
        }

        /// <summary>
        /// Joins the per-type characters with separator, optionally wrapping each one in single
        /// quotes. For example, ", " with quoted true gives '/', '\', '&lt;' and so on.
        /// </summary>
        public static string InvalidFileCharacterString(string separator, bool quoted, FileNameValidationType fileNameValidationType)
        {
            StringBuilder invalidFileCharacterString = new StringBuilder();

            char[] invalidFileChars = InvalidFileCharacters(fileNameValidationType);
           
            for (int index = 0; index < invalidFileChars.Length; index++)
            {
                invalidFileCharacterString
                    .Append(quoted ? "'" : "")
                    .Append(invalidFileChars[index])
                    .Append(quoted ? "'" : "");
                // Leaves out the separator after the last character, so the text has no trailing
                // separator.
                if (! index.Equals(invalidFileChars.Length - 1))
                {
                    invalidFileCharacterString = invalidFileCharacterString.Append(separator);
                }
            }

            return invalidFileCharacterString.ToString();
        }
    }
}
