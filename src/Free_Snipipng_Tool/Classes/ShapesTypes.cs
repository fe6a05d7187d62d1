namespace Free_Snipipng_Tool.Classes
{
    /// <summary>
    /// Holds the kinds of marks the snip editor draws; a stored Shape and the current tool use it.
    /// </summary>
    public class ShapesTypes
    {
        public enum ShapeTypes
        {
            None,
            CropRect,
            Pen,
            Highlight,
            Arrow,
            Line,
            Circle,
            Number,
            Rectangle,
            Text,
            Clipart,
            Undo
        }
    }
}
