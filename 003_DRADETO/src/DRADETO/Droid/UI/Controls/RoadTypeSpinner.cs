/*
 * Presents a drop-down of road types headed by a prompt to choose a value, and raises
 * RoadTypeChanged on each pick. Each constructor calls init, which makes the prompt the selection;
 * SetRoadTypes then binds the adapter, selects the prompt and subscribes to selection changes once
 * the posted action runs.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Controls
{
    [Register("views.RoadTypeButton")]
    public class RoadTypeSpinner : Spinner
    {
        /// <summary>
        /// Kept identical to roadTypeList, since a picked position from the adapter indexes this
        /// array.
        /// </summary>
        private string[] roadTypes = new string[]
            { "Seleccione un valor", "Avenida", "Calle", "Carretera", "Via" };

        private List<string> roadTypeList = new List<string>()
            { "Seleccione un valor", "Avenida", "Calle", "Carretera", "Via" };

        private string selectedRoadType;

        public RoadTypeSpinner(Context context) : base(context)
        {
            init();
        }

        public RoadTypeSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init();
        }

        public RoadTypeSpinner(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            init();
        }

        public event EventHandler RoadTypeChanged;

        private void init()
        {
            selectedRoadType = roadTypes[0];
            SetRoadTypes();
        }

        private void SetRoadTypes()
        {
            Adapter = new EditDataAdapter(Context, roadTypeList);
            SetSelection(Array.IndexOf(roadTypes, selectedRoadType));
            Post(() =>
            {
                this.ItemSelected += (e, o) =>
                {
                    // A pick at position 0, the prompt, is handled like any other entry.
                    selectedRoadType = roadTypes[o.Position];
                    RoadTypeChanged?.Invoke(this, EventArgs.Empty);
                };
            });
        }
    }
}
