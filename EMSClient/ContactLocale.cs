/*
 * Locales for contacts, numbered from 1, so the default value 0 matches no member.
 */
namespace EMSClient
{
    public enum ContactLocale
    {
        English = 1,
        German = 2,
        Japan = 3,
    }
}
