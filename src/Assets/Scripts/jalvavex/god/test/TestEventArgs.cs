/*
 * Event payload holding a name and an age, set once in the constructor and exposed only through
 * read-only properties.
 */
using System;

namespace Assets.Scripts.jalvavex.god.test
{
	public class TestEventArgs : EventArgs
	{
		private string name;
		private int age;


		public TestEventArgs (string name, int age)
		{
			this.name = name;
			this.age = age;
		}

		public string Name {
			get {
				return name;
			}
		}

		public int Age {
			get {
				return age;
			}
		}
	}
}
