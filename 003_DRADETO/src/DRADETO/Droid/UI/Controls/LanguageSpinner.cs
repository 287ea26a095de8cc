/*
 * Shows a language picker whose rows are localized text keys, paired by index with a parallel
 * array of languages. The spinner reads the current language, builds an adapter around it and
 * selects the matching row. When the user picks a different row, it loads that language, raises
 * LanguageChanged and rebuilds the adapter so the labels and selection state reflect the new
 * language. The adapter also builds each dropdown row's accessibility description from that row's
 * index and the list size.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Controls
{
    /// <summary>
    /// Exposes the class to Android under the registered name, so layout XML refers to it by that
    /// name.
    /// </summary>
    [Register("views.LanguageButton")]
    public class LanguageSpinner : Spinner
    {
        /// <summary>
        /// Holds the language the spinner treats as current; the handler compares it to each
        /// selection to detect a real change.
        /// </summary>
        Language selectedLanguage;

        public event EventHandler LanguageChanged;

        /// <summary>
        /// Row order here must match languagesList, because rows are mapped to languages by
        /// position.
        /// </summary>
        Language[] languages =
        {
            Language.LanguageES,
            Language.LanguageCA
        };

        List<string> languagesList = new List<string>
        {
            "Login.SpinnerEs.Text",
            "Login.SpinnerCat.Text"
        };

        public LanguageSpinner(Context context) : base(context)
        {
            init();
        }

        public LanguageSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public LanguageSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        /// <summary>
        /// Reads the current language before the adapter is built, so the adapter and the initial
        /// selection start in agreement.
        /// </summary>
        void init()
        {
            selectedLanguage = LocalizationExtension.GetSelectedLang();
            SetLanguages();
        }

        void SetLanguages()
        {
            Adapter = new LanguageAdapter(
                Context,
                languagesList,
                languages,
                selectedLanguage
            );

            SetSelection(Array.IndexOf(languages, selectedLanguage));

            // Subscribes to ItemSelected in a posted callback, so the handler is attached later on
            // the UI thread rather than during construction.
            Post(() =>
            {
                ItemSelected += (e, o) =>
                {
                    // Re-selecting the current language, including selections raised by
                    // SetSelection, does nothing here.
                    if (selectedLanguage != languages[o.Position])
                    {
                        selectedLanguage = languages[o.Position];
                        // Loads the language before raising the event, so listeners already read
                        // strings in the new language.
                        LocalizationExtension.Load(selectedLanguage);

                        LanguageChanged?.Invoke(this, EventArgs.Empty);

                        ((LanguageAdapter)Adapter).ApplyTranslates();

                        // Builds a new adapter because each adapter keeps its own copy of the
                        // selected language.
                        Adapter = new LanguageAdapter(
                            Context,
                            languagesList,
                            languages,
                            selectedLanguage
                        );

                        SetSelection(Array.IndexOf(languages, selectedLanguage));
                    }
                };
            });
        }

        public class LanguageAdapter : ArrayAdapter<string>
        {
            private Context context;
            private List<string> languagesList;
            public TextView languageText;
            Language[] languages;
            Language selectedLanguage;

            /// <summary>
            /// Holds the last dropdown row index, which ApplyTranslates reads later together with
            /// languageText.
            /// </summary>
            int position;

            public event EventHandler LanguageChanged;

            public override int Count => languagesList.Count;

            public LanguageAdapter(Context context, List<string> languagesList, Language[] languages, Language selectedLanguage) : base(
                context,
                0,
                languagesList
            )
            {
                this.context = context;
                this.languagesList = languagesList;
                this.languages = languages;
                this.selectedLanguage = selectedLanguage;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // Inflates a fresh view on every call, so labels always come from the current
                // localization.
                View v = LayoutInflater.From(context).Inflate(Resource.Layout.spinner_item, parent, false);

                TextView languageText = (TextView)v.FindViewById(Resource.Id.spinner_text);
                languageText.Text = languagesList[position].GetLocalizedString();
                return v;
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                // Remembered so that a later ApplyTranslates call updates this same row.
                this.position = position;
                
                View v = LayoutInflater.From(context).Inflate(Resource.Layout.spinner_item_dropdown, parent, false);
                languageText = (TextView)v.FindViewById(Resource.Id.spinner_text);
                
                ApplyTranslates();

                return v;
            }

            public void ApplyTranslates()
            {
                // Does nothing until a dropdown row has been created.
                if (languageText != null)
                {
                    string spinnerSelectedText = selectedLanguage == languages[position] ?
                        "Login.SpinnerSelected.AccessibilityText".GetLocalizedString() :
                        "";

                    languageText.Text = languagesList[position].GetLocalizedString();
                    
                    // Example: for the selected row at position 0 of 2, the description is the
                    // selected text, a comma, then the row's format string filled with 1 and 2.
                    // For an unselected row it starts with the comma.
                    languageText.ContentDescription = spinnerSelectedText + "," + String.Format((languagesList[position] + ".AccessibilityText").GetLocalizedString(), position + 1, languagesList.Count);
                }
            }
        }
    }
}
