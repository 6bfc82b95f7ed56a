/*
 * An undoable command that writes one entry of the shared ProgramManager layer visibility list;
 * Undo depends on Do having run first to capture the previous value.
 */
namespace PPaintAnim
{
    /// <summary>
    /// Shows or hides one layer (by layer number) and repaints the layer list.
    /// </summary>
    public class ChangeLayerVisibilityCommand : Command
    {
        int _layer;
        LayerListBox _listLayers;
        bool _visible;
        bool _oldVisible;

        public ChangeLayerVisibilityCommand(int layer, LayerListBox listLayers, bool visible, int id)
            : base(id)
        {
            _layer = layer;
            _listLayers = listLayers;
            _visible = visible;
        }

        public override void Do()
        {
            // Read here rather than in the constructor, so each redo captures the value current at
            // that moment.
            _oldVisible = ProgramManager.Instance.LayerVisibility[_layer];
            ProgramManager.Instance.LayerVisibility[_layer] = _visible;
            _listLayers.Invalidate();
        }

        public override void Undo()
        {
            ProgramManager.Instance.LayerVisibility[_layer] = _oldVisible;
            _listLayers.Invalidate();
        }
    }
}
