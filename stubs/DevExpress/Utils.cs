// Stand-in for DevExpress 8.x (no registry serves it): DevExpress.Utils, LookAndFeel, Skins,
// UserSkins and Data, written on plain System.Windows.Forms from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum DefaultBoolean { True, False, Default }
	public enum FormatType { None, Numeric, DateTime, Custom }

	public class AppearanceOptions
	{
		public bool UseTextOptions { get; set; }
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
	}

	public class TextOptions
	{
		readonly AppearanceObject owner;
		HorzAlignment hAlignment;
		WordWrap wordWrap;
		internal TextOptions(AppearanceObject owner) { this.owner = owner; }
		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
		public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
	}

	/// <summary>Colours, font and text options; a value counts as set when it is not empty/default.</summary>
	public class AppearanceObject
	{
		Color foreColor, backColor;
		Font font;
		public AppearanceObject() { TextOptions = new TextOptions(this); Options = new AppearanceOptions(); }
		public AppearanceOptions Options { get; private set; }
		public TextOptions TextOptions { get; private set; }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
		public Font Font { get { return font; } set { font = value; Options.UseFont = true; OnChanged(); } }

		internal event EventHandler Changed;
		internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

		/// <summary>Copies the values that are set in <paramref name="a"/> over this one.</summary>
		internal AppearanceObject Combine(AppearanceObject a)
		{
			if (a == null) return this;
			if (!a.foreColor.IsEmpty) foreColor = a.foreColor;
			if (!a.backColor.IsEmpty) backColor = a.backColor;
			if (a.font != null) font = a.font;
			if (a.TextOptions.HAlignment != HorzAlignment.Default) TextOptions.HAlignment = a.TextOptions.HAlignment;
			if (a.TextOptions.WordWrap != WordWrap.Default) TextOptions.WordWrap = a.TextOptions.WordWrap;
			return this;
		}

		internal TextFormatFlags Flags(bool vCenter)
		{
			TextFormatFlags f = TextFormatFlags.NoPrefix | (vCenter ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
			switch (TextOptions.HAlignment)
			{
				case HorzAlignment.Center: f |= TextFormatFlags.HorizontalCenter; break;
				case HorzAlignment.Far: f |= TextFormatFlags.Right; break;
			}
			return f | (TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
		}

		internal HorizontalAlignment HAlign
		{
			get { return TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
		}
	}

	public class AppearanceObjectEx : AppearanceObject { }

	/// <summary>Display/edit format of a value: a .NET format string, or a composite one with "{0".</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }

		internal bool IsSet { get { return FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString); } }

		internal string Format(object value) { return IsSet ? Apply(FormatString, value) : Apply(null, value); }

		internal static string Apply(string format, object value)
		{
			if (value == null || value is DBNull) return string.Empty;
			try
			{
				if (!string.IsNullOrEmpty(format))
				{
					if (format.Contains("{0")) return string.Format(format, value);
					IFormattable f = value as IFormattable;
					if (f != null) return f.ToString(format, null);
				}
			}
			catch (FormatException) { }
			return value.ToString();
		}
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
	}

	public class ToolTipItemCollection : System.Collections.ObjectModel.Collection<ToolTipItem> { }

	public class SuperToolTip
	{
		public SuperToolTip() { Items = new ToolTipItemCollection(); }
		public ToolTipItemCollection Items { get; private set; }

		internal string Text
		{
			get
			{
				string s = null;
				foreach (ToolTipItem i in Items) s = s == null ? i.Text : s + "\n" + i.Text;
				return s;
			}
		}
	}

	/// <summary>Shows super tips as plain tool tips.</summary>
	public class ToolTipController : Component
	{
		readonly ToolTip tip = new ToolTip();
		public ToolTipController(IContainer container) { if (container != null) container.Add(this); }

		public void SetSuperTip(Control control, SuperToolTip superTip)
		{
			tip.SetToolTip(control, superTip == null ? null : superTip.Text);
		}

		protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
	}
}

namespace DevExpress.Utils.Menu { internal static class NamespaceMarker { } }

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

	/// <summary>Skins are accepted and change nothing: the controls keep the system look.</summary>
	public class UserLookAndFeel
	{
		public string SkinName { get; set; }
		public LookAndFeelStyle Style { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }
	}

	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container) { LookAndFeel = new UserLookAndFeel(); if (container != null) container.Add(this); }
		public UserLookAndFeel LookAndFeel { get; private set; }
	}
}

namespace DevExpress.Skins
{
	public static class SkinManager
	{
		/// <summary>
		/// Does nothing in this stub, whereas DevExpress turns on skinned painting of form title
		/// bars and borders, so forms here keep the system frame.
		/// </summary>
		public static void EnableFormSkins() { }
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		/// <summary>
		/// Empty in this stub, whereas DevExpress registers the additional skins of its bonus skins
		/// library so that they can be chosen by SkinName.
		/// </summary>
		public static void Register() { }
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
