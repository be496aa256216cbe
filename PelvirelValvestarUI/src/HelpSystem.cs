/*
 * Opens the compiled help file for a control when context help is requested, picking a topic by
 * the control's place in the form hierarchy. ShowContextHelp first refreshes the help file choice.
 * It then builds a dotted path of control names with GetFullControlName, looks that path up as a
 * resource key and, on a miss, tries each parent in turn. If no ancestor has a topic, or every
 * attempt to open one fails, the help file opens at its default page.
 */
using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI
{
    public class HelpSystem
    {
        #region Methods ...

        public static void InicializeHelpSystem()
        {
           
        }

        /// <summary>
        /// Starts the help system.
        /// </summary>
        /// <param name="control">Control where the F1 is pressed.</param>
        public static void ShowContextHelp(Control control)
        {
            HelpResourceManager.HelpFileCheck();            
            Control oControlTemp = control;
            string sHTMLHelp = null;

            do
            {
                string sControlName = GetFullControlName(oControlTemp);
                // Null comes only from a null control and ends the search. An empty name skips the
                // lookup and still moves to the parent.
                if (sControlName == null)
                {
                    break;
                }
                else if (sControlName != null && sControlName != "")
                {
                    sHTMLHelp = HelpResourceManager.GetHelpResourceString(sControlName);
                    if (sHTMLHelp != null)
                    {
                        // A failed open does not stop the search; the parent's topic is tried
                        // next.
                        if (ShowHelp(oControlTemp, sHTMLHelp))
                        {
                            return;
                        }
                    }
                }
                oControlTemp = oControlTemp.Parent;
            }
            while (oControlTemp != null);

            ShowHelp(control, "");
        }

        private static bool ShowHelp(Control ctlContext, string sHTMLHelp)
        {   
            try
            {
                if (string.IsNullOrEmpty(sHTMLHelp))
                {
                    Help.ShowHelp(ctlContext, HelpResourceManager.HelpFilePath);
                }
                else
                {
                    Help.ShowHelp(ctlContext, HelpResourceManager.HelpFilePath, HelpNavigator.Topic, sHTMLHelp);
                }                
            }
            catch (Exception ex)
            {
                // Any exception while opening help is reported as false, so the caller can fall
                // back to the parent or to the default page.
                return false;
            }            
            return true;
        }        

        /// <summary>
        /// Returns the full control name from the control control
        /// </summary>
        /// <param name="control"></param>
        /// <returns>FormVessel.TabVessel.CboVesselType</returns>
        public static string GetFullControlName(Control control)
        {
            string sControlName = null;
            if (control != null)
            {

                // Walks up to the topmost parent, putting each name in front so the result reads
                // from outermost to innermost. An unnamed control uses its Tag text instead. If
                // both are missing, its segment stays empty: Button1 inside an unnamed, untagged
                // panel on Form1 gives Form1..Button1.
                for (Control oControlTemp = control; oControlTemp != null; oControlTemp = oControlTemp.Parent)
                {
                    string sControlNameTemp = oControlTemp.Name;
                    if (string.IsNullOrEmpty(sControlNameTemp) && oControlTemp.Tag != null)
                    {
                        sControlNameTemp = oControlTemp.Tag.ToString();
                    }
                    if (sControlName != null)
                    {
                        sControlName = sControlNameTemp + "." + sControlName;
                    }
                    else
                    {
                        sControlName = sControlNameTemp;
                    }
                }
            }
            return sControlName;
        }

        #endregion Methods ...
    }
}
