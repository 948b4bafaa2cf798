/*
 * Keeps a journal on disk for each revocation that has been requested but not finished, so it can
 * be completed later. Each journal is an XML file with a random name in a fixed folder under local
 * application data. An in-memory list pairs each file with its journal and is changed only under a
 * lock on itself. Loading clears the list, then, when the server is connected, reloads only the
 * files whose Rid the server still reports as in progress. Each record, delete and load raises
 * PartialRevocationsUpdated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using EMSClient;
using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using LicenseClient;
using OnlineActivation.EMS;
using OnlineActivation.Extension;

namespace OnlineActivation.Model.Revoke
{
    internal class DurableRevokeManager
    {
        private readonly IEmsAdapter _emsClient;
        private readonly DirectoryInfo _folder;
        private readonly XmlSerializer _serializer;
        private readonly IList<Tuple<FileInfo, RevokeJournal>> _partialRevocations;
        private const string RevokeFileExtension = "rv.xml";
        public event EventHandler<EventArgs> PartialRevocationsUpdated;

        public DurableRevokeManager(IEmsAdapter emsClient)
        {
            _emsClient = emsClient;
            // CreateDirectory returns the existing folder when it is already there, so
            // construction works on every run.
            _folder = CreatePartialRevokeDirectory();
            _serializer = new XmlSerializer(typeof (RevokeJournal));
            _partialRevocations = new List<Tuple<FileInfo, RevokeJournal>>();
            // Loads once at start; later connection changes reload through OnEmsConnect.
            LoadPartialRevocationsAsync();
            _emsClient.ConnectionStatusChanged += OnEmsConnect;
        }

        private static DirectoryInfo CreatePartialRevokeDirectory()
        {
            return Directory.CreateDirectory(Path.Combine(Path.Combine(
                                            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                            "ObreNex"), "Licensing"), "Deactivate"));
        }

        private void OnEmsConnect(object sender, EventArgs e)
        {
            // Runs on any connection status change; on a disconnect the list is only cleared,
            // since reloading needs a connection.
            LoadPartialRevocationsAsync();
        }

        public void RecordPartialRevoke(RevokeJournal journal)
        {
            if (journal == null) return;
            // An earlier journal with the same Rid, compared ignoring case, is removed with its
            // file first, so recording a Rid again replaces its file.
            DeletePartialRevoke(journal);
            var revokeFile = CreatePartialRevokeStorage();
            using (var writer = new StreamWriter(revokeFile.OpenWrite()))
            {
                _serializer.Serialize(writer, journal);
            }
            // The entry is added only after its file has been written.
            lock (_partialRevocations)
            {
                _partialRevocations.Add(Tuple.Create(revokeFile, journal));
            }
            PartialRevocationsUpdated?.Raise(this, new EventArgs());
        }

        public bool HasPartialRevocation(IEnumerable<groupActivationActivation> activations)
        {
            // True when any activation carries a revocation request whose Rid has a stored
            // journal; activations without a request are skipped.
            return activations.Any(a => a.RevocationRequest != null
                && _partialRevocations.Any(x => x.Item2.Rid == a.RevocationRequest.Rid));
        }

        private FileInfo CreatePartialRevokeStorage()
        {
            // ChangeExtension adds the dot, giving names of the form <guid>.rv.xml.
            return new FileInfo(Path.Combine(_folder.FullName, Path.ChangeExtension(Guid.NewGuid().ToString(), RevokeFileExtension)));
        }

        public void DeletePartialRevoke(RevokeJournal journal)
        {
            lock (_partialRevocations)
            {
                // Only the first match is removed and its file deleted; with no match nothing
                // changes, but the update event is still raised below.
                var partialFileToDelete = _partialRevocations.FirstOrDefault(pr => string.Equals(pr.Item2.Rid, journal.Rid, StringComparison.OrdinalIgnoreCase));
                if (partialFileToDelete != null)
                {
                    partialFileToDelete.Item1.Delete();
                    _partialRevocations.Remove(partialFileToDelete);
                }
            }
            PartialRevocationsUpdated?.Raise(this, new EventArgs());
        }

        public IEnumerable<RevokeJournal> PartialRevocations
        {
            // A lazy view over the live list; callers that delete journals while iterating copy it
            // first, as CompletePartialRevocations does with ToArray.
            get { return _partialRevocations.Select(t2 => t2.Item2); }
        }

        public void LoadPartialRevocationsAsync()
        {
            lock (_partialRevocations)
            {
                // Cleared at once, so listeners see no journals until the server has said which
                // are still in progress.
                _partialRevocations.Clear();
            }
            PartialRevocationsUpdated?.Raise(this, new EventArgs());

            //file based
            if (_emsClient.IsConnected)
            {
                // The method returns before this reload finishes; completion is signalled only
                // through PartialRevocationsUpdated.
                _emsClient.GetEntitlementIdsAsync(CancellationToken.None).ContinueWith(
                    eidsTask =>
                    {
                        using (var revocations = _emsClient.GetInProgressRevocations(CancellationToken.None,
                            eidsTask.Result.ToArray()))
                        {

                            // Each in-progress result contributes the Rid of its first
                            // activation's revocation request.
                            var emsRids = revocations.Select(rr => rr.activation[0].RevocationRequest.Rid).ToArray();
                            // A file whose Rid the server no longer reports is not loaded but
                            // stays on disk.
                            var loaded = LoadFileBasedPartialRevocations()
                                .Where(partial => emsRids.Contains(partial.Item2.Rid)).ToList();
                            lock (_partialRevocations)
                            {
                                _partialRevocations.Populate(loaded);
                            }
                            PartialRevocationsUpdated?.Raise(this, new EventArgs());
                        }
                    });
            }
        }

        private IEnumerable<Tuple<FileInfo, RevokeJournal>> LoadFileBasedPartialRevocations()
        {
            // ToList reads and deserializes every matching file at once.
            return _folder.EnumerateFiles()
                .Where(IsRevocationFile)
                .Select(filename => Tuple.Create(filename, LoadPartialRevoke(filename)))
                .ToList();
        }

        private static bool IsRevocationFile(FileSystemInfo file)
        {
            // Null entries and names without the suffix are skipped; the suffix test is
            // case-sensitive.
            return file != null && file.Name.EndsWith(RevokeFileExtension);
        }

        private RevokeJournal LoadPartialRevoke(FileInfo fileName)
        {
            using (var reader = new StreamReader(fileName.OpenRead()))
            {
                return (RevokeJournal) _serializer.Deserialize(reader);
            }
        }
    }
}
