/*
 * Holds one story entry as an integer type, a text and an integer time, all set once by the
 * constructor and then exposed only through read-only properties.
 */
using System;

namespace ValtaRa
{
    class StoryItem
    {
        private int type;
        private string text;
        private int time;

        public StoryItem(int type, string text, int time)
        {
            this.type = type;
            this.text = text;
            this.time = time;
        }

        public int Type
        {
            get { return type; }
        }

        public string Text
        {
            get { return text; }
        }

        public int Time
        {
            get { return time; }
        }


    }
}
