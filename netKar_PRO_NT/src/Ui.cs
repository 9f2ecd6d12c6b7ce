/*
 * Static factories that create a WinForms Button, Label or TextBox with a fixed look and size, add
 * it to the given parent's Controls and return it so the caller can keep it in a field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    /// <summary>
    /// Builds the controls of the screens written in code, in the look of the designed ones.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// A button, red so that Localizer.skinButtons restyles it.
        /// </summary>
        public static Button button(Control parent, string name, string text, int x, int y, EventHandler click)
        {
            // The button is always 208 by 23 whatever its text; callers choose only the position,
            // and the click handler is attached here, so the caller needs no separate wiring step.
            Button b = new Button();
            b.BackColor = Color.Red;
            b.FlatAppearance.MouseOverBackColor = Color.OrangeRed;
            b.FlatStyle = FlatStyle.Flat;
            b.ForeColor = Color.WhiteSmoke;
            b.Location = new Point(x, y);
            b.Name = name;
            b.Size = new Size(208, 23);
            b.Text = text;
            // With this left true, the button would paint the visual-style background and ignore
            // the red BackColor set above.
            b.UseVisualStyleBackColor = false;
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        public static Label label(Control parent, string name, string text, int x, int y, int width)
        {
            Label l = new Label();
            l.BackColor = Color.Transparent;
            l.ForeColor = Color.White;
            l.Location = new Point(x, y);
            l.Name = name;
            // The height is fixed at 20 and AutoSize keeps its default of false, so text wider
            // than the given width is clipped rather than growing the label.
            l.Size = new Size(width, 20);
            l.Text = text;
            parent.Controls.Add(l);
            return l;
        }

        public static TextBox textBox(Control parent, string name, int x, int y, int width)
        {
            TextBox t = new TextBox();
            t.Location = new Point(x, y);
            t.Name = name;
            t.Size = new Size(width, 20);
            parent.Controls.Add(t);
            return t;
        }
    }
}
