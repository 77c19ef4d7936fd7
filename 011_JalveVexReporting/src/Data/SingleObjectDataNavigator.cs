/*
 * Presents one object as a data source with exactly one record. The record becomes current after
 * the first MoveNext, and Reset returns to the state before it.
 */
namespace JalveVex.Reporting.Data
{
    // A data source that is one object: a single record.
    internal class SingleObjectDataNavigator : DataNavigator
    {
        private object dataObject;
        private bool moved;

        public SingleObjectDataNavigator(object dataObject)
        {
            this.dataObject = dataObject;
        }

        public object DataObject
        {
            get { return dataObject; }
        }

        public override object Current
        {
            // In propagate mode there is no next record.
            get { return moved && !PropogateMode ? dataObject : null; }
        }

        public override object FirstRecord
        {
            get { return dataObject; }
        }

        public override void MoveNext()
        {
            moved = true;
        }

        public override void Reset()
        {
            moved = false;
        }

        public override bool HasMoreItems
        {
            // One record remains until MoveNext is called; in propagate mode none ever remains.
            get { return !moved && !PropogateMode; }
        }

        public override int RecordNumber
        {
            // The count is 1 after MoveNext, plus 1 in propagate mode: moved and propagating gives
            // 2, neither gives 0.
            get { return (moved ? 1 : 0) + (PropogateMode ? 1 : 0); }
        }
    }
}
