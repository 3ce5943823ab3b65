/*
 * Holds a color as hue in degrees (0–360) plus saturation and value (each 0–1), and converts it to
 * and from 8-bit RGB and System.Drawing.Color. The constructor and the property setters check
 * these ranges through Shared_Tools.Assert. FromRGB and Invert instead write the backing fields
 * directly with results from RGB_To_HSV. Every conversion passes through the two private static
 * helpers at the end.
 */
using System;
using System.Drawing;

namespace CalreTo.Shared;

internal class Color_HSV
{
	private double _hue, _saturation, _value;

	internal double Hue
	{
		get
		{
			return _hue;
		}
		set
		{
			Shared_Tools.Assert(value >= 0 && value <= 360, "[Color_HSV.Hue]: Der Wert liegt außerhalb des Zahlenbereichs. [0-360]");
			_hue = value;
		}
	}

	internal double Saturation
	{
		get
		{
			return _saturation;
		}
		set
		{
			Shared_Tools.Assert(value >= 0 && value <= 1, "[Color_HSV.Saturation]: Der Wert liegt außerhalb des Zahlenbereichs. [0-1]");
			_saturation = value;
		}
	}

	internal double Value
	{
		get
		{
			return _value;
		}
		set
		{
			Shared_Tools.Assert(value >= 0 && value <= 1, "[Color_HSV.Value]: Der Wert liegt außerhalb des Zahlenbereichs. [0-1]");
			_value = value;
		}
	}

	private Color_HSV() { }

	internal Color_HSV(double Hue, double Saturation, double Value)
	{
		this.Hue = Hue;
		this.Saturation = Saturation;
		this.Value = Value;
	}

	internal static Color_HSV FromColor(Color color)
	{
		return FromRGB(color.R, color.G, color.B);
	}

	internal static Color_HSV FromRGB(int r, int g, int b)
	{
		double _hue;
		double _saturation;
		double _value;

		RGB_To_HSV(r, g, b, out _hue, out _saturation, out _value);

		// The initializer sets the private fields, not the properties, so the setter range checks
		// do not run here.
		return new Color_HSV
		{
			_hue = _hue,
			_saturation = _saturation,
			_value = _value
		};
	}

	internal Color ToColor()
	{
		int r, g, b;

		HSV_To_RGB(_hue, _saturation, _value, out r, out g, out b);

		return Color.FromArgb(r, g, b);
	}

	internal void ToRGB(out int r, out int g, out int b)
	{
		HSV_To_RGB(_hue, _saturation, _value, out r, out g, out b);
	}

	internal void Invert()
	{
		int r, g, b;

		HSV_To_RGB(_hue, _saturation, _value, out r, out g, out b);

		// For a value from 0 to 255, XOR with 0xFF equals 255 minus the value, so 200 becomes 55.
		// The result is converted back and overwrites all three fields.
		r ^= 0xFF;
		g ^= 0xFF;
		b ^= 0xFF;

		RGB_To_HSV(r, g, b, out _hue, out _saturation, out _value);
	}

	public static explicit operator Color_HSV(Color color)
	{
		return FromColor(color);
	}

	public static explicit operator Color(Color_HSV color_hsv)
	{
		return color_hsv.ToColor();
	}

	private static void RGB_To_HSV(int r, int g, int b, out double h, out double s, out double v)
	{
		Shared_Tools.Assert(r >= 0 && r <= 255, "[Color_HSV.FromRGB(r,g,b)]: Parameter: 'r' ist außerhalb des Zahlenbereichs [0-255].");
		Shared_Tools.Assert(g >= 0 && g <= 255, "[Color_HSV.FromRGB(r,g,b)]: Parameter: 'g' ist außerhalb des Zahlenbereichs [0-255].");
		Shared_Tools.Assert(b >= 0 && b <= 255, "[Color_HSV.FromRGB(r,g,b)]: Parameter: 'b' ist außerhalb des Zahlenbereichs [0-255].");
	
		double _r = r / 255.0,
			_g = g / 255.0,
			_b = b / 255.0,
			MAX,
			MIN,
			DELTA,
			tmp_hue = 0.0,
			tmp_saturation = 0.0;

		MAX = Math.Max(_r, Math.Max(_g, _b));
		MIN = Math.Min(_r, Math.Min(_g, _b));
		DELTA = (MAX - MIN);

		// Greys, black and white have no hue and get 0°. Saturation stays 0 when MAX is 0, which
		// is black.
		if (MAX == MIN)
		{
			tmp_hue = 0;	// 0°
		}
		else if (MAX == _r)
		{
			// Example for 255,128,0: MAX is 1 (red), MIN is 0 and DELTA is 1. Hue is 60 × 0.502 ≈
			// 30.1, saturation is 1 and value is 1.
			tmp_hue = 60.0 * (0 + (_g - _b) / DELTA);
		}
		else if (MAX == _g)
		{
			tmp_hue = 60.0 * (2 + (_b - _r) / DELTA);
		}
		else if (MAX == _b)
		{
			tmp_hue = 60.0 * (4 + (_r - _g) / DELTA);
		}

		// A red-led color with more blue than green gives a negative hue; 255,0,128 gives about
		// −30.1, which becomes 329.9.
		if (tmp_hue < 0)
		{
			tmp_hue += 360;
		}

		if (MAX != 0)
		{
			tmp_saturation = (MAX - MIN) / MAX;
		}

		double tmp_value = MAX;

		h = tmp_hue;
		s = tmp_saturation;
		v = tmp_value;
	}

	private static void HSV_To_RGB(double h, double s, double v, out int r, out int g, out int b)
	{
		// The cast applies to h before the division, so this integer division picks the 60°
		// sector. h = 150 gives 2, and h = 360 gives 6, which falls to the default branch just
		// like sector 0.
		int h_i = (int)h / 60;
		double f_f = (h / 60.0) - h_i;

		double p = v * (1 - s);
		double q = v * (1 - s * f_f);
		double t = v * (1 - s * (1 - f_f));

		double red, green, blue;

        switch(h_i)
		{
			case 1:
				{
					red = q;
					green = v;
					blue = p;
					break;
				}
			case 2:
				{
					red = p;
					green = v;
					blue = t;
					break;
				}
			case 3:
				{
					red = p;
					green = q;
					blue = v;
					break;
				}
			case 4:
				{
					red = t;
					green = p;
					blue = v;
					break;
				}
			case 5:
				{
					red = v;
					green = p;
					blue = q;
					break;
				}
			default:
				{
                    red = v;
					green = t;
					blue = p;
					break;
				}
		}

		// Channels are cut off, not rounded. With h 30, s 1 and v 1, t is 0.5, so green is 127.5
		// and is stored as 127.
		r = (int)(red * 255);
		g = (int)(green * 255);
		b = (int)(blue * 255);
	}
}
