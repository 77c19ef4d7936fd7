/*
 * Contract for a control that holds a decimal value and is linked to a CYVETOCalculator whose
 * closing it handles.
 */
using System;
using System.Windows;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Interfaces {
	public interface ICalculateControl {
		void SetHodnota(decimal hodnota);
		decimal GetHodnota();
		CYVETOCalculator Calculator { get; set; }
		Point PointToScreen(Point point);
		void Calculator_Closed(object sender, EventArgs e);
	}
}
