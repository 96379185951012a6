using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SEO_Toolbar_v2.Tests
{
	/// <summary>
	/// Answers the modal windows and message boxes that an action opens: reads the text of each,
	/// lets the test edit it, then closes it with the next answer (the button of that result when
	/// the window has one, as a user would click it).
	/// </summary>
	static class Dialogs
	{
		public static List<string> Answer(Action action, params DialogResult[] answers)
		{
			return Answer(action, null, answers);
		}

		public static List<string> Answer(Action action, Action<Form> edit, params DialogResult[] answers)
		{
			List<string> texts = new List<string>();
			ArrayList seen = new ArrayList();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach(Form form in new ArrayList(Application.OpenForms))
				{
					if(!form.Modal || !form.Visible || seen.Contains(form))
						continue;
					seen.Add(form);
					texts.Add(TextOf(form));
					if(edit != null)
						edit(form);
					DialogResult answer = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.OK;
					Button button = ButtonOf(form, answer);
					if(button != null)
						button.PerformClick();
					else
						form.DialogResult = answer;
				}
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
		/// The window's title and every text in it, one a line; a message box's message comes first.
		/// </summary>
		static string TextOf(Control control)
		{
			FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			string text = (message != null ? message.GetValue(control) + "\n" : "") + control.Text;
			foreach(Control child in control.Controls)
				text += "\n" + TextOf(child);
			return text;
		}

		static Button ButtonOf(Control control, DialogResult result)
		{
			foreach(Control child in control.Controls)
			{
				Button button = child as Button ?? ButtonOf(child, result);
				if(button != null && button.DialogResult == result)
					return button;
			}
			return null;
		}
	}
}
