/*
 * Plain data row with subject, sender and size that the test page binds to its grid.
 */
using System;

namespace AgApp
{
	public class Message
	{
		private String subject;
		private String sender;
		private Int32 size;

		public String Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		public String Sender
		{
			get { return sender; }
			set { sender = value; }
		}

		public Int32 Size
		{
			get { return size; }
			set { size = value; }
		}
	}
}
