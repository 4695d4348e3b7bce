using System.Windows.Forms;

namespace WindowsApplication1.My
{
	internal static class MyProject
	{
		internal static readonly MyForms Forms = new MyForms();

		// Hands out one instance of each form, and a new one once the last was disposed.
		internal sealed class MyForms
		{
			private Form1 _Form1;

			private Form2 _Form2;

			private static T Create__Instance__<T>(T instance) where T : Form, new()
			{
				if (instance == null || instance.IsDisposed)
				{
					return new T();
				}
				return instance;
			}

			public Form1 Form1
			{
				get
				{
					_Form1 = Create__Instance__(_Form1);
					return _Form1;
				}
			}

			public Form2 Form2
			{
				get
				{
					_Form2 = Create__Instance__(_Form2);
					return _Form2;
				}
			}
		}
	}
}
