/*
 * Resolves a type from a type name and an assembly path for the migration loader. It first tries a
 * plain Type.GetType lookup and, only if that finds nothing, loads the assembly file and asks it
 * for the type. The listed reflection and load failures are rethrown as PersistenceException
 * carrying the original exception. Successful lookups are logged at debug level, with the log text
 * built only when debug is enabled.
 */
using System;
using System.Reflection;
using System.Security;

using log4net;

namespace RalnoTo.Common.Persistence {
    internal class PersistenceUtil {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static Type GetType(string assemblyName, string typeName) {
            if(typeName == null || typeName.Length == 0)
                throw new PersistenceException("Type name is null or empty.");

            /* first try the Type.GetType method, which does not load
             * the assembly and returns null if the type cannot be found
             */
            Assembly assembly;
            Type type;
            try {
                type = Type.GetType(typeName);
            } catch(TargetInvocationException tie) {
                throw new PersistenceException("Initial type fetch attempt failed: " + typeName, tie);
            }
            // When the first lookup succeeds, assemblyName is never examined, so it may be null or
            // empty for such types.
            if(type != null) {
                if(log.IsDebugEnabled)
                    log.Debug("Retrieved type " + type.FullName + " from " + typeName + " without loading assembly.");

                return type;
            }

            //assemblyName needs to be valid
            if(assemblyName == null || assemblyName.Length == 0)
                throw new PersistenceException("Assembly name is null or empty.");

            try {
                // Only the four listed load failures are wrapped; any other exception from
                // LoadFrom passes through unchanged.
                assembly = Assembly.LoadFrom(assemblyName);
            } catch(System.IO.FileNotFoundException fnfe) {
                throw new PersistenceException("Could not find the specified assembly: " + assemblyName, fnfe);
            } catch(BadImageFormatException bife) {
                throw new PersistenceException("The provided assembly is invalid: " + assemblyName, bife);
            } catch(SecurityException se) {
                throw new PersistenceException("Permission to access the assembly has not been granted: " + assemblyName, se);
            } catch(System.IO.PathTooLongException ptle) {
                throw new PersistenceException("Assembly path is too long: " + assemblyName, ptle);
            }

            try {
                // With throwOnError set to true, a type that cannot be found raises rather than
                // returning null, so type is non-null after this block.
                type = assembly.GetType(typeName, true);
            } catch(ArgumentException ae) {
                throw new PersistenceException("Type name is invalid: " + typeName, ae);
            } catch(SecurityException se) {
                throw new PersistenceException("Permission to access type is denied: " + typeName, se);
            } catch(ReflectionTypeLoadException re) {
                throw new PersistenceException("Type not found in assembly: " + typeName, re);
            }

            if(log.IsDebugEnabled)
                log.Debug("Retrieved type " + type.FullName + " from " + typeName + "@" + assemblyName);

            return type;
        }

        private PersistenceUtil() {
        }
    }
}
