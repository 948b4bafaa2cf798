using System;
using System.Xml;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Representation of the history for a given QUnit database (<see cref="QUnitDatabase"/>).
    /// </summary>
    public class QUnitDatabaseHistory : IEnumerable<QUnitDatabaseHistory.Change>
    {
        #region Public types

        /// <summary>
        /// A mutable struct. The indexer returns a copy, so changing a field on the result does not
        /// change the stored entry; assign the whole Change back through the setter instead.
        /// </summary>
        public struct Change
        {
            public string UserName;
            public DateTime Date;
            public string Comment;
        }

        #endregion


        #region Construction

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        /// <remarks>Instantiates an empty list.</remarks>
        public QUnitDatabaseHistory()
        {
            _changeList = new List<QUnitDatabaseHistory.Change>(1); // Size 1 acknowledges that there is almost certainly at least 1.
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <remarks>
        /// Instantiate a new class with the information contained in the XML node.  
        /// </remarks>
        public QUnitDatabaseHistory(XmlNode xmlnodHistory)
        {
            // ReadHistory creates the list. If it throws, the list is never created.
            this.ReadHistory(xmlnodHistory);
        }

        #endregion


        #region Public methods

        public void AddChange(Change chng)
        {
            _changeList.Add(chng);
        }

        public void AddChange(string sUserName, DateTime dt, string sComment)
        {
            Change chng;
            chng.UserName = sUserName;
            chng.Date = dt;
            chng.Comment = sComment;

            this.AddChange(chng);
        }

        public void Clear()
        {
            _changeList.Clear();
        }


        #endregion


        #region Implementation of indexers

        public Change this[int nIndex]
        {
            get
            {
                return (_changeList[nIndex]);
            }
            set
            {
                _changeList[nIndex] = value;
            }
        }

        #endregion


        #region Implementation of IEnumerable<Change>

        public IEnumerator<Change> GetEnumerator()
        {
            foreach (Change chg in _changeList)
                yield return (chg);

            yield break;
        }

        #endregion


        #region Implementation of IEnumerable

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (this.GetEnumerator());
        }

        #endregion


        #region Private methods
        
        internal void ReadHistory(XmlNode xmlnodHistory)
        {
            // Find all of the change nodes and iterate through them.
            XmlNodeList xmlndCHanges = xmlnodHistory.SelectNodes(_c_sELEMENT_CHANGE);
            // Math.Min(1, n) gives a capacity of 0 when there are no Change elements and 1
            // otherwise. It only sets the starting capacity; the list still grows as changes are
            // added.
            _changeList = new List<QUnitDatabaseHistory.Change>(Math.Min(1,xmlndCHanges.Count));

            // Re-create the history.
            foreach (XmlNode xmlnodChange in xmlndCHanges)
            {
                // Each Change element must have Date, User and Comment children. If one is
                // missing, SelectSingleNode returns null and reading InnerText throws.
                DateTime dt = PersistableTextToDate(xmlnodChange.SelectSingleNode(_c_sELEMENT_DATE).InnerText);
                this.AddChange(xmlnodChange.SelectSingleNode(_c_sELEMENT_USER).InnerText, dt, xmlnodChange.SelectSingleNode(_c_sELEMENT_COMMENT).InnerText);
            }
        }

        internal XmlDocumentFragment WriteHistoryFragment(XmlDocument xmldoc)
        {
            XmlDocumentFragment xmldfUnitCategory = xmldoc.CreateDocumentFragment();
            XmlNode xmlnodHistory = xmldfUnitCategory.AppendChild(xmldoc.CreateElement(_c_sELEMENT_HISTORY));

            foreach (QUnitDatabaseHistory.Change chng in _changeList)
            {
                XmlNode xmlnodChange = xmlnodHistory.AppendChild(xmldoc.CreateElement(_c_sELEMENT_CHANGE));

                xmlnodChange.AppendChild(xmldoc.CreateElement(_c_sELEMENT_USER)).InnerText = chng.UserName;
                // The date is written with time in invariant culture, for example 2000-01-31
                // 13:05:09, which the invariant Parse below reads back.
                xmlnodChange.AppendChild(xmldoc.CreateElement(_c_sELEMENT_DATE)).InnerText = DateToPersistableText(chng.Date, true);
                xmlnodChange.AppendChild(xmldoc.CreateElement(_c_sELEMENT_COMMENT)).InnerText = chng.Comment;
            }

            return (xmldfUnitCategory);
        }
        
        #endregion


        #region Private static methods

        /// <summary>
        /// Converts a <see cref="DateTime"/> object to a string for persistence.
        /// </summary>
        /// <param name="dt"><see cref="DateTime"/> object to convert to string.</param>
        /// <param name="bDoTime">If true, include the time information, otherwise only include the date.</param>
        /// <returns>Persistable string.</returns>
        private static string DateToPersistableText(DateTime dt, bool bDoTime)
        {
            string sFormat;

            if (bDoTime)
                sFormat = _c_sDATE_FORMAT + " " + _c_sTIME_FORMAT;
            else
                sFormat = _c_sDATE_FORMAT;

            // The invariant culture keeps the digits and separators independent of the machine's
            // locale.
            return (dt.ToString(sFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Converts text to a <see cref="DateTime"/> object.
        /// </summary>
        /// <param name="dateText">Text representing a date.</param>
        /// <returns>Converted <see cref="DateTime"/> object.</returns>
        private static DateTime PersistableTextToDate(string dateText)
        {
            // Parse accepts any invariant-format date, not only the written format. The result has
            // DateTimeKind Unspecified, so the time zone does not survive a round trip.
            return (DateTime.Parse(dateText, CultureInfo.InvariantCulture));
        }

        #endregion


        #region Private fields

        const string _c_sELEMENT_HISTORY = "History";
        const string _c_sELEMENT_CHANGE = "Change";
        const string _c_sELEMENT_USER = "User";
        const string _c_sELEMENT_DATE = "Date";
        const string _c_sELEMENT_COMMENT = "Comment";
        const string _c_sDATE_FORMAT = "yyyy-MM-dd";
        const string _c_sTIME_FORMAT = "HH:mm:ss";

        private List<QUnitDatabaseHistory.Change> _changeList;

        #endregion
    }
}
