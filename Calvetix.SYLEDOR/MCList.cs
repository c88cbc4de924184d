/*
 * Declares an empty class with no members.
 */
namespace Calvetix.SYLEDOR
{
    public class MCList
    {
    }
}
