// Stand-in for Windows UI Automation (UIAutomationClient and UIAutomationTypes), which Mono
// lacks. It stands for the desktop's accessibility service, plainly: it serves the Windows Forms
// controls of the running process, and holds only the members that OCR_Dev calls. Controls are
// read on their own thread.
namespace System.Windows.Automation
{
    using System.Windows.Automation.Text;
    using System.Windows.Forms;

    public class AutomationIdentifier
    {
        internal AutomationIdentifier(string programmaticName, string name)
        {
            ProgrammaticName = programmaticName;
            Name = name;
        }

        public string ProgrammaticName { get; }

        internal string Name { get; }
    }

    public class AutomationProperty : AutomationIdentifier
    {
        internal AutomationProperty(string programmaticName, string name) : base(programmaticName, name) { }
    }

    public class AutomationPattern : AutomationIdentifier
    {
        internal AutomationPattern(string programmaticName, string name) : base(programmaticName, name) { }
    }

    public class ControlType : AutomationIdentifier
    {
        public static readonly ControlType Edit = new ControlType("Edit");
        public static readonly ControlType Window = new ControlType("Window");
        public static readonly ControlType Text = new ControlType("Text");

        private ControlType(string name) : base("ControlType." + name, name) { }
    }

    public static class Automation
    {
        public static string PropertyName(AutomationProperty property)
        {
            return property.Name;
        }

        public static string PatternName(AutomationPattern pattern)
        {
            return pattern.Name;
        }
    }

    public class AutomationElement
    {
        public static readonly AutomationProperty NameProperty = new AutomationProperty("AutomationElementIdentifiers.NameProperty", "Name");
        public static readonly AutomationProperty ControlTypeProperty = new AutomationProperty("AutomationElementIdentifiers.ControlTypeProperty", "ControlType");

        private readonly Control _control;

        private AutomationElement(Control control)
        {
            _control = control;
        }

        internal static T OnThread<T>(Control control, Func<T> read)
        {
            return control.InvokeRequired ? (T)control.Invoke(read) : read();
        }

        // The deepest visible control of the process's open forms whose screen bounds hold the
        // point; the newest form first.
        public static AutomationElement FromPoint(Point pt)
        {
            System.Drawing.Point point = new System.Drawing.Point((int)pt.X, (int)pt.Y);
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            for (int i = forms.Length - 1; i >= 0; i--)
            {
                Form form = forms[i];
                Control found = OnThread(form, () => Deepest(form, point));
                if (found != null)
                    return new AutomationElement(found);
            }
            return null;
        }

        private static Control Deepest(Control control, System.Drawing.Point point)
        {
            System.Drawing.Rectangle bounds = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            if (!control.Visible || !bounds.Contains(point))
                return null;
            foreach (Control child in control.Controls)
            {
                Control found = Deepest(child, point);
                if (found != null)
                    return found;
            }
            return control;
        }

        public bool TryGetCurrentPattern(AutomationPattern pattern, out object patternObject)
        {
            patternObject = null;
            if (pattern == TextPattern.Pattern && _control is TextBoxBase)
                patternObject = new TextPattern((TextBoxBase)_control);
            else if (pattern == ValuePattern.Pattern)
                patternObject = new ValuePattern(_control);
            return patternObject != null;
        }

        public AutomationPattern[] GetSupportedPatterns()
        {
            if (_control is TextBoxBase)
                return new AutomationPattern[] { TextPattern.Pattern, ValuePattern.Pattern };
            return new AutomationPattern[] { ValuePattern.Pattern };
        }

        public AutomationProperty[] GetSupportedProperties()
        {
            return new AutomationProperty[] { NameProperty, ControlTypeProperty };
        }

        public object GetCurrentPropertyValue(AutomationProperty property)
        {
            if (property == NameProperty)
                return _control.Name;
            if (property != ControlTypeProperty)
                return null;
            if (_control is TextBoxBase)
                return ControlType.Edit;
            return _control is Form ? ControlType.Window : ControlType.Text;
        }
    }

    public class TextPattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern("TextPatternIdentifiers.Pattern", "Text");

        private readonly TextBoxBase _box;

        internal TextPattern(TextBoxBase box)
        {
            _box = box;
        }

        // The selected text as one range; with nothing selected, the empty range at the caret.
        public TextPatternRange[] GetSelection()
        {
            string selected = AutomationElement.OnThread(_box, () => _box.SelectedText);
            // The range holds only the selected text, so expanding it cannot reach past the
            // selection, while UI Automation places it within the box's full text.
            return new TextPatternRange[] { new TextPatternRange(selected, 0, selected.Length) };
        }

        // The range of the character under the point.
        public TextPatternRange RangeFromPoint(Point screenLocation)
        {
            return AutomationElement.OnThread(_box, () =>
            {
                System.Drawing.Point point = _box.PointToClient(new System.Drawing.Point((int)screenLocation.X, (int)screenLocation.Y));
                string text = _box.Text;
                int index = Math.Min(_box.GetCharIndexFromPosition(point), text.Length);
                // This gives a one-character range, while UI Automation gives an empty range at
                // the point.
                return new TextPatternRange(text, index, Math.Min(index + 1, text.Length));
            });
        }
    }

    public class ValuePattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern("ValuePatternIdentifiers.Pattern", "Value");

        private readonly Control _control;

        internal ValuePattern(Control control)
        {
            _control = control;
        }

        public ValuePatternInformation Current
        {
            get { return new ValuePatternInformation(AutomationElement.OnThread(_control, () => _control.Text)); }
        }

        public struct ValuePatternInformation
        {
            internal ValuePatternInformation(string value)
            {
                Value = value;
            }

            public string Value { get; }
        }
    }
}

namespace System.Windows.Automation.Text
{
    public enum TextUnit
    {
        Line
    }

    public class TextPatternRange
    {
        private readonly string _text;
        private int _start;
        private int _end;

        internal TextPatternRange(string text, int start, int end)
        {
            _text = text;
            _start = start;
            _end = end;
        }

        // TextUnit.Line: from the line break before the range to the next one.
        public void ExpandToEnclosingUnit(TextUnit unit)
        {
            // The unit is ignored, and every call expands to a line.
            _start = _start == 0 ? 0 : _text.LastIndexOf('\n', _start - 1) + 1;
            _end = _text.IndexOf('\n', _start);
            if (_end < 0)
                _end = _text.Length;
        }

        public string GetText(int maxLength)
        {
            string text = _text.Substring(_start, _end - _start).TrimEnd('\r');
            return maxLength < 0 || text.Length <= maxLength ? text : text.Substring(0, maxLength);
        }
    }
}
