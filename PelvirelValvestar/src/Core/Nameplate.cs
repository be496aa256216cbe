/*
 * Renders printable valve nameplate bitmaps in three layouts, each built by a private method that
 * CreateNameplate selects from the nameplate type. Every layout method follows the same order: it
 * formats the valve's data into a content string array, fills parallel arrays of fractional
 * rectangle bounds, font sizes and alignments, and fixes the height from the layout's own
 * width-to-height ratio. It then draws an embedded background image scaled to the bitmap and draws
 * each string into its scaled rectangle. Positions are fractions of the final width and height, so
 * one layout table serves any requested width. The methods share no state, and each returns a new
 * Bitmap that the caller owns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Units.UnitTypes;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Holds only static rendering methods and caches nothing between calls, so every call reloads
    /// the background resource and allocates a new bitmap.
    /// </summary>
    public class Nameplate
    {
        /// <summary>
        /// 产生铭牌图像
        /// </summary>
        /// <param name="type">铭牌类型</param>
        /// <param name="width">铭牌图像的宽度</param>
        /// <param name="v">阀门计算的结果</param>
        /// <returns>产生铭牌的图像以供打印</returns>
        public static Bitmap CreateNameplate(NameplateType type,
                                            int width,
                                            Valve v,
                                            Project currentProject,
                                            string serialNo,
                                            string date)
        {
            // A null valve and an unrecognised type both yield a blank 50x50 bitmap instead of
            // throwing. Each builder is passed a height of 0, which it clamps to 1 and then
            // replaces with the height derived from its own ratio, so callers control only the
            // width. Only the World layout reads currentProject.
            if (v == null)
                return new Bitmap(50, 50);

            switch (type)
            {
                case (NameplateType.DINCEnameplate):
                    {
                        return CreateDINCENameplate(width, 0, v, currentProject, serialNo, date);
                    }
                case(NameplateType.Worldnameplate):
                    {
                        return CreateWorldNameplate(width, 0, v, currentProject, serialNo, date);
                    }
                case (NameplateType.ASMEnameplate):
                    {
                        return CreateASMENameplate(width, 0, v, currentProject, serialNo, date);
                    }
                default:
                    break;
            }
            return new Bitmap(50, 50);
        }

        /// <summary>
        /// Builds the ASME layout: eight strings over an embedded EMF background. Fields whose
        /// source quantity is NaN become empty strings, but the CDTP field always keeps its label
        /// and psig suffix. Pressures are read in psi_g and formatted with the sizing's pressure
        /// format.
        /// </summary>
        private static Bitmap CreateASMENameplate(int width, int height, Valve valve, 
                                                    Project currentProject, 
                                                    string serialNo,
                                                    string date)
        {

            // Clamping before the ratio test keeps the later width / height division from dividing
            // by zero when the dispatcher passes 0.
            if (width < 1) width = 1;
            if (height < 1) height = 1;

            //这里不能用width / height作为长宽比，因为在某些情况会产生错误
            const int stringCount = 8; // 这个数值要比string[]数组的长度大1（或等于）
            const double whRatio = 3.74324;

            // Parallel arrays indexed by slot: slot i draws content[i] into the rectangle given by
            // the i-th left, top, right and bottom fractions, with a font size of fontSizeArray[i]
            // times the height and alignment alignmentArray[i].
            double[] leftArrayR = new double[stringCount];                  //Rectangle destination
            double[] topArrayR = new double[stringCount];
            double[] rightArrayR = new double[stringCount];
            double[] bottomArrayR = new double[stringCount];
            double[] fontSizeArray = new double[stringCount];
            string[] content = new string[stringCount];
            StringAlignment[] alignmentArray = new StringAlignment[stringCount];

            content[0] = valve.ArticleNumber;
            string dn1 = "";
            string dn2 = "";
            // A missing inlet or outlet connection contributes an empty DN string, so the
            // separator below is inserted only when both sides are present.
            if (valve.InletConnection != null)
                dn1 = valve.InletConnection.DN.Display;
            if (valve.OutletConnection != null)
                dn2 = valve.OutletConnection.DN.Display;
            // Example: inlet "25" and outlet "40" give "25X40"; with only an outlet of "40" the
            // field is just "40", and with neither it is empty.
            if (dn1 != "" && dn2 != "")
                content[1] = dn1 + "X" + dn2;
            else
                content[1] = dn1 + dn2;
            // UnitsInfo supplies the one display format string used for every pressure value on
            // this plate, whatever unit the value is read in.
            UnitsInfo u = valve.ParentSizing.UnitsInfo;
            string pf = u.Pressure.Format;
            string text;
            if (!valve.CalculationResult.Cdtp.IsNaN)
                text = valve.CalculationResult.Cdtp["psi_g"].ToString(pf);
            else text = "";

            // A manual CDTP that is not NaN takes priority over the calculated one; the calculated
            // text is the fallback, and if both are NaN the field still reads "CDTP " and " psig"
            // around an empty number.
            content[2] = "CDTP " + (valve.CalculationResult.CdtpManual.IsNaN ? text : valve.CalculationResult.CdtpManual["psi_g"].ToString(pf)) + " psig";
            content[3] = valve.ParentSizing.ServiceCondition.SetPressure.IsNaN ? "" : valve.ParentSizing.ServiceCondition.SetPressure["psi_g"].ToString(pf);
            content[4] = serialNo;
            content[5] = date;
            // The back-pressure text carries its own label and units, so a NaN constant back
            // pressure removes the whole field rather than leaving a bare label.
            content[6] = valve.ParentSizing.ServiceCondition.BackPressureConstant.IsNaN ? "" : "back-p " + valve.ParentSizing.ServiceCondition.BackPressureConstant["psi_g"].ToString(pf) + " psig ";
            ASMECapacityStandardConditions cSC = new ASMECapacityStandardConditions(valve);
            // The capacity unit follows the medium: gas in SCFM, liquid in GPM, and all three
            // steam kinds share the lbs/hr figure; any other medium leaves the slot empty.
            switch (valve.ParentSizing.MediumType)
            {
                case MediumType.Gas:
                    content[7] = cSC.GetASMEGasCap_SCFM() + " SCFM";
                    break;
                case MediumType.Liquid:
                    content[7] = cSC.GetASMELiquidCap_GPM() + " GPM";
                    break;
                case MediumType.SaturatedSteam:
                case MediumType.SuperheatedSteam:
                case MediumType.WettedSteam:
                    content[7] = cSC.GetASMESatSteamCap_lbsPh() + " lbs/hr";
                    break;
                default:
                    content[7] = "";
                    break;
            }
            //XLine:右x100
            //YLine:上y1
            //valve code
            leftArrayR[0] = 0.440647482014388;
            // Left and right fractions scale with the final width, top and bottom with the final
            // height. Example at width 1000 and height 267: slot 0 starts at x 441 with width 329
            // and at y 7 with height 47, and its font size is Math.Round(0.1151 * 267) = 31.
            topArrayR[0] = 0.5 / 19;
            rightArrayR[0] = 0.76978417266187;
            bottomArrayR[0] = 0.200657894736842;
            fontSizeArray[0] = 0.115131578947368;
            alignmentArray[0] = StringAlignment.Near;

            //dn
            leftArrayR[1] = 0.391187050359712;
            topArrayR[1] = 0.279605263157895;
            rightArrayR[1] = 0.544964028776978;
            bottomArrayR[1] = 0.417763157894737;
            fontSizeArray[1] = 0.0921052631578947;
            alignmentArray[1] = StringAlignment.Near;

            //cdtp
            leftArrayR[2] = 0.219424460431655;
            topArrayR[2] = 0.467105263157895;
            rightArrayR[2] = 0.477517985611511;
            bottomArrayR[2] = 0.618421052631579;
            fontSizeArray[2] = 0.0921052631578947;
            alignmentArray[2] = StringAlignment.Near;

            //set pressure
            leftArrayR[3] = 0.549460431654676;
            topArrayR[3] = 0.467105263157895;
            rightArrayR[3] = 0.682553956834532;
            bottomArrayR[3] = 0.618421052631579;
            fontSizeArray[3] = 0.0921052631578947;
            // Far alignment right-aligns the set pressure within its rectangle so the number ends
            // at the box's right edge; every other ASME slot is left-aligned.
            alignmentArray[3] = StringAlignment.Far;

            //serial No
            leftArrayR[4] = 0.224820143884892;
            topArrayR[4] = 0.648026315789474;
            rightArrayR[4] = 0.579;
            bottomArrayR[4] = 0.805921052631579;
            fontSizeArray[4] = 0.0921052631578947;
            alignmentArray[4] = StringAlignment.Near;

            //date
            leftArrayR[5] = 0.579;
            topArrayR[5] = 0.648026315789474;
            rightArrayR[5] = 0.768;
            bottomArrayR[5] = 0.805921052631579;
            fontSizeArray[5] = 0.0921052631578947;
            alignmentArray[5] = StringAlignment.Near;

            //back p
            leftArrayR[6] = 0.224820143884892;
            topArrayR[6] = 0.809210526315789;
            rightArrayR[6] = 0.742805755395684;
            bottomArrayR[6] = 0.960526315789474;
            fontSizeArray[6] = 0.0921052631578947;
            alignmentArray[6] = StringAlignment.Near;

            //Capacity
            leftArrayR[7] = 0.544964028776978;
            topArrayR[7] = 0.279605263157895;
            rightArrayR[7] = 0.76978417266187;
            bottomArrayR[7] = 0.417763157894737;
            fontSizeArray[7] = 0.0921052631578947;
            alignmentArray[7] = StringAlignment.Near;

            // Only a caller height that already matches the ratio within 0.001 survives. Example:
            // width 1000 with height 1 gives a ratio of 1000, so the height becomes
            // Math.Round(1000 / 3.74324) = 267.
            if (Math.Abs((1.0 * width / height) - whRatio) > 0.001)
                height = (int)Math.Round(width / whRatio);

            // The second clamp matters for tiny widths: width 1 gives Math.Round(1 / 3.74324) = 0,
            // and a zero-height Bitmap cannot be constructed.
            if (width < 1) width = 1;
            if (height < 1) height = 1;

            Bitmap nameplate = new Bitmap(width, height);

            // The name must match the assembly's embedded manifest resource name exactly,
            // otherwise no stream is found and the background image cannot be loaded.
            string imageFile = "Pelvirel.Valvestar.Core.Reports.Nameplates.ASMEnameplate.emf";

            // The brushes are clones because the shared Brushes instances must not be disposed;
            // cloning lets these using blocks dispose private copies.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imageFile))
            using (Image im = Image.FromStream(stream))
            using (Brush white = (Brush)Brushes.White.Clone())
            using (Brush black = (Brush)Brushes.Black.Clone())
            {
                // A new Bitmap starts fully transparent, so the white fill gives any uncovered
                // parts of the metafile a white backdrop before the background is stretched over
                // the whole bitmap.
                using (Graphics g = Graphics.FromImage(nameplate))
                {
                    //绘制出铭牌的边框，无字
                    g.FillRectangle(white, 0, 0, width, height);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawImage(im, 0, 0, width, height);
                    g.Flush();
                }

                //字的绘制
                for (int i = 0; i < stringCount; i++)
                {
                    // Each position and size is clamped to at least 1 pixel so very small bitmaps
                    // still yield a valid rectangle and font. Font size depends on height only, so
                    // it follows the enforced aspect ratio.
                    int fontSize = (int)Math.Round(fontSizeArray[i] * height);
                    if (fontSize < 1) fontSize = 1;
                    int left = (int)Math.Round(leftArrayR[i] * width);
                    if (left < 1) left = 1;
                    int top = (int)Math.Round(topArrayR[i] * height);
                    if (top < 1) top = 1;
                    int w = (int)Math.Round((rightArrayR[i] - leftArrayR[i]) * width);
                    if (w < 1) w = 1;
                    int h = (int)Math.Round((bottomArrayR[i] - topArrayR[i]) * height);
                    if (h < 1) h = 1;

                    // A fresh Font, StringFormat and Graphics are created for each slot and
                    // disposed after its draw; the text lands in black on top of the background
                    // already flushed to the bitmap.
                    using (Font font = new Font("Tahoma", fontSize))
                    using (StringFormat s = new StringFormat())
                        using (Graphics g = Graphics.FromImage(nameplate))
                        {
                            s.Alignment = alignmentArray[i];
                            // DrawString wraps and clips the text to the layout rectangle, so an
                            // overlong value is cut off at its box instead of spilling into
                            // neighbouring fields.
                            g.DrawString(content[i], font, black, new Rectangle(left, top, w, h), s);
                            g.Flush();
                        }
                }
            }
            return nameplate;
        }

        /// <summary>
        /// 长宽比高度
        /// </summary>
        private static Bitmap CreateDINCENameplate(int width, int height, Valve valve, 
                                                    Project currentProject, 
                                                    string serialNo,
                                                    string date)
        {
            // Builds the DIN/CE layout: seven strings over an embedded WMF background, with the
            // same clamp, ratio, background and text steps as the ASME builder. Its ratio of
            // 3.7716535 turns a width of 1000 into a height of Math.Round(265.14) = 265.
            if (width < 1) width = 1;
            if (height < 1) height = 1;

            //这里不能用width / height作为长宽比，因为在某些情况会产生错误
            const int stringCount = 7; // 这个数值要比string[]数组的长度大1（或等于）
            const double whRatio = 3.7716535;

            double[] leftArrayR = new double[stringCount];                  //Rectangle destination
            double[] topArrayR = new double[stringCount];
            double[] rightArrayR = new double[stringCount];
            double[] bottomArrayR = new double[stringCount];
            double[] fontSizeArray = new double[stringCount];
            string[] content = new string[stringCount];
            StringAlignment[] alignmentArray = new StringAlignment[stringCount];

            content[0] = valve.ArticleNumber;
            content[1] = date;
            content[2] = serialNo;
            // Slot 4 is a fixed label and slot 5 prefixes TUVLISTNO with "04-", so a null or empty
            // TUVLISTNO still prints the prefix.
            content[4] = "TUEV-SV";
            content[5] = "04-" + valve.TUVLISTNO;
            string pf = valve.ParentSizing.UnitsInfo.Pressure.Format;
            string p0;
            double kd, f;
            // The standard chooses both the coefficient pair in slot 3 and the CDTP unit in slot
            // 6: ASME VIII and API 520 show K_DG and K_F with CDTP in psi_g, EN ISO 4126 shows
            // K_DR_DG and K_DR_F in bar_g, AD2000 A2 shows ALPHA_DG and ALPHA_F in bar_g, and any
            // other standard shows the labels without values.
            switch (valve.ParentSizing.Standard)
            {
                
                case Standard.ASMEVIII:
                case Standard.API520:
                    p0 = valve.D0.ToString("#0.0");
                    kd = (double)valve.Coefficients.K_DG;
                    f = (double)valve.Coefficients.K_F;
                    // In this branch the D/G value is formatted with the pressure format pf, while
                    // F here and the coefficients in every other branch use the fixed "0.00"
                    // format.
                    string dgvalueandf = " D/G " + (valve.Coefficients.K_DG.IsNaN ? "" : kd.ToString(pf));
                    string fvalue = " F " + (valve.Coefficients.K_F.IsNaN ? "" : f.ToString("0.00"));
                    content[3] = "D0 " + p0 + dgvalueandf + fvalue;
                    string text;
                    if (!valve.CalculationResult.Cdtp.IsNaN)
                        text = valve.CalculationResult.Cdtp["psi_g"].ToString(pf);
                    else text = "";
                    content[6] = (valve.CalculationResult.CdtpManual.IsNaN ? text : valve.CalculationResult.CdtpManual["psi_g"].ToString(pf)) + " psig";
                    break;
                case Standard.ENISO4126:
                    p0 = valve.D0.ToString("#0.0");
                    double K_DR_DG = (double)valve.Coefficients.K_DR_DG;
                    double K_DR_F = (double)valve.Coefficients.K_DR_F;
                    string K_DR_DG_text = " D/G " + (valve.Coefficients.K_DR_DG.IsNaN ? "" : K_DR_DG.ToString("0.00"));
                    string K_DR_F_text = " F " + (valve.Coefficients.K_DR_F.IsNaN ? "" : K_DR_F.ToString("0.00"));
                    // Example: D0 12.34, K_DR_DG 0.847 and K_DR_F 0.6 give "D0 12.3 D/G 0.85 F
                    // 0.60"; a NaN coefficient keeps its label but drops the number.
                    content[3] = "D0 " + p0 + K_DR_DG_text + K_DR_F_text;
                    string ptext;
                    if (!valve.CalculationResult.Cdtp.IsNaN)
                        ptext = valve.CalculationResult.Cdtp["bar_g"].ToString(pf);
                    else ptext = "";
                    // As in the ASME branch, a non-NaN manual CDTP overrides the calculated one;
                    // the suffix is BAR because the value is read in bar_g.
                    content[6] = (valve.CalculationResult.CdtpManual.IsNaN ? ptext : valve.CalculationResult.CdtpManual["bar_g"].ToString(pf)) + " BAR";
                    break;
                case Standard.AD2000A2:
                    p0 = valve.D0.ToString("#0.0");
                    double alpha = (double)valve.Coefficients.ALPHA_DG;
                    double xi = (double)valve.Coefficients.ALPHA_F;
                    string alphahtext = " D/G " + (valve.Coefficients.ALPHA_DG.IsNaN ? "" : alpha.ToString("0.00"));
                    string xihtext = " F " + (valve.Coefficients.ALPHA_F.IsNaN ? "" : xi.ToString("0.00"));
                    content[3] = "D0 " + p0 + alphahtext + xihtext;
                    string bartext;
                    if (!valve.CalculationResult.Cdtp.IsNaN)
                        bartext = valve.CalculationResult.Cdtp["bar_g"].ToString(pf);
                    else bartext = "";
                    content[6] = (valve.CalculationResult.CdtpManual.IsNaN ? bartext : valve.CalculationResult.CdtpManual["bar_g"].ToString(pf)) + " BAR";
                    break;
                default:
                    p0 = valve.D0.ToString("#0.0");
                    string d_dohtext = " D/G ";
                    string xidohtext = " F ";
                    content[3] = "D0 " + p0 + d_dohtext + xidohtext ;
                    // Picks the manual CDTP when it is not NaN and otherwise formats the
                    // calculated CDTP in bar_g directly.
                    content[6] = (valve.CalculationResult.CdtpManual.IsNaN ? valve.CalculationResult.Cdtp["bar_g"].ToString(pf) : valve.CalculationResult.CdtpManual["bar_g"].ToString(pf)) + " BAR";
                   break;
            }

            //left
            leftArrayR[0] = 0.31859410430839;
            // All seven DIN slots use a font of 0.12 times the height, so height 265 gives
            // Math.Round(31.8) = 32. Slots 0 and 1 share one row, slot 1 starting just right of
            // slot 0's right edge, and both are centred.
            topArrayR[0] = 0.127118644067797;
            rightArrayR[0] = 0.561224489795918;
            bottomArrayR[0] = 0.334745762711864;
            fontSizeArray[0] = 0.12;
            alignmentArray[0] = StringAlignment.Center;

            //right
            leftArrayR[1] = 0.564625850340136;
            topArrayR[1] = 0.127118644067797;
            rightArrayR[1] = 0.717687074829932;
            bottomArrayR[1] = 0.334745762711864;
            fontSizeArray[1] = 0.12;
            alignmentArray[1] = StringAlignment.Center;

            //serial
            leftArrayR[2] = 0.16;
            topArrayR[2] = 0.417;
            rightArrayR[2] = 0.73;
            bottomArrayR[2] = 0.6;
            fontSizeArray[2] = 0.12;
            alignmentArray[2] = StringAlignment.Near;

            //equation
            leftArrayR[3] = 0.0158730158730159;
            topArrayR[3] = 0.677966101694915;
            rightArrayR[3] = 0.595238095238095;
            bottomArrayR[3] = 0.877118644067797;
            fontSizeArray[3] = 0.12;
            alignmentArray[3] = StringAlignment.Near;

            //TUEVDENNO
            leftArrayR[4] = 0.716553287981859;
            topArrayR[4] = 0.144067796610169;
            rightArrayR[4] = 0.910430839002268;
            bottomArrayR[4] = 0.364406779661017;
            fontSizeArray[4] = 0.12;
            alignmentArray[4] = StringAlignment.Center;

            //listNo
            leftArrayR[5] = 0.716553287981859;
            topArrayR[5] = 0.38135593220339;
            rightArrayR[5] = 0.910430839002268;
            bottomArrayR[5] = 0.584745762711864;
            fontSizeArray[5] = 0.12;
            alignmentArray[5] = StringAlignment.Center;

            //cdtp
            leftArrayR[6] = 0.748299319727891;
            topArrayR[6] = 0.682203389830508;
            rightArrayR[6] = 0.990929705215419;
            bottomArrayR[6] = 0.885593220338983;
            fontSizeArray[6] = 0.12;
            alignmentArray[6] = StringAlignment.Near;

            // Same ratio rule as the ASME builder: the dispatcher's height of 0 becomes 1 and is
            // then replaced by Math.Round(width / 3.7716535).
            if (Math.Abs((1.0 * width / height) - whRatio) > 0.001)
                height = (int)Math.Round(width / whRatio);

            if (width < 1) width = 1;
            if (height < 1) height = 1;

            Bitmap nameplate = new Bitmap(width, height);

            const string FORMAT = ".wmf";
            // The extension constant completes the embedded resource name, so changing it needs a
            // matching embedded file under the same base name.
            string imageFile = "Pelvirel.Valvestar.Core.Reports.Nameplates.DIN_CE_nameplate" + FORMAT;

            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imageFile))
            using (Image im = Image.FromStream(stream))
            using (Brush white = (Brush)Brushes.White.Clone())
            using (Brush black = (Brush)Brushes.Black.Clone())
            {
                // White fill first, then the stretched background, exactly as in the ASME builder;
                // the text is drawn afterwards with one Graphics per slot.
                using (Graphics g = Graphics.FromImage(nameplate))
                {
                    //绘制出铭牌的边框，无字
                    g.FillRectangle(white, 0, 0, width, height);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawImage(im, 0, 0, width, height);
                    g.Flush();
                }

                //字的绘制
                for (int i = 0; i < stringCount; i++)
                {
                    // Same per-slot scaling and 1-pixel clamps as the ASME loop, applied to this
                    // layout's seven rectangles.
                    int fontSize = (int)Math.Round(fontSizeArray[i] * height);
                    if (fontSize < 1) fontSize = 1;
                    int left = (int)Math.Round(leftArrayR[i] * width);
                    if (left < 1) left = 1;
                    int top = (int)Math.Round(topArrayR[i] * height);
                    if (top < 1) top = 1;
                    int w = (int)Math.Round((rightArrayR[i] - leftArrayR[i]) * width);
                    if (w < 1) w = 1;
                    int h = (int)Math.Round((bottomArrayR[i] - topArrayR[i]) * height);
                    if (h < 1) h = 1;

                    using (Font font = new Font("Tahoma", fontSize))
                    using (StringFormat s = new StringFormat())
                        using (Graphics g = Graphics.FromImage(nameplate))
                        {
                            s.Alignment = alignmentArray[i];
                            g.DrawString(content[i], font, black, new Rectangle(left, top, w, h), s);
                            g.Flush();
                        }
                }
            }
            return nameplate;
        }

        /// <summary>
        /// 长宽比高度
        /// </summary>
        private static Bitmap CreateWorldNameplate(int width, int height, Valve valve, 
                                                    Project currentProject, 
                                                    string serialNo,
                                                    string date)
        {
            // Builds the World layout: 26 strings over an embedded JPEG background, plus four
            // boxes on the right edge that are painted white when their flag is false. It is the
            // only builder that reads currentProject, and its ratio of 1.496842 makes a 1000-pixel
            // width 668 pixels high.
            if (width < 1) width = 1;
            if (height < 1) height = 1;

            //这里不能用width / height作为长宽比，因为在某些情况会产生错误
            const int stringCount = 26;
            const double whRatio = 1.496842;

            const int boxCount = 4;
            // One flag per box: true leaves that part of the background visible, false paints it
            // over with white after all text is drawn.
            bool[] flagBoxDraw = new bool[boxCount];

            double[] leftBoxR = new double[boxCount];
            double[] topBoxR = new double[boxCount];
            double[] rightBoxR = new double[boxCount];
            double[] bottomBoxR = new double[boxCount];

            double[] leftArrayR = new double[stringCount];                  //Rectangle destination
            double[] topArrayR = new double[stringCount];
            double[] rightArrayR = new double[stringCount];
            double[] bottomArrayR = new double[stringCount];
            double[] fontSizeArray = new double[stringCount];
            string[] content = new string[stringCount];
            StringAlignment[] alignmentArray = new StringAlignment[stringCount];

            //valve code
            content[0] = valve.ParentSizing.TagNo;
            //article
            content[1] = valve.ArticleNumber;
            //dn
            //按照要求去掉分母
            if (valve.InletConnection != null)
                content[2] = valve.InletConnection.DN.Display;
            else
                content[2] = "";
            //serial no
            content[3] = serialNo;                   
            //area
            double area = System.Math.PI * valve.D0 * valve.D0 / 4;
            // Area from the diameter D0 as PI * D0^2 / 4, printed with "#" as a whole number: D0 =
            // 10 gives 78.54 and prints "79". A NaN diameter prints nothing, and "#" also prints
            // an empty string when the area rounds to 0.
            content[4] = double.IsNaN(area) ? "" : area.ToString("#");
            //D
            content[5] = double.IsNaN(valve.D0) ? "" : valve.D0.ToString("#0.0");
            //seat、martial1
            string oringSize = "";
            // Takes the O-ring size as the single character just before the last double quote in
            // the first selected accessory whose text contains "O-ring"; a text ending in 3"
            // yields "3". A match with no quote, or with the quote at position 0, is skipped and
            // the search goes on.
            for (int j = 0; j < (int)valve.Components.Accessories.Count; j++)
            {
                if (valve.Components.Accessories[j].Selected == true &&
                    valve.Components.Accessories[j].Text.Contains("O-ring"))
                {
                    int pos = valve.Components.Accessories[j].Text.LastIndexOf('"');
                    if (pos > 0)
                    {
                        oringSize = valve.Components.Accessories[j].Text.Substring(pos - 1, 1);
                        break;
                    }
                }
            }
            string seat = "";
            // The seat material is the MaterialUS of the first part whose text contains "Seat";
            // since slot 6 joins size and material with a space, it is at least a single space
            // even when neither is found.
            for (int j = 0; j < (int)valve.Components.Parts.Count; j++)
            {
                if (valve.Components.Parts[j].Text.Contains("Seat"))
                {
                    seat = valve.Components.Parts[j].MaterialUS;
                    break;
                }
            }
            content[6] = oringSize + " " + seat;
            //setP bar
            string pf = valve.ParentSizing.UnitsInfo.Pressure.Format;
            // Slots 7 to 10 hold set pressure, back pressure, CDTP and temperature in bar_g and C,
            // and slots 11 to 14 repeat them in psi_g and F; each is empty when its source
            // quantity is NaN.
            content[7] = valve.ParentSizing.ServiceCondition.SetPressure.IsNaN ? "" : valve.ParentSizing.ServiceCondition.SetPressure["bar_g"].ToString(pf);
            //BP bar
            content[8] = valve.ParentSizing.ServiceCondition.BackPressureConstant.IsNaN ? "" : valve.ParentSizing.ServiceCondition.BackPressureConstant["bar_g"].ToString(pf);
            //CDTP bar
            string text = "";
            if (!valve.CalculationResult.Cdtp.IsNaN)
                text = valve.CalculationResult.Cdtp["bar_g"].ToString(pf);
            else text = "";
            // Manual CDTP overrides the calculated value when not NaN; slot 13 applies the same
            // rule in psi_g in two steps, writing the calculated value first and then overwriting
            // it with the manual one if present.
            content[9] = valve.CalculationResult.CdtpManual.IsNaN ? text : valve.CalculationResult.CdtpManual["bar_g"].ToString(pf);
            //temperature 1 C
            content[10] = valve.ParentSizing.ServiceCondition.Temperature.IsNaN ? "" : valve.ParentSizing.ServiceCondition.Temperature["C"].ToString("0.00");
            //setP psig
            content[11] = valve.ParentSizing.ServiceCondition.SetPressure.IsNaN ? "" : valve.ParentSizing.ServiceCondition.SetPressure["psi_g"].ToString(pf);
            //BP psig
            content[12] = valve.ParentSizing.ServiceCondition.BackPressureConstant.IsNaN ? "" : valve.ParentSizing.ServiceCondition.BackPressureConstant["psi_g"].ToString(pf);
            //CDTP psig
            content[13] = valve.CalculationResult.Cdtp.IsNaN ? "" : valve.CalculationResult.Cdtp["psi_g"].ToString(pf);
            content[13] = valve.CalculationResult.CdtpManual.IsNaN ? content[13] : valve.CalculationResult.CdtpManual["psi_g"].ToString(pf);
            //temperature 2 F
            content[14] = valve.ParentSizing.ServiceCondition.Temperature.IsNaN ? "" : valve.ParentSizing.ServiceCondition.Temperature["F"].ToString("0.00");
            //Lift
            content[15] = valve.Lift.LiftValue.IsNaN ? "" : valve.Lift.LiftValue["mm"].ToString("0.00");
            //TUV LIST NO
            content[16] = "04-" + valve.TUVLISTNO;

            // All three capacity figures are computed and placed in their own slots (18 steam, 20
            // gas, 23 liquid) regardless of medium, unlike the ASME layout, which shows only the
            // one matching the medium.
            ASMECapacityStandardConditions cSC = new ASMECapacityStandardConditions(valve);
            content[18] = cSC.GetASMESatSteamCap_lbsPh();
            if (valve.TypeId == 43 || valve.TypeId == 44)    // RD82-73 ; or RD82-74;所与喉部都为矩形
                content[18] = string.Empty;

            content[20] = cSC.GetASMEGasCap_SCFM();

            content[23] = cSC.GetASMELiquidCap_GPM();

            //生产日期
            content[21] = date;

            //订单号+委托编号
            string tag = "";
            // A null project leaves the commission part empty, so slot 24 becomes a leading space
            // followed by the order code.
            if (currentProject != null)
                tag = currentProject.Fields[DesignationNumbers.Commission].Value;
            string ordercode = valve.OrderCode;
            content[24] = tag + " " + ordercode;
         
            //proj name
            content[25] = "";

            // A NaN Kb counts as 1.0 and leaves the coefficient unchanged; Kb is multiplied only
            // into the ASME/API and EN ISO D/G values. Example: K_DG 0.8 with Kb 0.9 prints 0.72.
            double kb = valve.CalculationResult.Kb.IsNaN ? 1.0 : 
                (double)valve.CalculationResult.Kb;

            //ASME capa have   17.19 22
            switch (valve.ParentSizing.Standard)
            {
                case Standard.ASMEVIII:
                case Standard.API520:
                    double kdohvalue = (double)valve.Coefficients.K_DG * kb;
                    double fvalue = (double)valve.Coefficients.K_F;
                    // In every branch slots 17 and 19 receive the same D/G value, and slot 22 the
                    // F coefficient.
                    content[17] = double.IsNaN(kdohvalue) ? "" : kdohvalue.ToString("0.00");
                    content[19] = double.IsNaN(kdohvalue) ? "" : kdohvalue.ToString("0.00");
                    content[22] = double.IsNaN(fvalue) ? "" : fvalue.ToString("0.00");
                    break;
                case Standard.ENISO4126:
                    double K_DR_DG = (double)valve.Coefficients.K_DR_DG * kb;
                    double K_DR_F = (double)valve.Coefficients.K_DR_F;
                    content[17] = double.IsNaN(K_DR_DG) ? "" : K_DR_DG.ToString("0.00");
                    content[19] = double.IsNaN(K_DR_DG) ? "" : K_DR_DG.ToString("0.00");
                    content[22] = double.IsNaN(K_DR_F) ? "" : K_DR_F.ToString("0.00");
                    break;
                // For AD2000 A2, HotWater and VdTÜV_100_2 the alpha coefficients are printed as
                // stored, without Kb.
                case Standard.AD2000A2:
                case Standard.HotWater:
                case Standard.VdTÜV_100_2:
                    double alpha = (double)valve.Coefficients.ALPHA_DG;
                    double xi = (double)valve.Coefficients.ALPHA_F;
                    content[17] = double.IsNaN(alpha) ? "" : alpha.ToString("0.00");
                    content[19] = double.IsNaN(alpha) ? "" : alpha.ToString("0.00");
                    content[22] = double.IsNaN(xi) ? "" : xi.ToString("0.00");
                    break;
                default:
                    content[17] = "";
                    content[19] = "";
                    content[22] = "";
                    break;
            }

            // Runs after the switch so the blank replaces whatever coefficient the standard wrote
            // into slot 17; TypeId 43 thus loses both slot 17 and slot 18.
            if (valve.TypeId == 43)    // RD82-73
                content[17] = string.Empty;
            
            flagBoxDraw[0] = true;
            flagBoxDraw[1] = true;
            flagBoxDraw[2] = true;
            flagBoxDraw[3] = true;
            // Only ASME VIII hides boxes 2 and 3; API 520 and every other standard keep all four
            // boxes as they appear on the background.
            if (valve.ParentSizing.Standard == Standard.ASMEVIII)
            {
                flagBoxDraw[2] = false;
                flagBoxDraw[3] = false;
            }
            //XLine:右x100
            //YLine:上y1
            leftArrayR[0] = 0.5682;
            topArrayR[0] = 0.0547;
            rightArrayR[0] = 0.89;
            bottomArrayR[0] = 0.125;
            fontSizeArray[0] = 0.037895;
            alignmentArray[0] = StringAlignment.Near;
            
            leftArrayR[1] = 0.1125;
            topArrayR[1] = 0.1421;
            rightArrayR[1] = 0.33;
            bottomArrayR[1] = 0.2121;
            fontSizeArray[1] = 0.037895;
            alignmentArray[1] = StringAlignment.Near;
            
            leftArrayR[2] = 0.4036;
            topArrayR[2] = 0.1421;
            rightArrayR[2] = 0.53;
            bottomArrayR[2] = 0.2121;
            fontSizeArray[2] = 0.037895;
            alignmentArray[2] = StringAlignment.Near;
            
            leftArrayR[3] = 0.6892;
            topArrayR[3] = 0.1421;
            rightArrayR[3] = 0.89;
            bottomArrayR[3] = 0.2121;
            fontSizeArray[3] = 0.037895;
            alignmentArray[3] = StringAlignment.Near;

            leftArrayR[4] = 0.1969;
            topArrayR[4] = 0.2168;
            rightArrayR[4] = 0.35;
            bottomArrayR[4] = 0.28;
            fontSizeArray[4] = 0.037895;
            alignmentArray[4] = StringAlignment.Near;
            
            leftArrayR[5] = 0.4817;
            topArrayR[5] = 0.2168;
            rightArrayR[5] = 0.6;
            bottomArrayR[5] = 0.28;
            fontSizeArray[5] = 0.037895;
            alignmentArray[5] = StringAlignment.Near;
            
            leftArrayR[6] = 0.7714;
            topArrayR[6] = 0.2168;
            rightArrayR[6] = 0.89;
            bottomArrayR[6] = 0.28;
            fontSizeArray[6] = 0.037895;
            alignmentArray[6] = StringAlignment.Near;

            leftArrayR[7] = 0.116;
            topArrayR[7] = 0.3789;
            rightArrayR[7] = 0.32;
            bottomArrayR[7] = 0.4489;
            fontSizeArray[7] = 0.037895;
            alignmentArray[7] = StringAlignment.Near;

            leftArrayR[8] = 0.3122;
            topArrayR[8] = 0.3789;
            rightArrayR[8] = 0.51;
            bottomArrayR[8] = 0.4489;
            fontSizeArray[8] = 0.037895;
            alignmentArray[8] = StringAlignment.Near;

            leftArrayR[9] = 0.506;
            topArrayR[9] = 0.3789;
            rightArrayR[9] = 0.69;
            bottomArrayR[9] = 0.4489;
            fontSizeArray[9] = 0.037895;
            alignmentArray[9] = StringAlignment.Near;

            leftArrayR[10] = 0.6983;
            topArrayR[10] = 0.3789;
            rightArrayR[10] = 0.81;
            bottomArrayR[10] = 0.4489;
            fontSizeArray[10] = 0.037895;
            alignmentArray[10] = StringAlignment.Near;

            leftArrayR[11] = 0.116;
            topArrayR[11] = 0.4526;
            rightArrayR[11] = 0.32;
            bottomArrayR[11] = 0.5226;
            fontSizeArray[11] = 0.037895;
            alignmentArray[11] = StringAlignment.Near;
            
            leftArrayR[12] = 0.3122;
            topArrayR[12] = 0.4526;
            rightArrayR[12] = 0.51;
            bottomArrayR[12] = 0.5226;
            fontSizeArray[12] = 0.037895;
            alignmentArray[12] = StringAlignment.Near;

            leftArrayR[13] = 0.506;
            topArrayR[13] = 0.4526;
            rightArrayR[13] = 0.69;
            bottomArrayR[13] = 0.5226;
            fontSizeArray[13] = 0.037895;
            alignmentArray[13] = StringAlignment.Near;
            
            leftArrayR[14] = 0.6983;
            topArrayR[14] = 0.4526;
            rightArrayR[14] = 0.81;
            bottomArrayR[14] = 0.5226;
            fontSizeArray[14] = 0.037895;
            alignmentArray[14] = StringAlignment.Near;

            leftArrayR[15] = 0.2651;
            topArrayR[15] = 0.5442;
            rightArrayR[15] = 0.37;
            bottomArrayR[15] = 0.6142;
            fontSizeArray[15] = 0.037895;
            alignmentArray[15] = StringAlignment.Near;
            
            leftArrayR[16] = 0.0225;
            topArrayR[16] = 0.6147;
            rightArrayR[16] = 0.2;
            bottomArrayR[16] = 0.6847;
            fontSizeArray[16] = 0.037895;
            alignmentArray[16] = StringAlignment.Near;
            
            leftArrayR[17] = 0.3621;
            topArrayR[17] = 0.6147;
            rightArrayR[17] = 0.65;
            bottomArrayR[17] = 0.6847;
            fontSizeArray[17] = 0.037895;
            alignmentArray[17] = StringAlignment.Near;

            leftArrayR[18] = 0.6399;
            topArrayR[18] = 0.6147;
            rightArrayR[18] = 0.78;
            bottomArrayR[18] = 0.6847;
            fontSizeArray[18] = 0.037895;
            alignmentArray[18] = StringAlignment.Near;

            leftArrayR[19] = 0.3621;
            topArrayR[19] = 0.6884;
            rightArrayR[19] = 0.65;
            bottomArrayR[19] = 0.7584;
            fontSizeArray[19] = 0.037895;
            alignmentArray[19] = StringAlignment.Near;
            
            leftArrayR[20] = 0.6399;
            topArrayR[20] = 0.6884;
            rightArrayR[20] = 0.78;
            bottomArrayR[20] = 0.7584;
            fontSizeArray[20] = 0.037895;
            alignmentArray[20] = StringAlignment.Near;

            leftArrayR[21] = 0.0182841068917018;
            topArrayR[21] = 0.7642;
            rightArrayR[21] = 0.2;
            bottomArrayR[21] = 0.8342;
            fontSizeArray[21] = 0.037895;
            alignmentArray[21] = StringAlignment.Center;
            
            leftArrayR[22] = 0.3621;
            topArrayR[22] = 0.7642;
            rightArrayR[22] = 0.65;
            bottomArrayR[22] = 0.8342;
            fontSizeArray[22] = 0.037895;
            alignmentArray[22] = StringAlignment.Near;

            leftArrayR[23] = 0.6399;
            topArrayR[23] = 0.7642;
            rightArrayR[23] = 0.78;
            bottomArrayR[23] = 0.8342;
            fontSizeArray[23] = 0.037895;
            alignmentArray[23] = StringAlignment.Near;
            //order No 1
            leftArrayR[24] = 0.0822;
            topArrayR[24] = 0.8505;
            rightArrayR[24] = 0.9;
            bottomArrayR[24] = 0.9205;
            fontSizeArray[24] = 0.037895;
            alignmentArray[24] = StringAlignment.Near;
            //order No 2
            leftArrayR[25] = 0.0822;
            topArrayR[25] = 0.9179;
            rightArrayR[25] = 0.9;
            bottomArrayR[25] = 0.9879;
            fontSizeArray[25] = 0.037895;
            alignmentArray[25] = StringAlignment.Near;

            //筛选框
            int i = 0;
            // The four boxes share the same left and right fractions and stack vertically, each
            // top matching the previous bottom apart from a small gap between boxes 0 and 1.
            leftBoxR[i] = 0.8917;
            topBoxR[i] = 0.1463;
            rightBoxR[i] = 0.9902;
            bottomBoxR[i] = 0.3084;
            i = 1;
            leftBoxR[i] = 0.8917;
            topBoxR[i] = 0.3090;
            rightBoxR[i] = 0.9902;
            bottomBoxR[i] = 0.4379;
            i = 2;
            leftBoxR[i] = 0.8917;
            topBoxR[i] = 0.4379;
            rightBoxR[i] = 0.9902;
            bottomBoxR[i] = 0.6032;
            i = 3;
            leftBoxR[i] = 0.8917;
            topBoxR[i] = 0.6032;
            rightBoxR[i] = 0.9902;
            bottomBoxR[i] = 0.8263;

            // Same ratio rule as the other builders; the clamp afterwards again covers tiny widths
            // whose derived height rounds to 0.
            if (Math.Abs((1.0 * width / height) - whRatio) > 0.001)
                height = (int)Math.Round(width / whRatio);

            if (width < 1) width = 1;
            if (height < 1) height = 1;
         
            Bitmap nameplate = new Bitmap(width, height);

            const string FORMAT = ".jpg";
            string imageFile = "Pelvirel.Valvestar.Core.Reports.Nameplates.WorldNameplate" + FORMAT;
            
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imageFile))
            using (Image im = Image.FromStream(stream))
            using (Brush black = (Brush)Brushes.Black.Clone())
            using (Brush white = (Brush)Brushes.White.Clone())
            {
                // No white fill precedes the background here; the JPEG is stretched over the whole
                // bitmap, and the white brush is kept for blanking boxes later.
                using (Graphics g = Graphics.FromImage(nameplate))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawImage(im, 0, 0, width, height);
                    g.Flush();
                }

                //字的绘制
                for (i = 0; i < stringCount; i++)
                {
                    // Same scaling and clamps as the other builders, applied to all 26 slots;
                    // empty strings draw nothing.
                    int fontSize = (int)Math.Round(fontSizeArray[i] * height);
                    if (fontSize < 1) fontSize = 1;
                    int left = (int)Math.Round(leftArrayR[i] * width);
                    if (left < 1) left = 1;
                    int top = (int)Math.Round(topArrayR[i] * height);
                    if (top < 1) top = 1;
                    int w = (int)Math.Round((rightArrayR[i] - leftArrayR[i]) * width);
                    if (w < 1) w = 1;
                    int h = (int)Math.Round((bottomArrayR[i] - topArrayR[i]) * height);
                    if (h < 1) h = 1;

                    using (Font font = new Font("Tahoma", fontSize))
                    using (StringFormat s = new StringFormat())
                    using (Graphics g = Graphics.FromImage(nameplate))
                    {
                        s.Alignment = alignmentArray[i];
                        g.DrawString(content[i], font, black, new Rectangle(left, top, w, h), s);
                        g.Flush();
                    }
                }

                //筛选框的绘制
                for (i = 0; i < boxCount; i++)
                {
                    // A box is painted over only when its flag is false, and since this runs after
                    // the text loop, anything already drawn in that area is covered too. Example
                    // at width 1000 and height 668: box 2 spans x 892 to 990 and y 293 to 403.
                    if (!flagBoxDraw[i])
                        using (Graphics g = Graphics.FromImage(nameplate))
                        {
                            int left = (int)Math.Round(leftBoxR[i] * width);
                            int top = (int)Math.Round(topBoxR[i] * height);
                            int right = (int)Math.Round(rightBoxR[i] * width);
                            int bottom = (int)Math.Round(bottomBoxR[i] * height);
                            // The fill size comes from the difference of the separately rounded
                            // edges, so adjacent boxes meet without gaps or overlaps in pixels.
                            g.FillRectangle(white, left, top, right - left, bottom - top);
                            g.Flush();
                        }
                }
            }
            return nameplate;
        }
    }
}
