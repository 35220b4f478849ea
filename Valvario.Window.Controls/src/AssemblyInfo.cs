using System.Reflection;
using System.Windows;

// 工具箱（A_ToolsSelect）以此说明作为本程序集控件组的标题。
[assembly: AssemblyDescription("基本控件")]
// 控件的默认样式在 Themes/Generic.xaml。
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
