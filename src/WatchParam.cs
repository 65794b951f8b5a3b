/*
 * Holds the watch's display settings as bindable properties and builds the option lists a settings
 * UI can pick from. Every property setter stores the value and raises PropertyChanged with the
 * property's name, so bound views refresh on any assignment, even of an unchanged value. The
 * constructor fills numeric ranges through FillSegSizes, six fixed segment-colour swatches and
 * five background swatches. It also builds two full named-colour swatch lists through
 * GetAllColors, which leaves colors, colorsNames and colorsHEX aligned by index for BlackOrWhite
 * to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DigitalSegmentWatch3;

public class WatchParam : INotifyPropertyChanged
{
	private bool isHHMM;

	private bool isHHMMSS;

	private bool isArmyWatch;

	private bool isTimerStart;

	private bool isMenuVisible;

	private double segXSizeVal;

	private double segYSizeVal;

	private double segThicknessVal;

	private double segAngleVal;

	private double segStretchVal;

	private int segLineCapVal;

	private System.Windows.Media.Brush segColorVal;

	private string colorVal;

	private System.Windows.Media.Brush segBackgroundVal;

	private string backgroundVal;

	private int colorIndex;

	private int backgroundIndex;

	private bool isLoadSettings;

	public bool IsHHMM
	{
		get
		{
			return isHHMM;
		}
		set
		{
			isHHMM = value;
			OnPropertyChanged("IsHHMM");
		}
	}

	public bool IsHHMMSS
	{
		get
		{
			return isHHMMSS;
		}
		set
		{
			isHHMMSS = value;
			OnPropertyChanged("IsHHMMSS");
		}
	}

	public bool IsArmyWatch
	{
		get
		{
			return isArmyWatch;
		}
		set
		{
			isArmyWatch = value;
			OnPropertyChanged("IsArmyWatch");
		}
	}

	public bool IsTimerStart
	{
		get
		{
			return isTimerStart;
		}
		set
		{
			isTimerStart = value;
			OnPropertyChanged("IsTimerStart");
		}
	}

	public bool IsMenuVisible
	{
		get
		{
			return isMenuVisible;
		}
		set
		{
			isMenuVisible = value;
			OnPropertyChanged("IsMenuVisible");
		}
	}

	public double SegXSizeVal
	{
		get
		{
			return segXSizeVal;
		}
		set
		{
			segXSizeVal = value;
			OnPropertyChanged("SegXSizeVal");
		}
	}

	public double SegYSizeVal
	{
		get
		{
			return segYSizeVal;
		}
		set
		{
			segYSizeVal = value;
			OnPropertyChanged("SegYSizeVal");
		}
	}

	public double SegThicknessVal
	{
		get
		{
			return segThicknessVal;
		}
		set
		{
			segThicknessVal = value;
			OnPropertyChanged("SegThicknessVal");
		}
	}

	public double SegAngleVal
	{
		get
		{
			return segAngleVal;
		}
		set
		{
			segAngleVal = value;
			OnPropertyChanged("SegAngleVal");
		}
	}

	public double SegStretchVal
	{
		get
		{
			return segStretchVal;
		}
		set
		{
			segStretchVal = value;
			OnPropertyChanged("SegStretchVal");
		}
	}

	public int SegLineCapVal
	{
		get
		{
			return segLineCapVal;
		}
		set
		{
			segLineCapVal = value;
			OnPropertyChanged("SegLineCapVal");
		}
	}

	public System.Windows.Media.Brush SegColorVal
	{
		get
		{
			return segColorVal;
		}
		set
		{
			segColorVal = value;
			OnPropertyChanged("SegColorVal");
		}
	}

	public string ColorVal
	{
		get
		{
			return colorVal;
		}
		set
		{
			colorVal = value;
			OnPropertyChanged("ColorVal");
		}
	}

	public System.Windows.Media.Brush SegBackgroundVal
	{
		get
		{
			return segBackgroundVal;
		}
		set
		{
			segBackgroundVal = value;
			OnPropertyChanged("SegBackgroundVal");
		}
	}

	public string BackgroundVal
	{
		get
		{
			return backgroundVal;
		}
		set
		{
			backgroundVal = value;
			OnPropertyChanged("BackgroundVal");
		}
	}

	public int ColorIndex
	{
		get
		{
			return colorIndex;
		}
		set
		{
			colorIndex = value;
			OnPropertyChanged("ColorIndex");
		}
	}

	public int BackgroundIndex
	{
		get
		{
			return backgroundIndex;
		}
		set
		{
			backgroundIndex = value;
			OnPropertyChanged("BackgroundIndex");
		}
	}

	public bool IsLoadSettings
	{
		get
		{
			return isLoadSettings;
		}
		set
		{
			isLoadSettings = value;
			OnPropertyChanged("IsLoadSettings");
		}
	}

	public List<double> SegXSize { get; set; }

	public List<double> SegYSize { get; set; }

	public List<double> SegThickness { get; set; }

	public List<double> SegAngle { get; set; }

	public List<double> SegStretch { get; set; }

	public List<string> SegLineCap { get; set; }

	public List<TextBlock> SegColor { get; set; }

	public List<TextBlock> SegAllColors { get; set; }

	public List<TextBlock> SegBackground { get; set; }

	public List<TextBlock> SegAllBackgrounds { get; set; }

	public List<System.Windows.Media.Color> colors { get; set; }

	public List<string> colorsNames { get; set; }

	public List<string> colorsHEX { get; set; }

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Raises PropertyChanged only when a handler is attached; the setters pass their names
	/// explicitly, and a call with no argument gets the caller's name through CallerMemberName.
	/// </summary>
	public void OnPropertyChanged([CallerMemberName] string prop = "")
	{
		if (this.PropertyChanged != null)
		{
			this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
		}
	}

	public WatchParam()
	{
		// These go through the properties, so PropertyChanged is raised, but no handler can be
		// attached yet inside the constructor.
		ColorIndex = 136;
		BackgroundIndex = 21;
		// These three lists must exist before either GetAllColors call, which clears and refills
		// them.
		colors = new List<System.Windows.Media.Color>();
		colorsNames = new List<string>();
		colorsHEX = new List<string>();
		SegXSize = new List<double>();
		// Each range is startValue plus step times i, for i from 0 to count-1: X sizes run 50 to
		// 550 by 5, Y sizes 50 to 800, thickness 1 to 80, angle 0 to 20, and stretch 0 to 100 by
		// 5.
		FillSegSizes(SegXSize, 50.0, 101, 5.0);
		SegYSize = new List<double>();
		FillSegSizes(SegYSize, 50.0, 151, 5.0);
		SegThickness = new List<double>();
		FillSegSizes(SegThickness, 1.0, 80, 1.0);
		SegAngle = new List<double>();
		FillSegSizes(SegAngle, 0.0, 21, 1.0);
		SegStretch = new List<double>();
		FillSegSizes(SegStretch, 0.0, 21, 5.0);
		SegLineCap = new List<string> { "Отсутствует", "Квадрат", "Полукруг", "Треугольник" };
		SegColor = new List<TextBlock>();
		// Each fixed swatch is a 200 by 30 TextBlock whose background shows the colour and whose
		// text is its Russian name; dark swatches set white text, while the white swatch keeps the
		// default foreground.
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.Black),
			Text = "Черный",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.White),
			Text = "Белый",
			TextAlignment = TextAlignment.Center
		});
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.DarkBlue),
			Text = "Темно-синий",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.DarkRed),
			Text = "Темно-красный",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.Blue),
			Text = "Синий",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegColor.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.Red),
			Text = "Красный",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		// GetAllColors refills colors, colorsNames and colorsHEX on each call, so both calls
		// here build the same swatches.
		SegAllColors = GetAllColors();
		// These are new TextBlock instances, not shared with SegColor, since a WPF element may
		// have only one parent; the white and light-green entries keep the default foreground.
		SegBackground = new List<TextBlock>();
		SegBackground.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.Black),
			Text = "Черный",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegBackground.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.White),
			Text = "Белый",
			TextAlignment = TextAlignment.Center
		});
		SegBackground.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.DarkBlue),
			Text = "Темно-синий",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegBackground.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.Blue),
			Text = "Синий",
			Foreground = new SolidColorBrush(Colors.White),
			TextAlignment = TextAlignment.Center
		});
		SegBackground.Add(new TextBlock
		{
			Width = 200.0,
			Height = 30.0,
			Background = new SolidColorBrush(Colors.LightGreen),
			Text = "Светло-зеленый",
			TextAlignment = TextAlignment.Center
		});
		// This second call creates fresh TextBlocks, so SegAllBackgrounds shares no element with
		// SegAllColors.
		SegAllBackgrounds = GetAllColors();
	}

	/// <summary>
	/// Appends numberValues values starting at startValue, each one step larger than the last; a
	/// count of zero or less appends nothing, and existing items are kept.
	/// </summary>
	private void FillSegSizes(List<double> list, double startValue, int numberValues, double step)
	{
		double num = startValue;
		for (int i = 0; i < numberValues; i++)
		{
			list.Add(num);
			num += step;
		}
	}

	/// <summary>
	/// Rebuilds the three parallel lists from the System.Drawing KnownColor names, keeping only
	/// names that WPF's ColorConverter can parse. It then returns one 250 by 30 swatch per kept
	/// colour, with text coloured by BlackOrWhite.
	/// </summary>
	private List<TextBlock> GetAllColors()
	{
		colors.Clear();
		colorsNames.Clear();
		colorsHEX.Clear();
		foreach (string name in Enum.GetNames(typeof(KnownColor)))
		{
			try
			{
				// A name the WPF converter rejects throws and is skipped by the empty catch, so
				// colors, colorsNames and colorsHEX stay aligned index for index.
				System.Windows.Media.Color color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(name);
				colors.Add(color);
				colorsNames.Add(name);
				// Color.ToString gives the hex form that BlackOrWhite later parses back.
				colorsHEX.Add(color.ToString());
			}
			catch
			{
			}
			finally
			{
			}
		}
		List<TextBlock> list = new List<TextBlock>();
		// The loop starts at 1, so the first kept colour gets no swatch and swatch k shows
		// colorsNames[k + 1]; keep this offset in mind when mapping a list position back to a
		// colour.
		for (int j = 1; j < colorsNames.Count; j++)
		{
			list.Add(new TextBlock
			{
				Width = 250.0,
				Height = 30.0,
				FontSize = 22.0,
				Margin = new Thickness(1.0),
				Text = colorsNames[j],
				TextAlignment = TextAlignment.Center,
				Background = new SolidColorBrush(colors[j]),
				Foreground = new SolidColorBrush(BlackOrWhite(j))
			});
		}
		return list;
	}

	/// <summary>
	/// Picks readable text for colour i by weighting R, G and B with the Rec. 709 luminance factors
	/// and comparing the sum with 127. Pure blue (0, 0, 255) scores about 18 and gets white text,
	/// while yellow (255, 255, 0) scores about 237 and gets black.
	/// </summary>
	private System.Windows.Media.Color BlackOrWhite(int i)
	{
		// The stored hex string is parsed back into a System.Drawing colour only to read its
		// channels; alpha plays no part in the test.
		System.Drawing.Color color = ColorTranslator.FromHtml(colorsHEX[i]);
		if (color.R * 0.2126 + color.G * 0.7152 + color.B * 0.0722 < 127.0)
		{
			return Colors.White;
		}
		return Colors.Black;
	}
}
