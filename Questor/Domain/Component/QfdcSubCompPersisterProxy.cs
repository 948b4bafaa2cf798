/*
 * Extends the component persistence proxy for sub-components, adding a read-only parent ID given
 * at construction.
 */
namespace RalnoTo.Questor.Domain.Component
{
	public class QfdcSubCompPersisterProxy : QfdcPersisterProxy
	{
		string parentID;
		public QfdcSubCompPersisterProxy(QFieldDevSubComponent component, string parentid):base(component)
		{
			parentID = parentid;
		}
		public string ParentID
		{
			get
			{
				return parentID;
			}
		}

	}
}
