// Stand-in for the EF client framework that hosts the screens: its input controls, thin layers over the Windows Forms ones.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EF
{
	public class EFLabel : Label
	{
	}

	public class EFTextBox : TextBox
	{
		public string EFEname { get; set; }
		public string EFLeaveExpression { get; set; }
		public int EFLen { get; set; }
	}

	public class EFComboBox : ComboBox
	{
		public EFComboBox(IContainer container) { container.Add(this); }

		public string EFCname { get; set; }
		public bool EFDropDown { get; set; }

		/// <summary>raised instead of the list when the drop button is pressed and EFDropDown is true</summary>
		public event EFDropDownEventHandler EFDropDownEvent;

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (!EFDropDown) return;
			BeginInvoke(new MethodInvoker(delegate
			{
				DroppedDown = false;
				if (EFDropDownEvent != null) EFDropDownEvent(this, EventArgs.Empty);
			}));
		}
	}

	public class EFGroupBox : Panel
	{
		public EFGroupBox(IContainer container) { container.Add(this); }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder3D(e.Graphics, new Rectangle(0, 8, Width, Height - 8), Border3DStyle.Etched);
			SizeF size = e.Graphics.MeasureString(Text, Font);
			using (Brush back = new SolidBrush(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor))
				e.Graphics.FillRectangle(back, 8, 0, size.Width, size.Height);
			using (Brush fore = new SolidBrush(ForeColor))
				e.Graphics.DrawString(Text, Font, fore, 8, 0);
		}
	}

	public class EFGroupBoxEx : GroupBox
	{
		public EFGroupBoxEx(IContainer container) { container.Add(this); }
	}

	public class EFDateTimePicker : DateTimePicker
	{
		public override string Text
		{
			get { return Format == DateTimePickerFormat.Custom && CustomFormat != null ? Value.ToString(CustomFormat) : base.Text; }
			set { base.Text = value; }
		}
	}

	public class EFRadioButton : RadioButton
	{
		public EFRadioButton(IContainer container) { container.Add(this); }
	}

	public class EFCheckBox : CheckBox
	{
	}

	public class EFTabControl : TabControl
	{
		public EFTabControl(IContainer container) { container.Add(this); }
	}

	public class EFTree : TreeView
	{
		public EFTree(IContainer container) { container.Add(this); }
	}

	public class EFNumericUpDown : NumericUpDown
	{
		public EFNumericUpDown(IContainer container) { container.Add(this); }
	}

	public class EFButton : Button
	{
		private readonly ToolTip tip = new ToolTip();
		private string hint = "";

		/// <summary>the face image, laid out by SizeMode</summary>
		public new Image Image
		{
			get { return BackgroundImage; }
			set { BackgroundImage = value; }
		}

		public PictureBoxSizeMode SizeMode
		{
			get { return BackgroundImageLayout == ImageLayout.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
			set { BackgroundImageLayout = value == PictureBoxSizeMode.StretchImage ? ImageLayout.Stretch : value == PictureBoxSizeMode.CenterImage ? ImageLayout.Center : ImageLayout.None; }
		}

		public bool EnabledEx { get; set; }
		public int FnNo { get; set; }

		public string Hint
		{
			get { return hint; }
			set { hint = value; tip.SetToolTip(this, value); }
		}
	}

	/// <summary>a caption label and a text box side by side</summary>
	public class EFLabelText : UserControl
	{
		private readonly Label label = new Label();
		private readonly TextBox text = new TextBox();
		private ArrangeMode arrange;

		public EFLabelText()
		{
			label.AutoSize = true;
			Controls.Add(label);
			Controls.Add(text);
			Arrange();
		}

		public ArrangeMode EFArrange { get { return arrange; } set { arrange = value; Arrange(); } }
		public string EFCname { get { return label.Text; } set { label.Text = value; Arrange(); } }
		public string EFEname { get; set; }
		public string EFEnterText { get { return text.Text; } set { text.Text = value; } }
		public string EFLeaveExpression { get; set; }
		public int EFLen { get { return text.MaxLength; } set { text.MaxLength = value; } }
		public ValueType EFType { get; set; }
		public bool EFUpperCase { get { return text.CharacterCasing == CharacterCasing.Upper; } set { text.CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; } }
		public TextBox EFTextRef { get { return text; } }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Arrange();
		}

		private void Arrange()
		{
			int w = label.PreferredWidth;
			if (arrange == ArrangeMode.Horizontal)
			{
				label.Location = new Point(0, 4);
				text.Bounds = new Rectangle(w, 0, Math.Max(10, Width - w), text.Height);
			}
			else
			{
				label.Location = new Point(0, 0);
				text.Bounds = new Rectangle(0, label.PreferredHeight, Width, text.Height);
			}
		}
	}

	public static class EFFunction
	{
		/// <summary>the control's rectangle on the screen</summary>
		public static Rectangle EFGetRectangle(EFComboBox c)
		{
			return c.RectangleToScreen(c.ClientRectangle);
		}

		/// <summary>the cell's rectangle on the screen</summary>
		public static Rectangle EFGetRectangle(EFGrid g, int row, int col)
		{
			return g.RectangleToScreen(g.GetCellRect(row, col));
		}
	}
}
