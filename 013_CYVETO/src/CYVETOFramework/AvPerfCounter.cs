using System;
using System.Diagnostics;

namespace CYVETO.CYVETOFramework
{
	/// <summary>
	/// Snapshot of a live counter. The value and metadata are copied once here, so later changes to
	/// the counter do not show in this object.
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Name = {CounterName}, Value = {RawValue}")]
	public class AvPerformanceCounterLight
	{
		public AvPerformanceCounterLight(AvPerformanceCounter counter)
		{
			this.RawValue = counter.RawValue;
			this.CounterName = counter.CounterName;
			this.CounterType = counter.CounterType;
			this.Popis = counter.Popis;
		}

        public long RawValue { get; set; }
        public string CounterName { get; set; }
        public string Popis { get; set; }
        public CounterType CounterType { get; set; }
    }

	[DebuggerDisplay("Name = {CounterName}, Value = {RawValue}")]
	public class AvPerformanceCounter
	{
        /// <summary>
        /// The two-argument constructor passes this as the idle reset time. Zero turns the idle
        /// reset off.
        /// </summary>
        private const int DefaultInstanceName = 0;
		private PerformanceCounter performanceCounter;
		private CounterType counterType;
		private string popis;
        private DateTime lastActivity = DateTime.Now;
		private int nonActivityResetTime;
		
		public AvPerformanceCounter(string counterName,string nazevInstance) : this(counterName, nazevInstance, DefaultInstanceName)
		{
		}

		public AvPerformanceCounter(string counterName, string nazevInstance, int nonActivityResetTime)
		{
            if (nazevInstance == null || nazevInstance.Trim().Length == 0)
                nazevInstance = "default";
			performanceCounter = new PerformanceCounter(AvPerformanceCounterCategory.PerformanceCounterCategoryName, counterName, nazevInstance, false);
			// Each new wrapper starts its instance at zero, overwriting whatever the instance held
			// before.
			performanceCounter.RawValue = 0;
			this.NonActivityResetTime = nonActivityResetTime;
		}

		/// <summary>
		/// Po případném uplynutí zadané doby 'nonActivityResetTime' od poslední činnosti nastaví hodnotu čítače na 0 
		/// </summary>
		private void checkLastActivityForResetCounter()
		{
			DateTime now = DateTime.Now;
			// With a reset time of zero the counter is never reset, and lastActivity is not
			// updated either.
			if(this.NonActivityResetTime == 0) return;

			// Only writes update lastActivity; reading RawValue does not. With 1800000 ms, a write
			// that comes more than 30 minutes after the previous write first sets the counter to 0
			// and then applies the change.
			if (now.CompareTo(lastActivity.AddMilliseconds((double)NonActivityResetTime)) > 0)
				performanceCounter.RawValue = 0;
			
			lastActivity = now;
		}
		
		#region Public properties
		public CounterType CounterType 
		{
			get	{return counterType;}
			set	{counterType = value;}
		}

		public string Popis 
		{
			get	{return popis;}
			set	{popis = value;}
		}

		public int NonActivityResetTime 
		{
            get { return nonActivityResetTime; }
            private set { nonActivityResetTime = value; }
		}

		// Tyto vlastnosti a funkce jsou pouze wrapperem k odpovídajícím členům třídy PerformanceCounter
		public long RawValue
		{
			get 
			{
				return performanceCounter.RawValue;
			}

			set 
			{
				// The idle check runs before the write, so a stale value is zeroed before it is
				// incremented.
				checkLastActivityForResetCounter();
				performanceCounter.RawValue = value;
			}
		}

		public string CounterName
		{
			get
			{
				return performanceCounter.CounterName;
			}
		}
		
		public long Increment()
		{
			checkLastActivityForResetCounter();
			return performanceCounter.Increment();
		}

		public long IncrementBy(long val)
		{
			checkLastActivityForResetCounter();
			return performanceCounter.IncrementBy(val);
		}

		public long Decrement()
		{
			checkLastActivityForResetCounter();
			return performanceCounter.Decrement();
		}


		/// <summary>
		///  Odstraní instanci (jméno instance je již v konstruktoru) z počítadla, jenž je aplikačně orientováno.
		/// Je potřeba vždy volat toto metodu pro ukončení instance. Pokud dojde k chybě nebo k nenadálému ukončení, může potom 
		/// systémový čítač ukazovat nesmyslné výsledky. Pokud se jedná o typ čítače CounterType.PocetInvoke, tak je potřeba
		/// na místě, kde se inkrementuje zavolat AvApplication.InvokeStatusCounting() a zajistí, aby try...finatry toto
		/// volalo v každém případě.
		/// Je potřeba k tomu přistoupit takto složitě, nebo je potřeba zajistit, aby konkrétní metoda, která inkrementuje
		/// daný čítač, na to musí vždy pamatovat.
		/// </summary>
		public void RemoveInstance()
		{
			// Removes the instance named in the constructor. The wrapper still holds the
			// PerformanceCounter afterwards.
			performanceCounter.RemoveInstance();
		}

		#endregion
	}
}
