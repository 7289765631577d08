/*
 * Structural equality and hashing for collections. Both methods walk elements in enumeration order
 * and recurse into any element that is itself enumerable, so nested lists compare and hash by
 * content rather than by reference.
 */
using System.Collections;

namespace Thrift.Collections
{
    public class TCollections
    {
        // Checks if each object of given collection equals its counterpart
        // in other collection. It enumerates underlying collections therefore
        // this cannot be used to compare infinite collections (like circular linked) ones.
        public static bool Equals(IEnumerable first, IEnumerable second)
        {
            if (first == null && second == null)
            {
                return true;
            }

            // XOR of the two null tests is true exactly when one side is null and the other is
            // not.
            if (first == null ^ second == null)
            {
                return false;
            }

            var firstEnumerator = first.GetEnumerator();
            var secondEnumerator = second.GetEnumerator();

            var firstMoved = firstEnumerator.MoveNext();
            var secondMoved = secondEnumerator.MoveNext();

            while (firstMoved && secondMoved)
            {
                // Strings are IEnumerable as well, so they are compared char by char through
                // recursion. Order matters, so sets or dictionaries holding the same items in a
                // different enumeration order compare unequal.
                var fenumerable = firstEnumerator.Current as IEnumerable;
                var senumerable = secondEnumerator.Current as IEnumerable;

                if (fenumerable != null && senumerable != null)
                {
                    if (!Equals(fenumerable, senumerable))
                    {
                        return false;
                    }
                }
                else
                {
                    if (fenumerable == null ^ senumerable == null)
                    {
                        return false;
                    }

                    // Both items are non-enumerable here, so this resolves to the static
                    // object.Equals(object, object) rather than this method; it treats two nulls
                    // as equal and otherwise calls the first item's Equals.
                    if (!Equals(firstEnumerator.Current, secondEnumerator.Current))
                    {
                        return false;
                    }
                }

                firstMoved = firstEnumerator.MoveNext();
                secondMoved = secondEnumerator.MoveNext();
            }

            // The result is true only if both sequences ran out together; [1,2] against [1,2,3]
            // leaves one flag false and the other true.
            return firstMoved == secondMoved;
        }

        public static int GetHashCode(IEnumerable enumerable)
        {
            // A null collection and an empty one both hash to 0.
            if (enumerable == null)
            {
                return 0;
            }

            var hash = 0;
            foreach (var item in enumerable)
            {
                var ienumerable = item as IEnumerable;
                // Null items contribute 0, and nested enumerables are hashed recursively, in the
                // same way Equals compares them.
                var hashItem = ienumerable == null ? (item == null ? 0 : item.GetHashCode()) : TCollections.GetHashCode(ienumerable);
                // Multiplying by 397 before the XOR makes position count: [1,2] gives (1*397)^2 =
                // 399, while [2,1] gives (2*397)^1 = 795. The multiplication wraps on overflow in
                // the default unchecked context.
                hash = (hash*397) ^ hashItem;
            }

            return hash;
        }
    }
}
