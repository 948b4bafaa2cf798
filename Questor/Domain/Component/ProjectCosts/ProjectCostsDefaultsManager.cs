/*
 * Keeps the project cost defaults in a single shared instance: a predefined set read from an XML
 * resource in the assembly, a user set read from the XML file the user data names, a combined set
 * of both, and a set of project-only items held in memory. Each set has pre-sanction and
 * post-sanction item lists, chosen by ProjectCostType, plus separate default lists. Initialize
 * rebuilds the sets from their sources. AddUserDefault grows them and, for non-project items,
 * calls SaveUserDefinedDefaults. That method writes the combined set to the user file, then calls
 * Initialize again and carries the project-only items across the reload. Lookups match items by
 * Name.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using RalnoTo.Questor.Core;

// ReSharper disable PossibleNullReferenceException

namespace RalnoTo.Questor.Domain.Component.ProjectCosts
{
    public class ProjectCostsDefaultsManager
    {

        #region Singleton
        /// <summary>
        /// The explicit static constructor keeps the compiler from marking the type
        /// beforefieldinit, so _instance is built on first use of the type rather than at an
        /// earlier moment the runtime picks.
        /// </summary>
        static ProjectCostsDefaultsManager()
        {
        }

        /// <summary>
        /// Built once by the static field initializer; any file or XML error raised while loading
        /// the defaults surfaces as a TypeInitializationException, and the type stays unusable
        /// afterwards.
        /// </summary>
        public static ProjectCostsDefaultsManager Instance
        {
            get { return _instance; }
        }
        #endregion

        /// <summary>
        /// Items read from the user defaults file, plus every item later added through
        /// AddUserDefault, project items included.
        /// </summary>
        private ProjectCostDefaults _userDefined;

        /// <summary>
        /// Items from the embedded resource; this class does not change them after loading.
        /// </summary>
        private ProjectCostDefaults _predefined;

        /// <summary>
        /// User items first, then predefined items whose names no user item uses; the lookups,
        /// UINames and the save all read this set.
        /// </summary>
        private ProjectCostDefaults _combined;

        /// <summary>
        /// Items added with isProjectDefault true; they live in memory only and are kept out of the
        /// user file's item lists unless a default list names them.
        /// </summary>
        private ProjectCostDefaults _projectDefaults;

        private ProjectCostsDefaultsManager()
        {
            Initialize();
        }

        #region Public

        /// <summary>
        /// Returns the combined defaults when user defaults are enabled,
        /// otherwise the predefined defaults.
        /// </summary>
        public ProjectCostDefaults GetDefaultProjectCosts()
        {
            // The setting is read on every call, so switching it takes effect without a reload.
            return Core.Application.UserData.GetProjectCostDefaults() ? _combined : _predefined;
        }

        /// <summary>
        /// Returns a combination of user and predefined defaults.
        /// A predefined default is left out when a user defined default holds the same name.
        /// </summary>
        public ProjectCostDefaults GetUserDefaults()
        {
            return _combined;
        }

        /// <summary>
        /// Returns true if the default name provided is a predefined default
        /// </summary>
        public bool IsPredefined(string defaultName, ProjectCostType type)
        {
            if (type == ProjectCostType.PreSanctionCost)
            {
                return _predefined.PreSanctionCostsDefaults.Any(i => i.Name == defaultName);
            }
            return _predefined.PostSanctionCostsDefaults.Any(i => i.Name == defaultName);
        }

        /// <summary>
        /// Returns true if the default name provided is a project default
        /// </summary>
        public bool IsProjectDefined(string defaultName, ProjectCostType type)
        {
            if (type == ProjectCostType.PreSanctionCost)
            {
                return _projectDefaults.PreSanctionCostsDefaults.Any(i => i.Name == defaultName); 
            }
            return _projectDefaults.PostSanctionCostsDefaults.Any(i => i.Name == defaultName);
        }

        public ProjectCostItemDefault GetDefaults(string name, ProjectCostType type)
        {
            if (type == ProjectCostType.PreSanctionCost)
            {
                // Returns null when no item has the name; when names repeat, the first in combined
                // order wins, so a user item hides a predefined one of the same name.
                return _combined.PreSanctionCostsDefaults.FirstOrDefault(item => item.Name == name);
            }
            return _combined.PostSanctionCostsDefaults.FirstOrDefault(item => item.Name == name);
        }

        public void AddUserDefault(ProjectCostItemDefault item, ProjectCostType type, bool isProjectDefault)
        {
            if (type == ProjectCostType.PreSanctionCost)
            {
                // No check for an existing name: the same item added twice appears twice in the
                // lists and in UINames.
                _userDefined.PreSanctionCostsDefaults.Add(item);
                _combined.PreSanctionCostsDefaults.Add(item);
                if (isProjectDefault)
                {
                    _projectDefaults.PreSanctionCostsDefaults.Add(item);
                }
            }
            else
            {
                _userDefined.PostSanctionCostsDefaults.Add(item);
                _combined.PostSanctionCostsDefaults.Add(item);
                if (isProjectDefault)
                {
                    _projectDefaults.PostSanctionCostsDefaults.Add(item);
                }
            }
            // Project items are not saved, so adding one leaves the file as it was.
            if (!isProjectDefault)
            {
                SaveUserDefinedDefaults();
            }
        }

        public void AddUserDefault(ProjectCostItemDefault item, ProjectCostType type)
        {
            AddUserDefault(item, type, false);
        }

        public ListDictionary UINames(ProjectCostType type)
        {
            // Key -1 is the prompt entry; items get keys 0, 1, 2 and so on in combined order, e.g.
            // two post-sanction items give keys -1, 0 and 1. The keys are positions in the
            // combined list, not identifiers.
            var dic = new ListDictionary
            {
                {-1, "Select cost ..."}
            };

            int i = 0;
            if (type == ProjectCostType.PreSanctionCost)
            {
                _combined.PreSanctionCostsDefaults.ForEach(item => dic.Add(i++, item.Name));
            }
            else
            {
                _combined.PostSanctionCostsDefaults.ForEach(item => dic.Add(i++, item.Name));
            }
            return dic;
        }

        public bool IsDefault(string name, ProjectCostType type)
        {
            // Reads the default lists loaded from the user file, not the combined ones, so the
            // setting that switches user defaults has no effect here.
            return type != ProjectCostType.PreSanctionCost ? _instance._userDefined.DefaultPostSanctionCosts.Any(i => i.Name == name) : _instance._userDefined.DefaultPreSanctionCosts.Any(i => i.Name == name);
        }

        public void SaveUserDefinedDefaults()
        {
            string filename = Core.Application.UserData.GetProjectCostUserDefaultsFile();
            var toWrite = new ProjectCostDefaults();
            // Predefined items that no user item shadows are in _combined too, so they are written
            // into the user file and come back as user items on the next load.
            toWrite.PostSanctionCostsDefaults.AddRange(_combined.PostSanctionCostsDefaults);
            toWrite.PreSanctionCostsDefaults.AddRange(_combined.PreSanctionCostsDefaults);
            // Taken before the lists change: the combined item for each project name, used after
            // the write to refill the project list.
            var preDefaults = _combined.PreSanctionCostsDefaults.Where(i => _projectDefaults.PreSanctionCostsDefaults.Any(p => i.Name == p.Name)).ToList();
            var postDefaults = _combined.PostSanctionCostsDefaults.Where(i => _projectDefaults.PostSanctionCostsDefaults.Any(p => i.Name == p.Name)).ToList();

            // Project items are kept out of the file's item lists.
            toWrite.PreSanctionCostsDefaults.RemoveAll(i => _projectDefaults.PreSanctionCostsDefaults.Any(p => i.Name == p.Name));
            toWrite.PostSanctionCostsDefaults.RemoveAll(i => _projectDefaults.PostSanctionCostsDefaults.Any(p => i.Name == p.Name));

            bool useCombined = Core.Application.UserData.GetProjectCostDefaults();
            // With user defaults off, _combined's default lists were not filled from the file, so
            // the stored lists are written back unchanged.
            toWrite.DefaultPostSanctionCosts.AddRange(useCombined ? _combined.DefaultPostSanctionCosts : _userDefined.DefaultPostSanctionCosts);
            toWrite.DefaultPreSanctionCosts.AddRange(useCombined ? _combined.DefaultPreSanctionCosts : _userDefined.DefaultPreSanctionCosts);

            // A default entry whose name matches a project item is written as an item, so that
            // name does reach the file.
            toWrite.PreSanctionCostsDefaults.AddRange(_combined.DefaultPreSanctionCosts.Where(i => _projectDefaults.PreSanctionCostsDefaults.Any(d => d.Name == i.Name)));
            toWrite.PostSanctionCostsDefaults.AddRange(_combined.DefaultPostSanctionCosts.Where(i => _projectDefaults.PostSanctionCostsDefaults.Any(d => d.Name == i.Name)));
            // FileMode.Create overwrites any existing file; an exception here leaves the in-memory
            // sets as they were.
            using (Stream file = File.Open(filename, FileMode.Create))
            {
                var xmlSerializer = new XmlSerializer(typeof(ProjectCostDefaults));
                xmlSerializer.Serialize(file, toWrite);
            }

            // temp is the same object as _projectDefaults, not a copy; after Initialize gives the
            // field a new instance, temp still holds the refilled project items.
            ProjectCostDefaults temp = _projectDefaults;
            _projectDefaults.PreSanctionCostsDefaults.Clear();
            _projectDefaults.PreSanctionCostsDefaults.AddRange(preDefaults);
            _projectDefaults.PostSanctionCostsDefaults.Clear();
            _projectDefaults.PostSanctionCostsDefaults.AddRange(postDefaults);
            
            // Reloads from the file just written, which also empties _projectDefaults.
            Initialize();

            // Passing true keeps these in memory only; AddUserDefault then skips saving, so this
            // does not call back into SaveUserDefinedDefaults. One written to the file above is
            // already back.
            temp.PreSanctionCostsDefaults.Where(i => !_combined.PreSanctionCostsDefaults.Any(d => d.Name == i.Name)).ToList().ForEach(i => AddUserDefault(i, ProjectCostType.PreSanctionCost, true));
            temp.PostSanctionCostsDefaults.Where(i => !_combined.PostSanctionCostsDefaults.Any(d => d.Name == i.Name)).ToList().ForEach(i => AddUserDefault(i, ProjectCostType.PostSanctionCost, true));
        }

        /// <summary>
        /// Called by the constructor and after each save; it discards every in-memory change not
        /// yet written, project items included.
        /// </summary>
        public void Initialize()
        {
            _userDefined = GetUserDefined();

            _predefined = GetPredefined();

            _combined = new ProjectCostDefaults();
            _projectDefaults = new ProjectCostDefaults();

            // When user defaults are off, the default lists stay as the new instance built them;
            // a later save writes the stored ones instead.
            if (Core.Application.UserData.GetProjectCostDefaults())
            {
                // Only the default lists depend on the setting; the item lists below are merged
                // either way.
                _combined.DefaultPostSanctionCosts = _userDefined.DefaultPostSanctionCosts;
                _combined.DefaultPreSanctionCosts = _userDefined.DefaultPreSanctionCosts;
            }



            _combined.PostSanctionCostsDefaults.AddRange(_userDefined.PostSanctionCostsDefaults);
            // Example: user items A and B with predefined B and C give A, B (the user's), C.
            _combined.PostSanctionCostsDefaults.AddRange
                (_predefined.PostSanctionCostsDefaults.Where(i=>!_combined.PostSanctionCostsDefaults.Any(d=>i.Name == d.Name)));

            _combined.PreSanctionCostsDefaults.AddRange(_userDefined.PreSanctionCostsDefaults);
            _combined.PreSanctionCostsDefaults.AddRange
                (_predefined.PreSanctionCostsDefaults.Where(i => !_combined.PreSanctionCostsDefaults.Any(d => i.Name == d.Name)));
        }

        #endregion
        
        #region Private

        private static ProjectCostDefaults GetPredefined()
        {
            // The resource name is fixed; if no resource has it, the stream is null and
            // XmlReader.Create throws ArgumentNullException.
            using (
                Stream stream =
                    Assembly.GetExecutingAssembly()
                            .GetManifestResourceStream(
                                "RalnoTo.Questor.Domain.Component.ProjectCosts.ProjectCostDefaults.xml"))
            {
                return ParseStream(stream);
            }
        }

        private static ProjectCostDefaults ParseStream(Stream stream)
        {
            var xmlSerializer = new XmlSerializer(typeof(ProjectCostDefaults));
            // A document containing a DTD makes the reader throw, and no external resources are
            // resolved; parse errors are not caught here.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                return (ProjectCostDefaults)xmlSerializer.Deserialize(reader);
            }
        }

        private static ProjectCostDefaults GetUserDefined()
        {
            string filename = Core.Application.UserData.GetProjectCostUserDefaultsFile();

            // With no file, the user set starts as a fresh instance, so the combined set then
            // holds only the predefined items.
            if (File.Exists(filename))
            {
                using (Stream file = File.OpenRead(filename))
                {
                    return ParseStream(file);
                }
            }
            return new ProjectCostDefaults();
        }
        #endregion

        #region Singleton
        // ReSharper disable InconsistentNaming
        private static readonly ProjectCostsDefaultsManager _instance = new ProjectCostsDefaultsManager();
        // ReSharper restore InconsistentNaming
        #endregion
    }
}
// ReSharper restore PossibleNullReferenceException
