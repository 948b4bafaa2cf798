/*
 * Container contract whose SubProjectCalculatedHandler matches SubProjectCalculatedEvent; it also
 * creates configuration and sub components and removes invalid proxies.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IContainerComponent
    {
        void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents);
        void CreateConfiguration();
        QFieldDevSubComponent CreateSubComponent(int subComponentType, string name);
        void RemoveInvalidSubComponentProxies();
    }
}
