namespace csmenuedt.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono writes a setting that still holds its default as an empty value; assigning each
            // value to itself makes it written as it is.
            foreach (global::System.Configuration.SettingsPropertyValue v in this.PropertyValues) v.PropertyValue = v.PropertyValue;
        }
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Control")]
        public global::System.Drawing.Color Form_BkClr {
            get {
                return ((global::System.Drawing.Color)(this["Form_BkClr"]));
            }
            set {
                this["Form_BkClr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Label_Clr {
            get {
                return ((global::System.Drawing.Color)(this["Label_Clr"]));
            }
            set {
                this["Label_Clr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Button_Clr {
            get {
                return ((global::System.Drawing.Color)(this["Button_Clr"]));
            }
            set {
                this["Button_Clr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ButtonHighlight")]
        public global::System.Drawing.Color Button_BkClr {
            get {
                return ((global::System.Drawing.Color)(this["Button_BkClr"]));
            }
            set {
                this["Button_BkClr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Tree_Clr {
            get {
                return ((global::System.Drawing.Color)(this["Tree_Clr"]));
            }
            set {
                this["Tree_Clr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        public global::System.Drawing.Color Tree_BkClr {
            get {
                return ((global::System.Drawing.Color)(this["Tree_BkClr"]));
            }
            set {
                this["Tree_BkClr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Text_Clr {
            get {
                return ((global::System.Drawing.Color)(this["Text_Clr"]));
            }
            set {
                this["Text_Clr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        public global::System.Drawing.Color Text_BkClr {
            get {
                return ((global::System.Drawing.Color)(this["Text_BkClr"]));
            }
            set {
                this["Text_BkClr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int 缩进符 {
            get {
                return ((int)(this["缩进符"]));
            }
            set {
                this["缩进符"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool 左括号紧随 {
            get {
                return ((bool)(this["左括号紧随"]));
            }
            set {
                this["左括号紧随"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool 同级空行 {
            get {
                return ((bool)(this["同级空行"]));
            }
            set {
                this["同级空行"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoBak {
            get {
                return ((bool)(this["AutoBak"]));
            }
            set {
                this["AutoBak"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CSPath {
            get {
                return ((string)(this["CSPath"]));
            }
            set {
                this["CSPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-noforcemaccel -noforcemparms -noforcemspd")]
        public string 运行参数 {
            get {
                return ((string)(this["运行参数"]));
            }
            set {
                this["运行参数"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool 弹出标记 {
            get {
                return ((bool)(this["弹出标记"]));
            }
            set {
                this["弹出标记"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoOpen {
            get {
                return ((bool)(this["AutoOpen"]));
            }
            set {
                this["AutoOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastClose {
            get {
                return ((string)(this["LastClose"]));
            }
            set {
                this["LastClose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int 版本控制 {
            get {
                return ((int)(this["版本控制"]));
            }
            set {
                this["版本控制"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color List_Clr {
            get {
                return ((global::System.Drawing.Color)(this["List_Clr"]));
            }
            set {
                this["List_Clr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Window")]
        public global::System.Drawing.Color List_BkClr {
            get {
                return ((global::System.Drawing.Color)(this["List_BkClr"]));
            }
            set {
                this["List_BkClr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("此菜单由  编辑...")]
        public string 用户注释 {
            get {
                return ((string)(this["用户注释"]));
            }
            set {
                this["用户注释"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool 用户注释启用 {
            get {
                return ((bool)(this["用户注释启用"]));
            }
            set {
                this["用户注释启用"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool 系统注释启用 {
            get {
                return ((bool)(this["系统注释启用"]));
            }
            set {
                this["系统注释启用"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("本菜单使用CS菜单编辑器1.4制作,coder博客http://blog.example/writer")]
        public string 系统注释 {
            get {
                return ((string)(this["系统注释"]));
            }
        }
    }
}
