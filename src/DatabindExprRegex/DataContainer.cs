/*
 * DataContainer only holds values: get/set properties over private fields, with no logic of its
 * own. Per-instance members (random generator, number, text, lines, items, value) sit beside
 * static ones (text, chars, char, bytes) that every instance and caller shares. No field is
 * initialized here, so reference members read as null and numeric ones as zero until assigned.
 */
using System;
using System.Collections.Generic;

namespace DatabindExprRegex
{
    public class DataContainer
    {
        private Random randomGenerator;

        public Random RandomGenerator
        {
            get { return this.randomGenerator; }
            set { this.randomGenerator = value; }
        }

        private int number;

        public int Number
        {
            get { return this.number; }
            // Only this class or a subclass can assign Number, while outside code can still read
            // it.
            protected set { this.number = value; }
        }

        private static string sharedText;

        public static string SharedText
        {
            get { return DataContainer.sharedText; }
            set { DataContainer.sharedText = value; }
        }

        private static char[] sharedChars;

        public static char[] SharedChars
        {
            get { return DataContainer.sharedChars; }
            set { DataContainer.sharedChars = value; }
        }

        private static char sharedChar;

        public static char SharedChar
        {
            get { return DataContainer.sharedChar; }
            set { DataContainer.sharedChar = value; }
        }

        private string text;

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        private string[] lines;

        public string[] Lines
        {
            get { return this.lines; }
            set { this.lines = value; }
        }

        private List<string> items;

        public List<string> Items
        {
            get { return this.items; }
            // Only the class or a subclass can replace Items. The list it returns is the same
            // object, though, so any caller can still add to it or remove from it.
            protected set { this.items = value; }
        }

        private UInt64 value;

        public UInt64 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        private static List<Byte> sharedBytes;

        public static List<byte> SharedBytes
        {
            get { return DataContainer.sharedBytes; }
            set { DataContainer.sharedBytes = value; }
        }

    }
}
