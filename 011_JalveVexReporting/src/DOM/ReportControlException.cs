/*
 * An exception that carries the control involved together with the message and the inner
 * exception.
 */
using System;

namespace JalveVex.Reporting.DOM
{
	public class ReportControlException : Exception
	{
		public ReportControlException(ReportControl control, string message, Exception innerException) : base(message, innerException)
		{
			this.control=control;
		}
		private ReportControl control;
		public ReportControl Control
		{
			get
			{
				return control;
			}
		}
	}
}
