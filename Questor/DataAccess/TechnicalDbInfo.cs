/*
 * Bundles a database's name, file name, created and modified stamps with users, GUID text,
 * three-part version and template flag into a mutable struct, so assignment copies every field.
 */
using System;
using System.Data.OleDb;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.DataAccess
{
    public struct TechnicalDbInfo
    {
        public String Name;
        public String FileName;
        public DateTime Created;
        public String CreatedBy;
        public DateTime LastModified;
        public String LastModifiedBy;
        public String GUID;
        public Int16 VersionMajor;
        public Int16 VersionMinor;
        public Int16 VersionRevision;
        public bool IsTemplate;
    }

}
