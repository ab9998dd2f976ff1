// Stand-in for DevExpress: the buttons of a button editor.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        private readonly List<EditorButton> _buttons = new List<EditorButton>();

        internal event EventHandler Changed;

        public int Count => _buttons.Count;

        public EditorButton this[int index] => _buttons[index];

        public int Add(EditorButton button)
        {
            button.Collection = this;
            _buttons.Add(button);
            Changed?.Invoke(this, EventArgs.Empty);
            return _buttons.Count - 1;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) b.Collection = this;
            _buttons.AddRange(buttons);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Insert(int index, EditorButton button)
        {
            button.Collection = this;
            _buttons.Insert(index, button);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Remove(EditorButton button)
        {
            _buttons.Remove(button);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            _buttons.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public int IndexOf(EditorButton button) => _buttons.IndexOf(button);

        public IEnumerator<EditorButton> GetEnumerator() => _buttons.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _buttons.GetEnumerator();
    }
}
