#pragma warning disable 1591

namespace XamlGeneratedNamespace {
    
    
    /// <summary>
    /// GeneratedInternalTypeHelper
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class GeneratedInternalTypeHelper : global::System.Windows.Markup.InternalTypeHelper {
        
        protected override object CreateInstance(global::System.Type type, global::System.Globalization.CultureInfo culture) {
            return global::System.Activator.CreateInstance(type, ((global::System.Reflection.BindingFlags)(((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public) 
                            | global::System.Reflection.BindingFlags.NonPublic) 
                            | global::System.Reflection.BindingFlags.CreateInstance)), null, null, culture);
        }
        
        protected override object GetPropertyValue(global::System.Reflection.PropertyInfo propertyInfo, object target, global::System.Globalization.CultureInfo culture) {
            return propertyInfo.GetValue(target, global::System.Reflection.BindingFlags.Default, null, null, culture);
        }
        
        protected override void SetPropertyValue(global::System.Reflection.PropertyInfo propertyInfo, object target, object value, global::System.Globalization.CultureInfo culture) {
            propertyInfo.SetValue(target, value, global::System.Reflection.BindingFlags.Default, null, null, culture);
        }
        
        protected override global::System.Delegate CreateDelegate(global::System.Type delegateType, object target, string handler) {
            return ((global::System.Delegate)(target.GetType().InvokeMember("_CreateDelegate", ((global::System.Reflection.BindingFlags)(((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic) 
                            | global::System.Reflection.BindingFlags.InvokeMethod))), null, target, new object[] {
                        delegateType,
                        handler}, ((global::System.Globalization.CultureInfo)(null)))));
        }
        
        protected override void AddEventHandler(global::System.Reflection.EventInfo eventInfo, object target, global::System.Delegate handler) {
            eventInfo.AddEventHandler(target, handler);
        }
    }
}

#pragma warning restore 1591
