// Stand-in for Infragistics (Infragistics.Win.Misc.UltraDesktopAlert), written from the callers in this repo.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum MultipleWindowDisplayStyle { Default, Cascade }

    /// <summary>What one alert window shows: a caption and a text, both in simple markup (&lt;br/&gt; breaks the line, other tags are dropped).</summary>
    public partial class UltraDesktopAlertShowWindowInfo
    {
        public UltraDesktopAlertShowWindowInfo() { }
        public UltraDesktopAlertShowWindowInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// The desktop notice component: Show opens a small top-most window at the bottom right of the screen (later ones
    /// cascade up), closed by its dismiss link, or after DisplayTime milliseconds unless AutoClose is False or DisplayTime 0.
    /// </summary>
    public partial class UltraDesktopAlert : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly List<Form> windows = new List<Form>();
        public UltraDesktopAlert() { }
        public UltraDesktopAlert(IContainer container) { container?.Add(this); }

        public DefaultableBoolean AutoClose { get; set; }
        public int DisplayTime { get; set; } = 5000;
        public string DismissCommandCaption { get; set; } = "Close";
        /// <summary>The size of the windows; Size.Empty fits them to their text.</summary>
        public Size FixedSize { get; set; } = Size.Empty;
        public int MaximumShared { get; set; }
        public MultipleWindowDisplayStyle MultipleWindowDisplayStyle { get; set; }
        /// <summary>The look of the text; SharedInfoAppearance is the look of the whole window.</summary>
        public Appearance PrimaryInfoAppearance { get; set; } = new Appearance();
        public Appearance SharedInfoAppearance { get; set; } = new Appearance();

        public void Show(string caption, string text) { Show(new UltraDesktopAlertShowWindowInfo(caption, text)); }

        public void Show(UltraDesktopAlertShowWindowInfo info)
        {
            AlertWindow f = new AlertWindow { FormBorderStyle = FormBorderStyle.FixedToolWindow, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, BackColor = SystemColors.Info };
            Label caption = new Label { Text = Plain(info.Caption), Dock = DockStyle.Top, AutoSize = true, Font = new Font(f.Font, FontStyle.Bold), Padding = new Padding(4) };
            Label text = new Label { Text = Plain(info.Text), Dock = DockStyle.Fill, Padding = new Padding(4) };
            LinkLabel dismiss = new LinkLabel { Text = DismissCommandCaption, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleRight };
            dismiss.LinkClicked += (s, e) => f.Close();
            f.Controls.Add(text); f.Controls.Add(caption); f.Controls.Add(dismiss);
            SharedInfoAppearance.ApplyTo(f);
            PrimaryInfoAppearance.ApplyTo(text);
            f.ClientSize = FixedSize.IsEmpty ? new Size(300, Math.Min(600, 60 + TextRenderer.MeasureText(text.Text, text.Font, new Size(292, 0), TextFormatFlags.WordBreak).Height)) : FixedSize;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int offset = MultipleWindowDisplayStyle == MultipleWindowDisplayStyle.Cascade ? windows.Count * 24 : 0;
            f.Location = new Point(area.Right - f.Width - offset, area.Bottom - f.Height - offset);
            windows.Add(f);
            f.FormClosed += (s, e) => windows.Remove(f);
            if (AutoClose != DefaultableBoolean.False && DisplayTime > 0)
            {
                Timer t = new Timer { Interval = DisplayTime };
                t.Tick += (s, e) => { t.Dispose(); f.Close(); };
                t.Start();
            }
            f.Show();
        }

        public void CloseAll() { foreach (Form f in windows.ToArray()) f.Close(); }

        /// <summary>The text of the markup: line breaks for &lt;br/&gt;, no other tags, entities decoded.</summary>
        static string Plain(string markup)
        {
            if (string.IsNullOrEmpty(markup)) return "";
            string s = Regex.Replace(markup, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", "")).TrimEnd('\n');
        }

        /// <summary>An alert window that does not take the focus from the form being worked in.</summary>
        class AlertWindow : Form { protected override bool ShowWithoutActivation { get { return true; } } }
    }
}
