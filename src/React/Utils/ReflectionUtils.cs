/*
 * Checks that sourceType matches expectedType by namespace and name, and that each generic
 * argument of sourceType derives from, or is assignable to, the matching argument of expectedType.
 */
using System;
using System.Reflection;

namespace React.Utils {
    public static class ReflectionUtils {
        public static bool IsGenericArgumentsDerivedFrom<T>(Type sourceType) {
            return IsGenericArgumentsDerivedFrom(sourceType, typeof(T));
        }
        public static bool IsGenericArgumentsDerivedFrom(Type sourceType, Type expectedType) {
            if(sourceType.Namespace != expectedType.Namespace) return false;
            if(!expectedType.Name.Equals(sourceType.Name)) return false;
            
            var expectedTypeGenericArguments = expectedType.GetGenericArguments();
            var sourceTypeGenericArguments = sourceType.GetGenericArguments();
            if(expectedTypeGenericArguments.Length != sourceTypeGenericArguments.Length) return false;
            for(var i = 0; i < expectedTypeGenericArguments.Length; i++) {
                var a = expectedTypeGenericArguments[i];
                var b = sourceTypeGenericArguments[i];
                // Example: List<string> against List<object> passes, since object is assignable
                // from string; Type.Name includes the arity, such as List`1, so types with a
                // different arity fail the earlier name check.
                if(!b.IsSubclassOf(a) && !a.IsAssignableFrom(b)) return false;
            }
            return true;
        }
    }
}
