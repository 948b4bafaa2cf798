/*
 * Reads string settings from the .config file that belongs to a given assembly rather than to the
 * running executable. A PropertyInfo from a settings class is turned into a section path under
 * applicationSettings, named after the property's declaring type, and the property name serves as
 * the key. The property's DefaultSettingValueAttribute supplies the fallback. If the file cannot
 * be opened, the section or key is missing, or the setting is not string-serialized, the fallback
 * is returned instead.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace OnlineActivation.Helper
{
    public class AssemblyConfigurationReader
    {
        private readonly Configuration _configuration;

        public AssemblyConfigurationReader(Assembly assembly)
            : this(assembly.Location)
        {
        }

        public AssemblyConfigurationReader(string assemblyLocation)
        {
            _configuration = LoadConfig(assemblyLocation);
        }

        private static Configuration LoadConfig(string assemblyLocation)
        {
            try
            {
                return ConfigurationManager.OpenExeConfiguration(assemblyLocation);
            }
            catch (Exception)
            {
                // After a failed load the reader still works, but every lookup returns the
                // caller's default.
                return null;
            }
        }

        public string GetSetting(string sectionPath, string key, string defaultValue)
        {
            // The `as` cast yields null for a missing section or a section of another type, and
            // the null-conditionals carry that null through to the default.
            var clientSectionSettings = _configuration?.GetSection(sectionPath) as ClientSettingsSection;
            var setting = clientSectionSettings?.Settings.Get(key);

            var value = defaultValue;
            if (setting != null && setting.SerializeAs == SettingsSerializeAs.String)
            {
                // Takes the inner text of the value's XML element, so <value>42</value> yields
                // "42".
                value = setting.Value.ValueXml.InnerText;
            }

            return value;
        }
        
        public string GetSetting(PropertyInfo property)
        {
            return GetSetting(BuildPath(property), property.Name, GetDefaultValue(property));
        }

        private static string GetDefaultValue(MemberInfo property)
        {
            var attributes = Attribute.GetCustomAttributes(property).OfType<DefaultSettingValueAttribute>();
            // A missing attribute gives an empty string, not null.
            return attributes.FirstOrDefault()?.Value ?? "";
        }

        private static string BuildPath(PropertyInfo property)
        {
            // For example, property Foo on class A.B.Settings maps to section
            // applicationSettings/A.B.Settings with key Foo.
            return GetScopePath(property) + "/" + GetSectionName(property);
        }

        private static string GetSectionName(PropertyInfo property)
        {
            return property.DeclaringType.FullName;
        }

        private static string GetScopePath(PropertyInfo property)
        {
            if (IsApplicationScoped(property))
            {
                return "applicationSettings";
            }

            // Only application-scoped properties are supported. A user-scoped or unattributed
            // property throws ArgumentException.
            throw new ArgumentException(Properties.Resources.DllConfigurationManager_GetPathPrefix_ScopeFail, nameof(property));
        }

        private static bool IsApplicationScoped(MemberInfo property)
        {
            var attributes = Attribute.GetCustomAttributes(property).OfType<ApplicationScopedSettingAttribute>();
            return attributes.Any();
        }
    }
}
