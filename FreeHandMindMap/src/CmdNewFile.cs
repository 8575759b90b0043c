/*
 * Replaces the map with a fresh root node; its flags make CommandManager clear the undo history
 * rather than record it, so its empty Undo is never called from there.
 */
using MMView;

namespace FreeHandMindMap
{
    public class CmdNewFile : CmdAppBase
    {
        private MindMapView _mmView;

        public CmdNewFile(MindMapView mmView)
        {
            _mmView = mmView;
            SetFuncFlag(FF_NotAddToCmdList | FF_ClearCmdList);
        }

        public override bool Do()
        {
            new DrawableNode(true);
            _mmView.ClearAll();
            _mmView.CreateRoot();
            _mmView.Refresh();
            return true;
        }

        public override void Undo()
        {
        }
    }
}
