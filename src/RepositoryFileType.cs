/*
 * Values start at 1, so the default value 0 matches no member.
 */
namespace SELDAVO.WebApi
{
    public enum RepositoryFileType
    {
        Mod = 1,

        TeamSpeakPlugin = 2,

        UserConfig = 3,
    }
}
