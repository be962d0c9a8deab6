/*
 * Reads characters from a TextReader with up to two characters of pushback. Next returns
 * pushed-back characters, newest first, before reading on, and Next, Pushback and Close lock the
 * instance so they do not interleave.
 */
using System;
using System.IO;

namespace Welvenor
{
	public class VeCharacterBuffer
	{
		private int					_numberToPushback;
		private TextReader	    _when;
		private int[]			_pushbackBuffer = new int[2];

		public VeCharacterBuffer(TextReader t)
		{
			_when = t;
		}

		public bool HasNext()
		{
			return _when.Peek() > -1;
		}

		public virtual int Next()
		{
			lock(this)
			{
				if (_numberToPushback == 2)
				{
					_numberToPushback = 1;
					// Pushback('a') then Pushback('b') makes Next return 'b' and then 'a'.
					return _pushbackBuffer[1];
				}
				else if (_numberToPushback == 1)
				{
					_numberToPushback = 0;
					return _pushbackBuffer[0];
				}
				else
				{
					return _when.Read();
				}
			}
		}

		public virtual void Pushback(int c)
		{
			lock(this)
			{
				if (_numberToPushback == 2) throw new Exception("cannot unread");
				if (_numberToPushback == 1)
				{
					_pushbackBuffer[1] = c;
					_numberToPushback = 2;
				}
				else
				{
					_pushbackBuffer[0] = c;
					_numberToPushback = 1;
				}
			}
		}

		public virtual void Close()
		{
			lock(this)
			{
				_when.Close();
			}
		}
	}
}
