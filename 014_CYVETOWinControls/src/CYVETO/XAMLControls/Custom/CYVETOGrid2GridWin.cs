/*
 * Grid-to-grid control exposed as CYVETOCustom:CYVETOGrid2GridWin that takes its setup from
 * dictionaries and hashtables. Column mappings go through AddMetaInfoLeft or AddMetaInfoRight,
 * additional parameters go to the left or right list, and aggregate columns are applied to both
 * grids. showForm places the control in a new frmGrid2Grid2, either modeless with an agenda or as
 * a dialog.
 */
namespace CYVETO.XAMLControls.Custom
{
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.WinControls.BasicForms;
    using CYVETO.WinControls.Custom;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    [MDAName("CYVETOCustom:CYVETOGrid2GridWin")]
    public class CYVETOGrid2GridWin : AvGrid2GridW2
    {
        public virtual void SetColumnMappingRight(Dictionary<string, string> _colMapping)
        {
            this.setColMappingFromDictionary(_colMapping, false);
        }

        public virtual void SetColumnMappingLeft(Dictionary<string, string> _colMapping)
        {
            this.setColMappingFromDictionary(_colMapping, true);
        }

        /// <summary>
        /// A null dictionary is ignored. Each key is passed with its value and true to the left or
        /// right AddMetaInfo method, in the dictionary's enumeration order.
        /// </summary>
        private void setColMappingFromDictionary(Dictionary<string, string> _colMapping, bool _left)
        {
            if (_colMapping != null)
            {
                foreach (string str in _colMapping.Keys)
                {
                    if (_left)
                    {
                        this.AddMetaInfoLeft(str, _colMapping[str], true);
                    }
                    else
                    {
                        this.AddMetaInfoRight(str, _colMapping[str], true);
                    }
                }
            }
        }

        public void SetAdditionalParamsLeft(Hashtable _addp)
        {
            this.sezLeft.AdditionalParms = _addp;
        }

        public void SetAdditionalParamsRight(Hashtable _addp)
        {
            this.sezRight.AdditionalParms = _addp;
        }

        public void ShowAsForm(CYVETO.CYVETOFramework.PraAgenda _agenda, string _nadpisNadForm)
        {
            this.showForm(_agenda, _nadpisNadForm, false);
        }

        /// <summary>
        /// Passes no agenda, because the dialog path never uses it.
        /// </summary>
        public DialogResult ShowAsDialog(string _nadpisNadForm)
        {
            return this.showForm(null, _nadpisNadForm, true);
        }

        /// <summary>
        /// Each call creates a new frmGrid2Grid2. When that form raises ClosingForm, a background
        /// task waits 30000 ms, which is 30 seconds, and then runs OdstranSiObjekty on the form's
        /// thread through AvInvoke; exceptions there are swallowed.
        /// </summary>
        private DialogResult showForm(CYVETO.CYVETOFramework.PraAgenda _agenda, string _nadpisNadForm, bool showAsDialog)
        {
            DialogResult result;
            result = DialogResult.None;
            var frmG2G = new frmGrid2Grid2(this, true);
            try
            {
                frmG2G.ClosingForm += (o, e) =>
                {
                    try
                    {
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                Thread.Sleep(30000);
                                frmG2G.AvInvoke(new Action(() => this.OdstranSiObjekty()));
                            }
                            catch { }
                        });
                    }
                    catch { }
                };
            }
            catch
            {
            }
            // The form's caption is replaced only by a non-empty title.
            if (!string.IsNullOrEmpty(_nadpisNadForm))
            {
                frmG2G.NadpisNadForm = _nadpisNadForm;
            }
            // Only the dialog path returns the form's result; the modeless path returns
            // DialogResult.None right after ShowAsForm.
            if (showAsDialog)
            {
                result = frmG2G.ShowAsDialog();
                return result;
            }
            frmG2G.ShowAsForm(_agenda);
            return result;
        }

        /// <summary>
        /// The same column and type arrays go to both grids. Dictionary Keys and Values enumerate
        /// in matching order, so columns[i] pairs with types[i]. Unlike the mapping setters, a null
        /// dictionary throws here.
        /// </summary>
        public void SetAggregateColumns(Dictionary<string, SummaryType> _columnAggregate)
        {
            string[] columns = _columnAggregate.Keys.ToArray<string>();
            SummaryType[] types = _columnAggregate.Values.ToArray<SummaryType>();
            this.RightGrid.SetAggregateColumns(columns, types);
            this.LeftGrid.SetAggregateColumns(columns, types);
        }
    }
}
