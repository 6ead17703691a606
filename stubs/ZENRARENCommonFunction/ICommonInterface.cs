// Stand-in for the outside ZENRARENCommonFunction library: the common data interface the program
// installs at start (ZenrarenCommonResource.mainCommonInterface). No stand-in implements it.
namespace ZENRARENCommonFunction
{
    public interface ICommonInterface
    {
        /// <summary>
        /// True when the operator account exists and passwordSha1 is the SHA1 (Sha1Digest) of its
        /// password.
        /// </summary>
        bool IsCheckLoginPassword(object connect, string account, string passwordSha1);
    }
}
