/*
 * Adapts ProgressWindow to IProgressForm and IProgress. ShowMe creates and shows the window, and
 * CloseMe closes it and drops the reference. The item properties (MaxCountItems, CurrentPosition
 * and the texts) read and write the hosted progress bar directly, so they need ShowMe to have run
 * and CloseMe not yet. Step counters and the id are plain fields. PercentDoneSteps combines the
 * step fraction with the item percentage into one overall percentage.
 */
using System;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class XAMLProgressBar : IProgressForm, IProgress
    {
        /// <summary>
        /// Each instance gets its own new id, which callers may overwrite through Progress_id.
        /// </summary>
        private Guid progress_id = Guid.NewGuid();
        
        #region IProgressForm Members

        private ProgressWindow progressWindow;

        public void ShowMe()
        {
            // Every call builds a new window and replaces the reference, so HideMe and CloseMe act
            // only on the latest one.
            progressWindow = new ProgressWindow();
            progressWindow.ShowWindow();
            
        }

        public void HideMe()
        {
            // Hides the window but keeps it, so the item properties still work. There is no null
            // check here, so ShowMe must come first.
            progressWindow.HideWindow();
        }
        
        public void CloseMe()
        {
            if (progressWindow!=null)
            {
                progressWindow.CloseWindow();
                // Clearing the reference makes any further CloseMe call do nothing.
                progressWindow = null;
            }
        }

        bool interuptButtonShow = false;

        public bool CYVETOInteruptButtonShow
        {
            get
            {
                return interuptButtonShow;
            }
            set
            {
                interuptButtonShow = value;
            }
        }

        #endregion

        #region UtilProgressForm Interface Members

        public Guid Progress_id
        {
            get
            {
                return progress_id;
            }
            set
            {
                progress_id = value;
            }
        }

        int maxCountSteps = 0;

        public int MaxCountSteps
        {
            get
            {
                return maxCountSteps;
            }
            set
            {
                maxCountSteps = value;
            }
        }

        int currentStep = 0;

        public int CurrentStep
        {
            get
            {
                return currentStep;
            }
            set
            {
                currentStep = value;
            }
        }

        public int PercentDoneSteps
        {

            get
            {
                int retVal = 0;

                // Integer arithmetic truncates at each step. For example, with 4 steps, step 1,
                // 200 items and position 100, the step part is 100*1/4 = 25, PercentDoneItems is
                // 50, and the result is 25 + 50/4 = 25 + 12 = 37. With 0 steps the result is 0.
                if (maxCountSteps != 0)
                {
                    // When MaxCountItems is 0, the step part is skipped and PercentDoneItems is
                    // also 0, so the result stays 0.
                    if (this.MaxCountItems != 0)
                        retVal = (100 * this.currentStep) / this.maxCountSteps;

                    retVal += (this.PercentDoneItems / this.maxCountSteps);
                }

                return retVal;
            }
        }

        public int MaxCountItems
        {
            get
            {
                // The bar's maximum is a floating value, and this cast truncates it.
                return (int)progressWindow.ProgressBar.ProgressMaximum;
            }
            set
            {
                // Writes only on change, which avoids redundant updates to the bar.
                if (progressWindow.ProgressBar.ProgressMaximum != value)
                    progressWindow.ProgressBar.ProgressMaximum = value;
            }
        }



        public int CurrentPosition
        {
            get
            {
                return (int)progressWindow.ProgressBar.ProgressValue;
            }
            set
            {
                try
                {
                    // The comparison uses the truncated current value. A value outside the range
                    // is clamped: with minimum 0 and maximum 100, 150 becomes 100 and -5 becomes
                    // 0.
                    if ((int)progressWindow.ProgressBar.ProgressValue != value)
                    {
                        int val = value;
                        if ((val > progressWindow.ProgressBar.ProgressMaximum))
                            val = (int)progressWindow.ProgressBar.ProgressMaximum;
                        if (val < progressWindow.ProgressBar.ProgressMinimum)
                            val = (int)progressWindow.ProgressBar.ProgressMinimum;
                        progressWindow.ProgressBar.ProgressValue = val;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are not rethrown. The message is shown in InfoText with a "CP:"
                    // prefix, and the empty catch also swallows a failure of that write.
                    try
                    {
                        progressWindow.ProgressBar.InfoText = "CP: " + ex.Message;
                    }
                    catch { }
                }
            }
        }

        public int PercentDoneItems
        {
            get
            {
                // Guards the division. For example, position 30 of 120 gives 3000/120 = 25.
                if (this.MaxCountItems == 0)
                    return 0;
                else
                    return (100 * this.CurrentPosition) / this.MaxCountItems;
            }
        }

        public string CurrentActionText
        {
            get
            {
                return progressWindow.ProgressBar.MainText;
            }
            set
            {
                try
                {
                    if (progressWindow.ProgressBar.MainText != value)
                    {
                        progressWindow.ProgressBar.MainText = value;
                    }
                }
                catch (Exception ex)
                {
                    // Same reporting pattern as CurrentPosition, with the prefix "CAT:".
                    try
                    {
                        progressWindow.ProgressBar.InfoText = "CAT: " + ex.Message;
                    }
                    catch { }
                }
            }
        }

        public string CurrentProgressItemText
        {
            get
            {
                return progressWindow.ProgressBar.InfoText;
            }
            set
            {
                try
                {
                    if (progressWindow.ProgressBar.InfoText != value)
                    {
                        progressWindow.ProgressBar.InfoText = value;
                    }
                }
                catch (Exception ex)
                {
                    // Writes the "CPIT:" message into the same InfoText whose update just failed,
                    // and the empty catch absorbs a second failure.
                    try
                    {
                        progressWindow.ProgressBar.InfoText = "CPIT: " + ex.Message;
                    }
                    catch { }
                }
            }
        }

        #endregion
    }

}
