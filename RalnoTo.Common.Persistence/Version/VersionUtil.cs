/*
 * Reflection helpers for versioning: one reads the value type of a method, field or property, and
 * the other finds public instance members whose type implements IPersistable.
 */
using System;
using System.Collections;
using System.Reflection;

namespace RalnoTo.Common.Persistence.Version {
    internal class VersionUtil {
        /// <summary>
        /// Methods report their return type; constructors, events, nested types and other member
        /// kinds raise PersistenceException.
        /// </summary>
        public static Type GetTypeFromMember(MemberInfo member) {
            switch(member.MemberType) {
                case MemberTypes.Method:
                    MethodInfo method = (MethodInfo)member;
                    return method.ReturnType;
                case MemberTypes.Field:
                    FieldInfo field = (FieldInfo)member;
                    return field.FieldType;
                case MemberTypes.Property:
                    PropertyInfo property = (PropertyInfo)member;
                    return property.PropertyType;
                default:
                    throw new PersistenceException("Type cannot be retrieved from given member.");
            }
        }

        /// <summary>
        /// GetInterfaces lists only the interfaces a type implements, so a member declared as
        /// IPersistable itself is not matched, while class types implementing it are. GetMembers
        /// also returns property getters as methods, so a readable persistable property contributes
        /// both the property and its get method. Callers receive null, not an empty array, when
        /// nothing matches.
        /// </summary>
        public static MemberInfo[] GetPersistableRoots(Type persistable) {
            if(persistable == null)
                throw new NullReferenceException("Persistable type is null.");
            ArrayList members = new ArrayList();

            MemberInfo[] memberInfo = persistable.GetMembers(BindingFlags.Instance | BindingFlags.Public);
            foreach(MemberInfo member in memberInfo) {
                if(member.MemberType == MemberTypes.Property) {
                    PropertyInfo property = (PropertyInfo)member;
                    // Write-only properties are skipped; fields and methods have no such
                    // readability check.
                    if(property.CanRead && (Array.IndexOf(property.PropertyType.GetInterfaces(), typeof(IPersistable)) >= 0)) {
                        members.Add(member);
                    }
                }
                else if(member.MemberType == MemberTypes.Method) {
                    MethodInfo method = (MethodInfo)member;
                    if(Array.IndexOf(method.ReturnType.GetInterfaces(), typeof(IPersistable)) >= 0)
                        members.Add(member);
                }
                else if(member.MemberType == MemberTypes.Field) {
                    FieldInfo field = (FieldInfo)member;
                    if(Array.IndexOf(field.FieldType.GetInterfaces(), typeof(IPersistable)) >= 0)
                        members.Add(member);
                }
            }

            if(members.Count > 0)
                return (MemberInfo[])members.ToArray(typeof(MemberInfo));
            return null;
        }

        private VersionUtil() {
        }
    }
}
