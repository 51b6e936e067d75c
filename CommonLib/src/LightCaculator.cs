/*
 * Turns a colour temperature and three measured primaries into three channel levels on a 0 to
 * 65535 scale. The temperature is mapped to a chromaticity point, and the luminance share each
 * primary needs to reach that point is solved. Each share is divided by that channel's measured
 * luminance, and the result is scaled so the strongest channel is 65535. Caculator repeats these
 * steps and then applies a brightness percent, with 7300 handled as equal levels on all channels.
 */
using System;

namespace CommonLib
{
    /// <summary>
    /// 亮度计算
    /// </summary>
    public class LightCaculator
    {
        public RGB CaculatorSanYuanSeRGB(int colorTemperature, SanYuanSe sanYuanSe)
        {
            RGB rgb = new RGB();
            double nCV = colorTemperature;
            double nXt, nYt;
            // CIE daylight-locus polynomial in 1/T with two coefficient sets split at 7000; nYt
            // follows from nXt by the same quadratic in both branches.
            if (nCV < 7000)
            {
                nXt = -4.607 * (Math.Pow(10, 9) / Math.Pow(nCV, 3)) +
                                 2.9678 * (Math.Pow(10, 6) / Math.Pow(nCV, 2)) +
                                 0.09911 * (Math.Pow(10, 3) / nCV) + 0.244063;
                nYt = -3 * Math.Pow(nXt, 2) + 2.87 * nXt - 0.275;
            }
            else
            {
                nXt = -2.0064 * (Math.Pow(10, 9) / Math.Pow(nCV, 3)) +
                                 1.9018 * (Math.Pow(10, 6) / Math.Pow(nCV, 2)) +
                                 0.24748 * (Math.Pow(10, 3) / nCV) + 0.23704;
                nYt = -3 * Math.Pow(nXt, 2) + 2.87 * nXt - 0.275;
            }
            // With 1/y and x/y for each primary and for the target, the shares satisfy Lr+Lg+Lb =
            // 1, Σ L·x/y = b3 and Σ L/y = a3. Substituting Lr = 1-Lg-Lb leaves two equations in Lg
            // and Lb.
            double a1 = 1 / sanYuanSe.Yr;
            double b1 = 1 / sanYuanSe.Yg;
            double c1 = 1 / sanYuanSe.Yb;
            double a2 = sanYuanSe.Xr / sanYuanSe.Yr;
            double b2 = sanYuanSe.Xg / sanYuanSe.Yg;
            double c2 = sanYuanSe.Xb / sanYuanSe.Yb;
            double a3 = 1 / nYt;
            double b3 = nXt / nYt;
            // This is Cramer's rule on the 2x2 system. tmpc4 is tmpc2 negated and tmpc3 is the
            // negated numerator, so the signs cancel. A target outside the primaries' triangle
            // gives a negative share, and so a negative level.
            double tmpc1 = (b3 - a2) * (c1 - a1) - (a3 - a1) * (c2 - a2);
            double tmpc2 = (b2 - a2) * (c1 - a1) - (b1 - a1) * (c2 - a2);
            double tmpc3 = (b3 - a2) * (b1 - a1) - (a3 - a1) * (b2 - a2);
            double tmpc4 = (c2 - a2) * (b1 - a1) - (c1 - a1) * (b2 - a2);
            double Xsg = tmpc1 / tmpc2;
            double Xsb = tmpc3 / tmpc4;
            double Xsr = 1 - Xsg - Xsb;
            // The 100*65535 factor cancels in the normalisation below, so only share divided by
            // measured luminance matters.
            double lightR = Xsr * 100 * 65535 / sanYuanSe.RLightBeforeAdjust;
            double lightG = Xsg * 100 * 65535 / sanYuanSe.GLightBeforeAdjust;
            double lightB = Xsb * 100 * 65535 / sanYuanSe.BLightBeforeAdjust;
            // Makes the largest channel exactly 65535. For example, ratios of 2:4:1 give G =
            // 65535, R = 32767 and B = 9362 after the int casts truncate.
            double maxLight = Math.Max(lightR, Math.Max(lightG, lightB));
            lightG = lightG * (65535.0 / maxLight);
            lightR = lightR * (65535.0 / maxLight);
            lightB = lightB * (65535.0 / maxLight);
            rgb.R = (int)lightR;
            rgb.G = (int)lightG;
            rgb.B = (int)lightB;
            return rgb;
        }
        /// <summary>
        /// 亮度计算
        /// </summary>
        public RGB Caculator(int light, int colorTemperature, SanYuanSe sanYuanSe)
        {
            RGB rgb = new RGB();
            double nCV = colorTemperature;
            double nXt, nYt;
            if (nCV < 7000)
            {
                nXt = -4.607 * (Math.Pow(10, 9) / Math.Pow(nCV, 3)) +
                                 2.9678 * (Math.Pow(10, 6) / Math.Pow(nCV, 2)) +
                                 0.09911 * (Math.Pow(10, 3) / nCV) + 0.244063;
                nYt = -3 * Math.Pow(nXt, 2) + 2.87 * nXt - 0.275;
            }
            else
            {
                nXt = -2.0064 * (Math.Pow(10, 9) / Math.Pow(nCV, 3)) +
                                 1.9018 * (Math.Pow(10, 6) / Math.Pow(nCV, 2)) +
                                 0.24748 * (Math.Pow(10, 3) / nCV) + 0.23704;
                nYt = -3 * Math.Pow(nXt, 2) + 2.87 * nXt - 0.275;
            }
            double a1 = 1 / sanYuanSe.Yr;
            double b1 = 1 / sanYuanSe.Yg;
            double c1 = 1 / sanYuanSe.Yb;
            double a2 = sanYuanSe.Xr / sanYuanSe.Yr;
            double b2 = sanYuanSe.Xg / sanYuanSe.Yg;
            double c2 = sanYuanSe.Xb / sanYuanSe.Yb;
            double a3 = 1 / nYt;
            double b3 = nXt / nYt;
            double tmpc1 = (b3 - a2) * (c1 - a1) - (a3 - a1) * (c2 - a2);
            double tmpc2 = (b2 - a2) * (c1 - a1) - (b1 - a1) * (c2 - a2);
            double tmpc3 = (b3 - a2) * (b1 - a1) - (a3 - a1) * (b2 - a2);
            double tmpc4 = (c2 - a2) * (b1 - a1) - (c1 - a1) * (b2 - a2);
            double Xsg = tmpc1 / tmpc2;
            double Xsb = tmpc3 / tmpc4;
            double Xsr = 1 - Xsg - Xsb;
            double lightR = Xsr * 100 * 65535 / sanYuanSe.RLightBeforeAdjust;
            double lightG = Xsg * 100 * 65535 / sanYuanSe.GLightBeforeAdjust;
            double lightB = Xsb * 100 * 65535 / sanYuanSe.BLightBeforeAdjust;
            double maxLight = Math.Max(lightR, Math.Max(lightG, lightB));
            lightG = lightG * (65535.0 / maxLight);
            lightR = lightR * (65535.0 / maxLight);
            lightB = lightB * (65535.0 / maxLight);
            rgb.R = (int)lightR;
            rgb.G = (int)lightG;
            rgb.B = (int)lightB;
            // Scales by the percent through float and truncates. For example, R = 65535 and light
            // = 30 give 19660.5, which is stored as 19660. A light above 100 pushes levels past
            // 65535.
            rgb.R = (int)(float.Parse(rgb.R.ToString()) * float.Parse(light.ToString()) / 100);
            rgb.G = (int)(float.Parse(rgb.G.ToString()) * float.Parse(light.ToString()) / 100);
            rgb.B = (int)(float.Parse(rgb.B.ToString()) * float.Parse(light.ToString()) / 100);

            // 7300 is ReadColorTemperature's default. It discards the computed ratios and gives
            // every channel floor(65535 * light / 100), which is 19660 at light = 30.
            if (colorTemperature == 7300)
            {
                rgb.R = rgb.G = rgb.B = rgb.R = (int)Math.Floor(65535.0 * light / 100);
            }
            
            return rgb;
        }
    }
}
