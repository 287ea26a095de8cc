/*
 * Adapts ITextWatcher to a C# event: after every edit, TextChanging is raised with the full
 * current text, and the before and during callbacks do nothing.
 */
using System;
using Android.Runtime;
using Android.Text;
using Java.Lang;

namespace DRADETO.Droid.Utils
{
    public class TextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
    {
        public event EventHandler<string> TextChanging;
        public void AfterTextChanged(IEditable s)
        {
            TextChanging?.Invoke(this, s.ToString());
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
