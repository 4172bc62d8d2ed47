/*
 * DataRecord is a record of properties over private fields, with no behavior. It holds instance
 * data (id, byte data, symbol, length, char lists) and static values (value, names, lines, symbol)
 * shared by every instance. Nothing is initialized, so arrays and lists start null and numbers
 * start at zero.
 */
using System;
using System.Collections.Generic;

namespace DatabindExprRegex
{
    public class DataRecord
    {
        private int id;

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private Byte[] data;

        public Byte[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        private char symbol;

        public char Symbol
        {
            get { return this.symbol; }
            set { this.symbol = value; }
        }

        /// <summary>
        /// Static, so there is one value for the whole program rather than one per record.
        /// </summary>
        private static ulong sharedValue;

        public static ulong SharedValue
        {
            get { return DataRecord.sharedValue; }
            set { DataRecord.sharedValue = value; }
        }

        private static string[] sharedNames;

        public static string[] SharedNames
        {
            get { return DataRecord.sharedNames; }
            set { DataRecord.sharedNames = value; }
        }

        private int length;

        public int Length
        {
            get { return this.length; }
            // Length can be set only inside the class or a subclass. Nothing ties it to the size
            // of Data or Chars.
            protected set { this.length = value; }
        }

        private System.Collections.Generic.List<char> chars;

        public List<Char> Chars
        {
            get { return this.chars; }
            set { this.chars = value; }
        }

        private static string[] sharedLines;

        public static string[] SharedLines
        {
            get { return DataRecord.sharedLines; }
            set { DataRecord.sharedLines = value; }
        }

        /// <summary>
        /// Buffer and Chars are separate fields, so setting one leaves the other unchanged unless
        /// both are given the same list.
        /// </summary>
        private System.Collections.Generic.List<char> buffer;

        public List<Char> Buffer
        {
            get { return this.buffer; }
            set { this.buffer = value; }
        }

        private static char sharedSymbol;

        public static char SharedSymbol
        {
            get { return DataRecord.sharedSymbol; }
            set { DataRecord.sharedSymbol = value; }
        }
    }
}
