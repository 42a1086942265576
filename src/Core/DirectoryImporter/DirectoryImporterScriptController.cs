using System;
using System.Globalization;
using Jint;
using Jint.Runtime;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// Runs a location's filter script (JavaScript) for one directory object. The script calls GetField(attribute)
    /// for a directory value and SetField(column, value) to set a column, and sets ShouldSkip = true to skip the object.
    /// </summary>
    public class DirectoryImporterScriptController
    {
        private const string ShouldSkipName = "ShouldSkip";

        public event Func<string, string> GetField;

        public event Action<string, string> SetField;

        public bool ShouldSkip { get; set; }

        public string ScriptText { get; set; }

        public void Run()
        {
            Engine engine = new Engine();
            engine.SetValue("GetField", new Func<string, string>(OnGetField));
            engine.SetValue("SetField", new Action<string, object>(OnSetField));
            engine.SetValue(ShouldSkipName, ShouldSkip);
            engine.Execute(ScriptText);
            ShouldSkip = TypeConverter.ToBoolean(engine.GetValue(ShouldSkipName));
        }

        private string OnGetField(string attributeName)
        {
            return GetField == null ? null : GetField(attributeName);
        }

        private void OnSetField(string columnName, object value)
        {
            if (SetField != null)
                SetField(columnName, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
