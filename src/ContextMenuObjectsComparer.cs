/*
 * Lets hash-based collections treat two ContextMenuObject values as equal only when both are the
 * same instance.
 */
using System.Collections.Generic;

namespace Right_Click_Shortcuts_Creator
{
    class ContextMenuObjectsComparer : IEqualityComparer<ContextMenuObject>
    {
        public bool Equals(ContextMenuObject x, ContextMenuObject y)
        {
            return object.ReferenceEquals(x, y);
        }

        public int GetHashCode(ContextMenuObject obj)
        {
            // Equal references always give equal hashes, so XOR of these four property hashes
            // stays consistent with the identity-based Equals.
            return obj.KeyName.GetHashCode() ^
                obj.RegistryPath.GetHashCode() ^
                obj.Icon.GetHashCode() ^
                obj.Name.GetHashCode();
        }
    }
}
