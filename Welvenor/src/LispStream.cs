#region Using Directives

using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

#endregion

namespace Welvenor
{
    /// <summary>
    /// Script stream over a character reader, a character writer or a binary reader. It tracks
    /// characters read, lines read and the output column. IOException is swallowed: reads return -1
    /// and writes are skipped.
    /// </summary>
    public class LispStream : VObject
    {
        private static String prim = "LispStream";

        /// <summary>
        /// The type of element for blocks of this class
        /// </summary>
        protected VObject elementType;

        protected int charCount;
        protected bool isOpen;
        protected bool isOutput;

        /// <summary>
        /// If this object was initialized on a character stream
        /// </summary>
        protected bool isChar;

        /// <summary>
        /// If this object was initialized on a binary stream
        /// </summary>
        protected bool isBinary;

        private bool writable = true;

        //
        // Character streams
        //

        /// <summary>
        /// The reader from which to get characters
        /// </summary>
        private VeCharacterBuffer charReader;

        //
        // Binary Streams
        //

        private int inputCharsWritten;
        protected int lineNumber;
        protected int column;
        private TextWriter outputWriter;

        /// <summary>
        /// The input stream from which to get binary input
        /// </summary>
        private BinaryReader binaryInputReader;

        /// <summary>
        /// The stream to which to write binary output
        /// </summary>
        private BinaryWriter binaryOutputWriter;

        /// <summary>
        /// Set by callers. While true, Peek skips '\r' and may write a prompt after each newline.
        /// </summary>
        private bool wasEmpty;


        /// <summary>
        /// For subclasses. It leaves every reader and writer null.
        /// </summary>
        protected LispStream()
            : base((VClass)null)
        {
        }


        /// <summary>
        /// Constructor which allows for reading from a character input stream.
        /// </summary>
        /// <param name="inputStream">The character input stream</param>
        /// <param name="elementType">The type of stream element ('Character')</param>

        public LispStream(TextReader inputStream, VObject elementType)
            : base(z_hs_z.lispStreamClass)
        {
            this.elementType = elementType;
            this.isChar = true;

            charReader = new VeCharacterBuffer(inputStream);
            this.isOpen = true;
            isOutput = false;
        }


        /// <summary>
        /// Constructor which allows for reading and writing from a character stream
        /// </summary>
        /// <param name="inputStream">The character input stream</param>
        /// <param name="outputStream">The character output stream</param>
        /// <param name="elementType">The type of stream element ('Character')</param>

        public LispStream(TextReader inputStream, TextWriter outputStream, VObject elementType)
            : base(z_hs_z.lispStreamClass)
        {
            this.elementType = elementType;
            this.isChar = true;

            charReader = new VeCharacterBuffer(inputStream);
            this.outputWriter = outputStream;
            this.isOpen = true;
            isOutput = true;
        }


        /// <summary>
        /// Constructor which allows for reading from a binary stream
        /// </summary>
        /// <param name="inputStream">The binary input stream</param>
        /// <param name="elementType">The type of stream element ('Binary')</param>

        public LispStream(BinaryReader inputStream, VObject elementType)
            : base(z_hs_z.lispStreamClass)
        {
            this.elementType = elementType;
            this.isBinary = true;

            binaryInputReader = inputStream;

            this.isOpen = true;
            isOutput = false;
        }


        public bool IsOpen()
        {
            return isOpen;
        }


        public bool IsOutput()
        {
            return isOutput;
        }


        public virtual bool IsCharacterInput()
        {
            return isChar && isOpen;
        }


        public virtual bool IsBinaryInput()
        {
            return isBinary && isOpen;
        }


        public virtual bool IsCharacterOutput()
        {
            return isChar && isOutput;
        }


        public virtual bool IsBinaryOutput()
        {
            return isBinary && isOutput;
        }


        public bool GetWasEmpty()
        {
            return wasEmpty;
        }


        public void SetWasEmpty(bool b)
        {
            wasEmpty = b;
        }


        /// <summary>
        /// Determines whether this stream is writable
        /// </summary>
        /// <returns>True if this is writable</returns>

        public bool IsWritable()
        {
            return writable;
        }


        /// <summary>
        /// Sets whether this stream is writable
        /// </summary>
        /// <param name="b">True if this is to be writable</param>

        public void SetWritable(bool b)
        {
            writable = b;
        }

        /// <summary>
        /// Returns the element type stored in this block
        /// </summary>
        /// <returns>an element of the fundamental type</returns>

        public virtual VObject GetElementType()
        {
            return elementType;
        }


        public int GetCharCount()
        {
            return charCount;
        }


        public int GetLineNumber()
        {
            return lineNumber;
        }

        protected void SetOutputWriter(TextWriter writer)
        {
            outputWriter = writer;
        }


        public TextWriter GetOutputWriter()
        {
            return outputWriter;
        }


        public int GetColumn()
        {
            return column;
        }


        public void SetColumn(int n)
        {
            column = n;
        }

        /// <summary>
        /// Reads a character from the input stream.
        /// </summary>
        /// <returns>-1 if end of file or broken pipe.  The character of the stream if not EOF</returns>
        public virtual int Peek()
        {
            try
            {
                // The character counts as consumed. Push reverses both counters.
                int n = charReader.Next();
                charCount++;
                // Each skipped '\r' still increments charCount.
                if (n == '\r' && wasEmpty)
                    return Peek();
                if (n == '\n')
                {
                    lineNumber++;
                    // The prompt has the form "N)? ", where N is inputCharsWritten.
                    if (outputWriter != null && wasEmpty && inputCharsWritten > 0)
                    {
                        String s = String.Format("{0})? ", inputCharsWritten);
                        outputWriter.Write(s);
                    }
                }
                return n;
            }
            catch (IOException)
            {
                // An IOException is reported as end of input. Other exceptions propagate.
                return -1;
            }
        }

        public virtual void Push(int n)
        {
            try
            {
                charReader.Pushback(n);
                charCount--;
                if (n == '\n')
                {
                    lineNumber--;
                }
            }
            catch (IOException)
            {
            }
        }

        public virtual bool IsEmpty()
        {
            return !charReader.HasNext();
        }


        public virtual void WriteChar(char c)
        {
            try
            {
                outputWriter.Write(c);

                // A newline flushes and resets the column. Any other character, including a tab,
                // advances it by one.
                if (c == '\n')
                {
                    outputWriter.Flush();
                    column = 0;
                }
                else
                    column++;
            }
            catch (IOException)
            {
            }
        }


        public virtual void WriteChars(char[] chars, int start, int end)
        {
            try
            {
                // end is exclusive, so end - start characters are written.
                outputWriter.Write(chars, start, end - start);
                int lastLinefeed = -1;
                int pos = end;
                while (pos-- > start)
                {
                    if (chars[pos] == '\n')
                    {
                        lastLinefeed = pos;
                        break;
                    }
                }
                if (lastLinefeed < 0)
                    column += (end - start);
                else
                {
                    // The column counts the characters after the last newline. For "ab\ncd" with
                    // start 0 and end 5, the newline is at 2 and the column becomes 2.
                    column = (end - (lastLinefeed + 1));
                    outputWriter.Flush();
                }
            }
            catch (IOException)
            {
            }
        }


        public virtual void WriteChars(String s)
        {
            try
            {
                outputWriter.Write(s);

                // Same rule as the array overload. "ab\ncd" sets the column to 2, and text without
                // a newline adds its length.
                int idx = s.LastIndexOf('\n');
                if (idx < 0)
                    column += s.Length;
                else
                {
                    column = s.Length - (idx + 1);
                    outputWriter.Flush();
                }
            }
            catch (IOException)
            {
            }
        }


        public virtual void WriteLine(String s)
        {
            try
            {
                outputWriter.WriteLine(s);
                outputWriter.Flush();
                column = 0;
            }
            catch (IOException)
            {
            }
        }


        public virtual int ReadByte()
        {
            try
            {
                return binaryInputReader.ReadByte();
            }
            catch (IOException)
            {
                return -1;
            }
        }


        public virtual void WriteByte(int n)
        {
            try
            {
                binaryOutputWriter.Write((byte) n);
            }
            catch (IOException)
            {
            }
        }


        public virtual void Flush()
        {
            try
            {
                if (outputWriter != null)
                    outputWriter.Flush();
                if (binaryOutputWriter != null)
                    binaryOutputWriter.Flush();
            }
            catch (IOException)
            {
            }
        }

        protected bool IsStreamElementType(VObject arg)
        {
            return false;
        }

        public void Close()
        {
            // An IOException from one Close skips the remaining closes and SetWritable.
            try
            {
                if (charReader != null)
                    charReader.Close();
                if (binaryInputReader != null)
                    binaryInputReader.Close();
                if (outputWriter != null)
                    outputWriter.Close();
                if (binaryOutputWriter != null)
                    binaryOutputWriter.Close();
                SetWritable(false);
            }
            catch (IOException)
            {
            }
        }

        public void HandleError(Exception t)
        {
            StringWriter buf = new StringWriter();
            // Only the stack trace is written, not the exception message.
            buf.WriteLine(t.StackTrace);

            try
            {
                outputWriter.Write(buf.ToString());
                outputWriter.Write('\n');
                outputWriter.Flush();
                column = 0;
            }
            catch (IOException)
            {
            }
        }

    }
}
