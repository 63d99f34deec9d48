/*
 * A process-wide registry keyed by the type argument. Registering the same type again replaces its
 * instance, and resolving a type that was never registered throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
    public static class DependencyManager
    {
        private static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>();

        public static void Register<T>(T instance)
        {
            Instances[typeof(T)] = instance;
        }

        public static T Resolve<T>()
        {
            return (T)Instances[typeof(T)];
        }
    }
}
