/*
 * One node of the data trees: either a leaf wrapping a GraphData, or a group node with a name, no
 * GraphData and a collection of leaf children. IsExpanded raises PropertyChanged so a bound tree
 * view follows expand and collapse changes.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace RalnoTo.Questor.ProjectViewer {
    public class GraphDataTreeViewItem : INotifyPropertyChanged {

        private GraphData _graphData;
        private string _name;
        private bool _isExpanded = true;

        /// <summary>
        /// Leaf node: its name comes from data.Name, so data must not be null, and Items is empty
        /// instead of null.
        /// </summary>
        public GraphDataTreeViewItem(GraphData data) {
            _graphData = data;
            _name = data.Name;
            Items = new GraphDataTreeViewItemCollection();
        }

        /// <summary>
        /// Group node: each GraphData becomes a leaf child.
        /// </summary>
        public GraphDataTreeViewItem(string name, IEnumerable<GraphData> dataItems) {
            _name = name;
            _graphData = null;
            Items = new GraphDataTreeViewItemCollection(dataItems.Select(gd => new GraphDataTreeViewItem(gd)));
        }

        public string Name {
            get { return this._name; }
        }

        public GraphData GraphData {
            get { return _graphData; }
        }

        public GraphDataTreeViewItemCollection Items { get; private set; }

        /// <summary>
        /// Nodes start expanded, and the setter notifies even when the value does not change.
        /// </summary>
        public bool IsExpanded {
            get { return _isExpanded; }
            set {
                _isExpanded = value;
                NotifyPropertyChanged("IsExpanded");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
