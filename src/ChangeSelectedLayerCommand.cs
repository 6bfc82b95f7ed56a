namespace PPaintAnim
{
    /// <summary>
    /// Selects a row of the layer list. The list's Tag holds the selection that a visibility click
    /// returns to, so it follows the selection both ways.
    /// </summary>
    public class ChangeSelectedLayerCommand : Command
    {
        int _oldIndex;
        int _newIndex;
        LayerListBox _listLayers;

        public ChangeSelectedLayerCommand(int oldIndex, int newIndex, LayerListBox listLayers, int id)
            : base(id)
        {
            _oldIndex = oldIndex;
            _newIndex = newIndex;
            _listLayers = listLayers;
        }

        public override void Do()
        {
            _listLayers.SelectedIndex = _newIndex;
            _listLayers.Tag = _newIndex;
        }

        public override void Undo()
        {
            _listLayers.SelectedIndex = _oldIndex;
            _listLayers.Tag = _oldIndex;
        }
    }
}
