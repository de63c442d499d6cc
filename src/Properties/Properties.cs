/*
 * Gives typed access to the embedded bitmap resources through one lazily created ResourceManager,
 * with an optional culture override used by every lookup. It also declares an empty Settings class
 * that has no setting properties.
 */
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Configuration;

namespace GeometryConverter1050.Properties
{
    /// <summary>
    /// リソースなどにアクセスするための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Stays null until the first ResourceManager access, then holds the single shared
        /// instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default. A null culture makes ResourceManager lookups use the current thread's
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        /// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first use only. Two threads racing here could each
                // build one, but the last assignment simply wins.
                if ((resourceMan == null))
                {
                    // The base name must match the embedded resource name exactly, or every lookup
                    // below returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GeometryConverter1050.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 厳密に型指定されたこのリソース クラスを使用して、すべての Resource Lookup
        /// の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Setting this affects every later bitmap lookup in this class. Assigning null
            // restores the use of the current UI culture.
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///  System.Drawing.Bitmap に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FolderOpenState16
        {
            get
            {
                // GetObject returns null when the key is missing, and the cast then yields null. A
                // non-bitmap object stored under this key would make the cast throw.
                object obj = ResourceManager.GetObject("FolderOpenState16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///  System.Drawing.Bitmap に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GenericOpen16
        {
            get
            {
                // Same lookup pattern as above, under the key GenericOpen16.
                object obj = ResourceManager.GetObject("GenericOpen16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///  System.Drawing.Bitmap に型指定されているローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image3_Image
        {
            get
            {
                // Same lookup pattern, under the key Image3_Image.
                object obj = ResourceManager.GetObject("Image3_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

namespace GeometryConverter1050.Properties {
    /// <summary>
    /// Declares no setting properties, so reading or saving settings through this class has nothing
    /// to act on.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class Settings {
        
        public Settings() {
        }
        
        /// <summary>
        /// The body is empty, so a setting change passes through unaltered.
        /// </summary>
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        /// <summary>
        /// The body is empty and never sets e.Cancel, so a save always goes ahead.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
