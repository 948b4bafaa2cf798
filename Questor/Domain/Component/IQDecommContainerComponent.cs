/*
 * Declares the same four members as IContainerComponent but separately, so a type can implement
 * either one without the other.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IQDecommContainerComponent
    {
        void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents);
        void CreateConfiguration();
        QFieldDevSubComponent CreateSubComponent(int subComponentType, string name);
        void RemoveInvalidSubComponentProxies();
    }
}
