using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal windows that an action opens, as a user would: each one is handed to
/// answer (if given) and closed if still open; their texts are returned.
/// </summary>
static class Modal
{
    public static List<string> Run(Action action, Action<Form> answer = null)
    {
        var texts = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                answer?.Invoke(f);
                if (!f.IsDisposed && f.Visible)
                {
                    f.Close();
                }
            }
            timer.Start();
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return texts;
    }

    /// <summary>
    /// Types a path into a file dialog and presses its Open or Save button; the file's folder is
    /// opened first, since the dialog refuses any name while its remembered folder is gone.
    /// </summary>
    public static void Choose(Form dialog, string path)
    {
        Control label = All(dialog).First(c => c is Label && c.Text == "File name:");
        ComboBox name = All(dialog).OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < 10);
        foreach (string typed in new[] { System.IO.Path.GetDirectoryName(path), path })
        {
            name.Text = typed;
            Press(dialog, "Open", "Save");
        }
    }

    /// <summary>Presses the first button whose text is one of the given ones.</summary>
    public static void Press(Form dialog, params string[] texts)
    {
        All(dialog).OfType<Button>().First(b => texts.Contains(b.Text)).PerformClick();
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c))
            {
                yield return d;
            }
        }
    }
}
