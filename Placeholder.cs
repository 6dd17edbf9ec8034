/*
 * Declares an internal class whose only member is an empty public constructor.
 */
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;

internal class Placeholder
{
    public Placeholder() {
    }
}
