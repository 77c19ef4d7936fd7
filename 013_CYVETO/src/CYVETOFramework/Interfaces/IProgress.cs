/*
 * Tracks progress on two levels, steps and items, each with a settable maximum, a current value
 * and a read-only percentage, plus two texts. IProgressForm adds show, hide and close calls and an
 * interrupt-button toggle.
 */
using System;
using System.Windows;

namespace CYVETO.CYVETOFramework.Interfaces
{
	public interface IProgress
	{
		Guid Progress_id { get; set; }
		int MaxCountSteps { get; set; }
		int CurrentStep { get; set; }
		int PercentDoneSteps { get; }
		int MaxCountItems { get; set; }
		int CurrentPosition { get; set; }
		int PercentDoneItems { get; }
		string CurrentActionText { get; set; }
		string CurrentProgressItemText { get; set; }
	}

	public interface IProgressForm : IProgress
	{
		void ShowMe();
		void HideMe();
		void CloseMe();
		bool CYVETOInteruptButtonShow { get; set; }
	}
}
