/*
 * Gathers a field development project's messages into one flat list when the object is
 * constructed. Field-level property statuses come first. Then each network's components follow in
 * sorted order, with the walk descending into sub-projects. Each component adds its own messages,
 * and technical engines also add the non-normal statuses of their properties, all labelled with a
 * path of aliases. The count and the highest severity are updated with every added entry, and
 * enumeration yields QMessageDetails items.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Project
{
    public class QMessageList : IEnumerable
    {
        private int _MessageCount;
        private List<QMessageDetails> _MessageList;
        /// <summary>
        /// Starts at Information and only rises when a message compares greater, so it holds the
        /// largest type seen.
        /// </summary>
        private QMessageType _HighestSeverity = QMessageType.Information;

    public int MessageCount => _MessageCount;

    public QMessageList(QFieldDevProject project)
    {
      Initialise();
      CollectMessages(project);
    }

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _MessageList.GetEnumerator();
        }

        #endregion

        private void Initialise()
        {
            _HighestSeverity = QMessageType.Information;
            _MessageCount = 0;
            _MessageList = new List<QMessageDetails>();
        }

    private void CollectMessages(QFieldDevProject project)
    {
      if (project == null)
        return;
      // Field-level statuses are collected first, so they precede every component message.
      CollectMessages(project.FieldDevProfile);
      CollectMessages(project.NetworkList.ToArray());
    }

    private void CollectMessages(ProductionProfile profile) => AddQValues(profile.Properties, "Field level");

    private void CollectMessages(FieldDevelopmentNetwork[] networkList)
    {
      if (networkList == null)
        return;
      foreach (FieldDevelopmentNetwork network in networkList)
      {
        foreach (QFieldDevComponent component in network.ComponentsSorted)
          this.TraverseComponents(new QFieldDevComponent[1]
          {
            component
          });
      }
    }

    /// <summary>
    /// The stack is the path from a top-level component down to the current one, which is its last
    /// entry. One longer array is reused for all children: each child overwrites the last slot
    /// before recursing, and the deeper call copies into its own array.
    /// </summary>
    private void TraverseComponents(QFieldDevComponent[] componentStack)
    {
      int length = componentStack.Length;
      if (length <= 0)
        return;
      AppendMessages(componentStack);
      if (componentStack[length - 1].SubProject == null)
        return;
      QFieldDevComponent[] componentStack1 = new QFieldDevComponent[length + 1];
      componentStack.CopyTo((System.Array) componentStack1, 0);
      foreach (QFieldDevComponent component in componentStack[length - 1].SubProject.Components)
      {
        componentStack1[length] = component;
        this.TraverseComponents(componentStack1);
      }
    }

    private void AppendMessages(QFieldDevComponent[] componentStack)
    {
      int length = componentStack.Length;
      if (length <= 0)
        return;
      QFieldDevComponent qfieldDevComponent = componentStack[length - 1];
      // Example: a stack [A, B, C] labels C's messages "C (A/B)", while a single-entry stack gives
      // just "C".
      string messagePath = qfieldDevComponent.Alias;
      if (length > 1)
      {
        messagePath += " (";
        for (int index = 0; index < length - 1; ++index)
        {
          QFieldDevComponent fieldDevComponent = componentStack[index];
          if (index > 0)
            messagePath += "/";
          messagePath += fieldDevComponent.Alias;
        }
        messagePath += ")";
      }
      foreach (QMessageEventArgs message in (IEnumerable<QMessageEventArgs>) qfieldDevComponent.MessageList)
      {
        QMessageDetails qmessageDetails = new QMessageDetails(message.Type, messagePath, message.Text);
        this._MessageList.Add(qmessageDetails);
        if (message.Type > this._HighestSeverity)
          this._HighestSeverity = message.Type;
        ++this._MessageCount;
      }
            // Only technical engines add property statuses.
            if (!(qfieldDevComponent is IQTechnicalEngine qtechnicalEngine))
                return;
            AddQValues(qtechnicalEngine.Properties, messagePath);
    }

    private void AddQValues(QProperties properties, string messagePath)
    {
      if (properties == null)
        return;
      foreach (QValue qvalue in properties)
      {
        QValueStatusLevel level = qvalue.Status.Level;
        // Normal values are skipped. Warning maps to Warning and Critical to Error; any other
        // level becomes Information.
        if (level != QValueStatusLevel.Normal)
        {
          string text = qvalue.Status.Text;
          string messagePath1 = messagePath;
          // Falls back to the internal name when the display name is empty, e.g. "C (A/B):
          // Length".
          if (qvalue.DisplayName != string.Empty)
            messagePath1 = messagePath1 + ": " + qvalue.DisplayName;
          else
            messagePath1 = messagePath1 + ": " + qvalue.Name;
          QMessageType messageType;
          switch (level)
          {
            case QValueStatusLevel.Warning:
              messageType = QMessageType.Warning;
              break;
            case QValueStatusLevel.Critical:
              messageType = QMessageType.Error;
              break;
            default:
              messageType = QMessageType.Information;
              break;
          }
          QMessageDetails qmessageDetails = new QMessageDetails(messageType, messagePath1, text);
          this._MessageList.Add(qmessageDetails);
          if (messageType > this._HighestSeverity)
            this._HighestSeverity = messageType;
          ++this._MessageCount;
        }
      }
    }
  }
}
