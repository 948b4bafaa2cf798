/*
 * Observable list of tree nodes, used for both the available-data tree and the Y axis tree. It
 * keeps one group node per Group name, each with leaf children. Adding or removing a single item
 * creates or drops the group node as needed. It can also flatten the tree to a GraphDataList,
 * expand or collapse every node, and find a leaf by display name.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalnoTo.Questor.ProjectViewer {
    public class GraphDataTreeViewItemCollection : ObservableCollection<GraphDataTreeViewItem> {

        public GraphDataTreeViewItemCollection() {
        }

        public GraphDataTreeViewItemCollection(System.Collections.Generic.IEnumerable<GraphDataTreeViewItem> collection)
            : base(collection) {
        }

        public void AddGraphData(GraphData data) {
            // Reference equality on GraphData blocks duplicates, and a new group starts with the
            // item as its only child. Example: adding A/x twice leaves one leaf.
            var groupItem = this.Items.SingleOrDefault(i => i.Name == data.Group);
            if (groupItem != null) {
                if (groupItem.Items.Any(i => i.GraphData == data)) {
                    return;
                }

                groupItem.Items.Add(new GraphDataTreeViewItem(data));
            }
            else {
                groupItem = new GraphDataTreeViewItem(data.Group, new[] { data });
                this.Add(groupItem);
            }
        }

        public void RemoveGraphData(GraphData data) {
            // Removing the last leaf of a group removes the group as well; data that is not in the
            // tree is ignored.
            var groupItem = this.Items.SingleOrDefault(i => i.Name == data.Group);
            if (groupItem != null) {
                var item = groupItem.Items.SingleOrDefault(i => i.GraphData == data);
                if (item != null) {
                    groupItem.Items.Remove(item);
                    if (groupItem.Items.Count == 0) {
                        this.Remove(groupItem);
                    }
                }
            }
        }

        public GraphDataList GetGraphDataList() {
            GraphDataList result = new GraphDataList();
            GetGraphDataListRecursive(result);
            return result;
        }

        /// <summary>
        /// Sets IsExpanded on every node at every depth, leaves included.
        /// </summary>
        public void ExpandOrCollapseAll(bool expand) {
            foreach (var item in this) {
                item.IsExpanded = expand;
                if (item.Items != null) {
                    item.Items.ExpandOrCollapseAll(expand);
                }
            }
        }

        public GraphDataTreeViewItem GetItemByDisplayName(string displayName) {
            return this.GetItemByDisplayNameRecursive(null, displayName);
        }

        /// <summary>
        /// Depth-first: each group is searched fully before its later siblings, and the first leaf
        /// whose DisplayName matches is returned, or null if none matches.
        /// </summary>
        private GraphDataTreeViewItem GetItemByDisplayNameRecursive(GraphDataTreeViewItem parentItem, string displayName) {

            IEnumerable<GraphDataTreeViewItem> items = (parentItem == null) ? this : parentItem.Items;

            foreach (var item in items) {
                if (item.GraphData == null) {
                    var r = GetItemByDisplayNameRecursive(item, displayName);
                    if (r != null) {
                        return r;
                    }

                    else {
                        continue;
                    }
                }

                else if (item.GraphData.DisplayName == displayName) {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Only leaf GraphData is collected while group nodes recurse, so the order follows the
        /// tree from top to bottom.
        /// </summary>
        private void GetGraphDataListRecursive(GraphDataList graphDataList) {
            foreach (var item in this.Items) {
                if (item.GraphData != null) {
                    graphDataList.Add(item.GraphData);
                }
                else {
                    item.Items.GetGraphDataListRecursive(graphDataList);
                }
            }
        }
    }
}
