/*
 * Keeps drawn shapes and undone shapes as two lists used as stacks. Undo and Redo move clones of
 * the last entry between them.
 */
using System.Collections.Generic;

namespace Free_Snipipng_Tool.Classes
{
    public class UndoRedo
    {
        public List<Shape> lstShape = new List<Shape>();
        public List<Shape> redoShape = new List<Shape>();

        public void AddShape(Shape shape)
        {
            lstShape.Add(shape);
        }

        public void Undo()
        {
            // Both lists need at least one item before this runs. On an empty list, index Count -
            // 1 throws.
            redoShape.Add((Shape) lstShape[lstShape.Count - 1].Clone());
            lstShape.RemoveAt(lstShape.Count - 1);
        }

        public void Redo()
        {
            lstShape.Add((Shape) redoShape[redoShape.Count - 1].Clone());
            redoShape.RemoveAt(redoShape.Count - 1);
        }
    }
}
