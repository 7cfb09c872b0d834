// Stand-in for the EF client framework that hosts the screens: the screen base classes with the function-key bar and the message line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EF
{
	public class EFFormBase : Form
	{
	}

	public class EFButtonBar : Panel
	{
		public delegate void EFDoFnEventHandler(object sender, EF_Args e);

		internal readonly Button[] keys = new Button[13];
		internal readonly Button confirm = new Button();
		internal readonly Button cancel = new Button();
		internal readonly Label msgLine = new Label();

		public EFButtonBar()
		{
			Dock = DockStyle.Bottom;
			Height = 64;
			for (int n = 1; n <= 12; n++)
			{
				Button b = new Button();
				b.Name = b.Text = "F" + n;
				b.Bounds = new Rectangle(8 + (n - 1) * 84, 4, 80, 26);
				b.TabStop = false;
				keys[n] = b;
				Controls.Add(b);
			}
			confirm.Name = confirm.Text = "确认";
			cancel.Name = cancel.Text = "取消";
			confirm.Bounds = new Rectangle(8, 4, 100, 26);
			cancel.Bounds = new Rectangle(116, 4, 100, 26);
			confirm.Visible = cancel.Visible = false;
			confirm.TabStop = cancel.TabStop = false;
			Controls.Add(confirm);
			Controls.Add(cancel);
			msgLine.Name = "EFMsgInfoLine";
			msgLine.Bounds = new Rectangle(8, 36, 1000, 22);
			msgLine.ForeColor = Color.Red;
			msgLine.TextAlign = ContentAlignment.MiddleLeft;
			Controls.Add(msgLine);
		}
	}

	public class EFForm : EFFormBase
	{
		public delegate void EFFormEvent(object sender, EF_Args e);

		private const int PRE = 0, DO = 1, CANCEL = 2;
		private readonly Dictionary<int, EFButtonBar.EFDoFnEventHandler> handlers = new Dictionary<int, EFButtonBar.EFDoFnEventHandler>();
		private readonly EFButtonBar bar = new EFButtonBar();
		private int pending;
		private bool startByEF;

		protected EF_Args ef_args = new EF_Args();

		public event EFFormEvent EF_START_FORM_BY_EF;

		public EFForm()
		{
			KeyPreview = true;
			Controls.Add(bar);
			for (int n = 1; n <= 12; n++)
			{
				int key = n;
				bar.keys[n].Click += delegate { PressKey(key); };
			}
			bar.confirm.Click += delegate { Confirm(); };
			bar.cancel.Click += delegate { Cancel(); };
		}

		/// <summary>the form's message line</summary>
		public string EFMsgInfo
		{
			get { return bar.msgLine.Text; }
			set { bar.msgLine.Text = value; }
		}

		/// <summary>the host starts the form with its input in EF_Args.common_object_1</summary>
		public void StartFormByEF()
		{
			startByEF = true;
			if (Visible) RaiseStart();
		}

		private void RaiseStart()
		{
			startByEF = false;
			if (EF_START_FORM_BY_EF != null) Run(delegate { EF_START_FORM_BY_EF(this, ef_args); });
		}

		protected override void OnLoad(EventArgs e)
		{
			for (int n = 1; n <= 12; n++)
				bar.keys[n].Enabled = Has(PRE, n) || Has(DO, n) || Has(CANCEL, n);
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (startByEF) RaiseStart();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			int n = e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12 ? e.KeyCode - Keys.F1 + 1 : 0;
			bool editing = ActiveControl != null && ActiveControl.Parent is C1.Win.C1FlexGrid.C1FlexGridBase;
			if (pending != 0 && (n == pending || e.KeyCode == Keys.Escape && !editing))
			{
				e.Handled = true;
				if (n == pending) Confirm(); else Cancel();
			}
			else if (pending == 0 && n != 0 && bar.keys[n].Enabled)
			{
				e.Handled = true;
				PressKey(n);
			}
			base.OnKeyDown(e);
		}

		private bool Has(int kind, int n)
		{
			return handlers.ContainsKey(kind * 100 + n);
		}

		private void Raise(int kind, int n)
		{
			EFButtonBar.EFDoFnEventHandler h;
			ef_args.buttonStatusHold = false;
			if (handlers.TryGetValue(kind * 100 + n, out h)) Run(delegate { h(this, ef_args); });
		}

		private void Run(MethodInvoker m)
		{
			try { m(); }
			catch (Exception ex) { EFMsgInfo = ex.Message; }
		}

		private void PressKey(int n)
		{
			if (pending != 0) return;
			if (Has(PRE, n) || Has(CANCEL, n))
			{
				Raise(PRE, n);
				SetPending(n);
			}
			else Raise(DO, n);
		}

		private void Confirm()
		{
			int n = pending;
			Raise(DO, n);
			if (!ef_args.buttonStatusHold && pending == n) SetPending(0);
		}

		private void Cancel()
		{
			int n = pending;
			Raise(CANCEL, n);
			SetPending(0);
		}

		private void SetPending(int n)
		{
			pending = n;
			for (int k = 1; k <= 12; k++) bar.keys[k].Visible = n == 0;
			bar.confirm.Visible = bar.cancel.Visible = n != 0;
			if (n != 0) bar.confirm.Text = "确认(F" + n + ")";
			else bar.confirm.Text = "确认";
		}

		private void On(int kind, int n, EFButtonBar.EFDoFnEventHandler h, bool add)
		{
			EFButtonBar.EFDoFnEventHandler old;
			handlers.TryGetValue(kind * 100 + n, out old);
			old = add ? old + h : old - h;
			if (old == null) handlers.Remove(kind * 100 + n); else handlers[kind * 100 + n] = old;
		}

		public event EFButtonBar.EFDoFnEventHandler EF_DO_F2 { add { On(DO, 2, value, true); } remove { On(DO, 2, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F3 { add { On(DO, 3, value, true); } remove { On(DO, 3, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F4 { add { On(DO, 4, value, true); } remove { On(DO, 4, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F5 { add { On(DO, 5, value, true); } remove { On(DO, 5, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F6 { add { On(DO, 6, value, true); } remove { On(DO, 6, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F8 { add { On(DO, 8, value, true); } remove { On(DO, 8, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_F9 { add { On(DO, 9, value, true); } remove { On(DO, 9, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_FA { add { On(DO, 10, value, true); } remove { On(DO, 10, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_FB { add { On(DO, 11, value, true); } remove { On(DO, 11, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_DO_FC { add { On(DO, 12, value, true); } remove { On(DO, 12, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F3 { add { On(PRE, 3, value, true); } remove { On(PRE, 3, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F4 { add { On(PRE, 4, value, true); } remove { On(PRE, 4, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_F5 { add { On(PRE, 5, value, true); } remove { On(PRE, 5, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_PRE_DO_FC { add { On(PRE, 12, value, true); } remove { On(PRE, 12, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F3 { add { On(CANCEL, 3, value, true); } remove { On(CANCEL, 3, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F4 { add { On(CANCEL, 4, value, true); } remove { On(CANCEL, 4, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_F5 { add { On(CANCEL, 5, value, true); } remove { On(CANCEL, 5, value, false); } }
		public event EFButtonBar.EFDoFnEventHandler EF_CANCEL_DO_FC { add { On(CANCEL, 12, value, true); } remove { On(CANCEL, 12, value, false); } }
	}
}
