using System;
using System.Drawing;

namespace RenraTo.Utilities.ColorUtilities
{
    /// <summary>
    /// Структура RGB-цвета
    /// В System.Drawing.Color свойства цвета работают только на чтение
    /// </summary>
    public class ColorRGB
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ColorRGB()
        {
            // The default colour is opaque white, with every channel at its maximum of 255.
            this.R = 255;
            this.G = 255;
            this.B = 255;
            this.A = 255;
        }

        /// <summary>
        /// Конструктор по стандартному цвету
        /// </summary>
        /// <param name="value">Стандартный цвет</param>
        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        /// <summary>
        /// The conversion is implicit because it is lossless: all four byte channels map straight
        /// onto Color.FromArgb.
        /// </summary>
        public static implicit operator Color(ColorRGB rgb) //неявный вызов
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c) //явный вызов
        {
            return new ColorRGB(c);
        }

        /// <summary>
        /// Red Component Value.
        /// </summary>
        public byte R;

        /// <summary>
        /// Green Component Value.
        /// </summary>
        public byte G;

        /// <summary>
        /// Blue Component Value.
        /// </summary>
        public byte B;

        /// <summary>
        /// Alpha Component Value.
        /// </summary>
        public byte A;

        /// <summary>
        /// Hue - Оттенок 
        /// Значение оттенка цвета, выраженное в модели HSL.
        /// </summary>
        public float H
        {
            get
            {
                // Color.GetHue returns degrees from 0 to 360, so dividing by 360 gives a 0..1
                // fraction. This matches the H that FromHSLA expects. For example, pure green has
                // a hue of 120, so H is about 0.333.
                return (((Color)this).GetHue() / 360.0f); //значение в диапазоне от 0.0 до 360.0
            }
        }

        /// <summary>
        /// Saturation - Насыщенность
        /// Значение насыщенности цвета, выраженное в модели HSL.
        /// </summary>
        public float S
        {
            get
            {
                return (((Color)this).GetSaturation()); //значение в диапазоне 0,0 (0,0%) до 1,0 (100,0%), включительно.
            }
        }

        /// <summary>
        /// Luminance - Яркость
        /// Значение яркости цвета, выраженное в модели HSL.
        /// </summary>
        public float L
        {
            get
            {
                // GetBrightness returns the HSL lightness, that is (max + min) / 2 of the
                // channels. So this is HSL L, not HSV value.
                return (((Color)this).GetBrightness()); //значение в диапазоне от 0.0 до 1.0
            }
        }

        /// <summary>
        /// Пропорциональное создание сцвета
        /// </summary>
        /// <param name="H">Hue - далее по mhtx</param>
        /// <param name="S">Saturation - далее по mhtx</param>
        /// <param name="L">Luminance - далее по mhtx</param>
        /// <returns>Цвет</returns>
        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return FromHSLA(H, S, L, 1.0);
        }
        
        /// <summary>
        /// All inputs are fractions from 0 to 1. Only alpha is clamped at the top. Negative values,
        /// or values that put a channel above 1, make Convert.ToByte throw OverflowException.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A>1.0) A = 1.0;
            var R = L;
            var G = L;
            var B = L;
            double V;
            // V is the largest channel of the result. When V is 0 (black, L = 0), all channels
            // stay at L. This also skips the division by V below.
            V = (L <= 0.5) ? (L * (1.0 + S)) : ((L + S) - (L * S));
            if (V > 0)
            {
                double m;
                double sv;
                double sextant;
                double fract, vsf, mid1, mid2;
                // m is the smallest channel. For example, L = 0.5 and S = 1 give V = 1 and m = 0.
                m = L + L - V;
                sv = (V - m) / V;
                // The hue circle is split into six 60-degree sextants. The whole part of H*6 picks
                // the sextant, and fract is the position inside it. For example, H = 0.25 gives
                // 1.5, so sextant 1 with fract 0.5.
                H *= 6.0;
                sextant = (int)H;
                fract = H - sextant;
                vsf = V * sv * fract;
                mid1 = m + vsf;
                mid2 = V - vsf;
                // H = 1.0 gives sextant 6, the same hue as 0, so it takes case 0.
                switch ((int)sextant % 6)
                {
                    case 0: { R = V; G = mid1; B = m; } break;
                    case 1: { R = mid2; G = V; B = m; } break;
                    case 2: { R = m; G = V; B = mid1; } break;
                    case 3: { R = m; G = mid2; B = V; } break;
                    case 4: { R = mid1; G = m; B = V; } break;
                    case 5: { R = V; G = m; B = mid2; } break;
                }
            }
            // Convert.ToByte rounds to the nearest value, with halves going to even. For example,
            // 0.5*255 = 127.5 becomes 128.
            var rgb = new ColorRGB
            {
                R = Convert.ToByte(R * 255.0),
                G = Convert.ToByte(G * 255.0),
                B = Convert.ToByte(B * 255.0),
                A = Convert.ToByte(A * 255.0)
            };
            return rgb;
        }
    }
}
