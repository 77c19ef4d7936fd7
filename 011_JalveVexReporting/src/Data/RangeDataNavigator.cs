/*
 * Produces the record numbers 1 to recordsNumber as its data, with current counting the records
 * already passed. In propagate mode Current, RecordNumber and HasMoreItems look one record ahead.
 */
namespace JalveVex.Reporting.Data
{
  /// <summary>
  /// Enumerate numbered records from 1 to "recordsNumber" value
  /// </summary>
  internal class RangeDataNavigator : DataNavigator
  {
    private int recordsNumber;
    private int current;

    public RangeDataNavigator(int recordsNumber)
    {
      this.recordsNumber = recordsNumber;
      Reset();
    }

    public override object Current
    {
      get { return RecordNumber; }
    }

    public override object FirstRecord
    {
      get { return RecordNumber + 1; }
    }

    public override void MoveNext()
    {
      current++;
    }

    public override void Reset()
    {
      current = 0;
    }

    public override bool HasMoreItems
    {
      get 
      { 
        // With recordsNumber 3 and current 2, normal mode still has more (2 < 3), but propagate
        // mode has none (3 < 3 is false) because it already shows record 3.
        if (PropogateMode) 
          return current + 1 < recordsNumber; 
        else return current < recordsNumber; 
      }
    }

    public override int RecordNumber
    {
      get { if (PropogateMode) return current + 1; else return current; }
    }
  }
}
