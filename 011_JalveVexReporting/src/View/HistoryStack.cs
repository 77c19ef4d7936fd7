using System.Collections;

namespace JalveVex.Reporting.View
{
    // Back/forward history of view positions (copies of the view controller).
    public class HistoryStack
    {
        private ArrayList positions = new ArrayList();
        private int index = -1;

        // Adds the position after the current one (dropping the forward positions), unless it
        // equals the current one.
        public void RememberPosition(ViewController view)
        {
            if (index >= 0 && positions[index].Equals(view))
                return;
            if (index < positions.Count - 1)
                positions.RemoveRange(index + 1, positions.Count - index - 1);
            positions.Add(view.Clone());
            index = positions.Count - 1;
        }

        public void ClearHistory(ViewController view)
        {
            positions.Clear();
            positions.Add(view.Clone());
            index = 0;
        }

        public void ReplaceLast(ViewController view)
        {
            if (index < 0)
                ClearHistory(view);
            else
                positions[index] = view.Clone();
        }

        public void MoveForward()
        {
            if (index < positions.Count - 1)
                index++;
        }

        public void MoveBackward()
        {
            if (index > 0)
                index--;
        }

        // A copy of the current position, so the stored one stays as it was.
        public ViewController CurrentPosition
        {
            get { return ((ViewController)positions[index]).Clone(); }
        }

        public bool IsFirstPosition
        {
            get { return index <= 0; }
        }

        public bool IsLastPosition
        {
            get { return index >= positions.Count - 1; }
        }
    }
}
