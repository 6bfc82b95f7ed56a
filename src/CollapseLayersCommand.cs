using System.Collections.Generic;

namespace PPaintAnim
{
    /// <summary>
    /// Merges the visible layers of every frame into one layer. Undo puts back the frames and the
    /// layer names, visibility and selection that were there before.
    /// </summary>
    public class CollapseLayersCommand : Command
    {
        Animation _animation;
        LayerListBox _listLayers;
        List<AnimationFrame> _oldFrames;
        List<string> _oldLayerNames;
        List<bool> _oldLayerVisibility;
        int _oldActiveLayer;

        public CollapseLayersCommand(Animation animation, LayerListBox listLayers, int id)
            : base(id)
        {
            _animation = animation;
            _listLayers = listLayers;
        }

        public override void Do()
        {
            // CollapseLayers and ProgramManager.Init put new lists in place, so the old ones can be
            // kept as they are
            _oldFrames = _animation.GetFrames();
            _oldLayerNames = ProgramManager.Instance.LayerNames;
            _oldLayerVisibility = ProgramManager.Instance.LayerVisibility;
            _oldActiveLayer = ProgramManager.Instance.ActiveLayer;

            _animation.CollapseLayers();

            Rebind(0);
        }

        public override void Undo()
        {
            _animation.SetFrames(_oldFrames);
            ProgramManager.Instance.LayerNames = _oldLayerNames;
            ProgramManager.Instance.LayerVisibility = _oldLayerVisibility;
            ProgramManager.Instance.ActiveLayer = _oldActiveLayer;

            Rebind(ProgramManager.Instance.NumLayers - _oldActiveLayer - 1);
        }

        // Shows the current layer names and selects the given row, which the visibility click
        // also returns to
        void Rebind(int row)
        {
            _listLayers.DataSource = null;
            _listLayers.DataSource = ProgramManager.Instance.LayerNames;
            _listLayers.SelectedIndex = row;
            _listLayers.Tag = row;
        }
    }
}
